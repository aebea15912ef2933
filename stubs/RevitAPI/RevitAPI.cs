// A plain stand-in for the Revit API (RevitAPI.dll), which runs only inside Revit. It holds only
// what VelvaTra calls and answers from the data its caller gives it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
  public class XYZ(double x, double y, double z)
  {
    public double X => x;
    public double Y => y;
    public double Z => z;

    /// <summary>
    /// True when both points agree within a small tolerance
    /// </summary>
    public bool IsAlmostEqualTo(XYZ other)
    {
      return Math.Abs(x - other.X) + Math.Abs(y - other.Y) + Math.Abs(z - other.Z) < 1e-9;
    }
  }

  /// <summary>
  /// A bounded segment between two points
  /// </summary>
  public class Curve(XYZ start, XYZ end)
  {
    public XYZ GetEndPoint(int index) => index == 0 ? start : end;
  }

  public class CurveLoop : List<Curve>
  {
  }

  public class Solid(double volume)
  {
    public double Volume => volume;
  }

  /// <summary>
  /// A host made from its solids and its cut-out loops; null where Revit could not read them
  /// </summary>
  public class HostObject(IList<Solid> solids, IList<CurveLoop> cutOuts)
  {
    internal IList<Solid> Solids => solids;
    internal IList<CurveLoop> CutOuts => cutOuts;
  }

  public class FamilyInstance(Curve drivingCurve)
  {
    public Curve GetDrivingCurveForProfile() => drivingCurve;
  }
}

namespace Autodesk.Revit.DB.IFC
{
  public static class ExporterIFCUtils
  {
    public static IList<Solid> GetGeometryWithoutCutOuts(HostObject host)
    {
      return host.Solids ?? throw new InvalidOperationException("No solids to read");
    }

    public static IList<CurveLoop> GetElementCutOuts(HostObject host)
    {
      return host.CutOuts ?? throw new InvalidOperationException("No cut-outs to read");
    }
  }
}

namespace Autodesk.Revit.DB.Structure
{
  public static class AnalyticalSurfaceBase
  {
    /// <summary>
    /// True when the loop has at least three curves and each ends where the next begins
    /// </summary>
    public static bool IsCurveLoopValid(CurveLoop loop)
    {
      return loop.Count >= 3 && Enumerable.Range(0, loop.Count)
        .All(i => loop[i].GetEndPoint(1).IsAlmostEqualTo(loop[(i + 1) % loop.Count].GetEndPoint(0)));
    }
  }

  public interface IAnalyticalAutomationModelCallback
  {
    void UpdateStatusWindowMessage(string message);
    bool IsOperationAborted();
  }

  /// <summary>
  /// The running analytical automation client
  /// </summary>
  public class AnalyticalAutomationClientManager(IAnalyticalAutomationModelCallback callback)
  {
    private static AnalyticalAutomationClientManager _instance;

    /// <summary>
    /// Starts the client, with a callback that may be null
    /// </summary>
    public static void Start(IAnalyticalAutomationModelCallback callback) => _instance = new(callback);

    /// <summary>
    /// The running client, or null before one starts
    /// </summary>
    public static AnalyticalAutomationClientManager GetInstance() => _instance;

    public IAnalyticalAutomationModelCallback GetModelCallback() => callback;
  }
}
