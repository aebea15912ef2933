using System;
using Autodesk.Revit.DB.IFC;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace VelvaTra
{
  /// <summary>
  /// The provider of HostObject
  /// </summary>
  public class HostObjectSuppsRvt: BaseSuppsDynCore<HostObject>
  {
    /// <summary>
    /// The constructor requires an element of type HostObject
    /// </summary>
    /// <param name="hostObject"></param>
    public HostObjectSuppsRvt(HostObject hostObject)
      : base(hostObject)
    {
    }

    /// <summary>
    /// Method GetGeometryWithoutCutOuts
    /// </summary>
    /// <see cref="http://www.revitapidocs.com/2019/167cc464-465c-e884-bf6f-7d1624db2254.htm" />
    public IList<Solid> GetGeometryWithoutCutOuts()
    {
      IList<Solid> result = new List<Solid>();
      
      try
      {
        result = ExporterIFCUtils.GetGeometryWithoutCutOuts(Item);
      }
      catch (Exception)
      {
        throw;
      }
      
      return result;
    }
    
    /// <summary>
    /// Method GetElementCutOuts
    /// </summary>
    /// <see cref="http://www.revitapidocs.com/2019/34bd3b9f-9c8c-12e0-95d6-c730d46528af.htm" />
    public IList<CurveLoop> GetElementCutOuts()
    {
      IList<CurveLoop> result = new List<CurveLoop>();
      
      try
      {
        result = ExporterIFCUtils.GetElementCutOuts(Item);
      }
      catch (Exception)
      {
        throw;
      }

      return result;
    }
  }
}
