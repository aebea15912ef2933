/*
 * Wraps Revit calls as small helpers: a curve-loop validity check handed to AnalyticalSurfaceBase,
 * status messages and abort queries routed through the automation client manager's model callback,
 * and a family instance's driving curve.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace VelvaTra
{
  /// <summary>
  /// The class declares all necessary extensions for Revit types
  /// </summary>
  public static class Extensions
  {
    public static bool IsCurveLoopValid(this CurveLoop loop)
    {
      return AnalyticalSurfaceBase.IsCurveLoopValid(loop);
    }

    public static void UpdateStatusWindowMessage(string message)
    {
      var instance = AnalyticalAutomationClientManager.GetInstance();
      // When no manager instance or callback exists, the message is dropped without error.
      if (instance != null && instance.GetModelCallback() != null)
      {
        instance.GetModelCallback().UpdateStatusWindowMessage(message);
      }
    }

    public static bool IsOperationAborted()
    {
      var instance = AnalyticalAutomationClientManager.GetInstance();
      // Returns false, meaning not aborted, when either the manager instance or its callback is
      // absent.
      return instance != null 
             && instance.GetModelCallback() != null 
             && instance.GetModelCallback().IsOperationAborted();
    }

    public static Curve GetDrivingCurveFromFamilyInst(FamilyInstance famInst)
    {
      return famInst.GetDrivingCurveForProfile();
    }
  }
}
