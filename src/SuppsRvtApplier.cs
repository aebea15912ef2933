using Autodesk.Revit.DB;

namespace VelvaTra
{
  /// <summary>
  /// The class implements extensions for host object
  /// </summary>
  public static class SuppsRvtApplier
  {
    /// <summary>
    /// A null host throws ArgumentNullException from the base constructor.
    /// </summary>
    public static HostObjectSuppsRvt SuppsRvt(this HostObject hostObject)
    {
      return new HostObjectSuppsRvt(hostObject);
    }
  }
}
