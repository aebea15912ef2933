using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Xunit;

namespace VelvaTra.Tests
{
  public class VelvaTraTests
  {
    private static Curve Line(double x0, double y0, double x1, double y1)
    {
      return new Curve(new XYZ(x0, y0, 0), new XYZ(x1, y1, 0));
    }

    /// <summary>
    /// Closed: each curve ends where the next begins, and the last returns to (0,0).
    /// </summary>
    private static readonly CurveLoop Square = [Line(0, 0, 1, 0), Line(1, 0, 1, 1), Line(1, 1, 0, 1), Line(0, 1, 0, 0)];
    private static readonly Solid Body = new Solid(3);
    /// <summary>
    /// An instance field, so xUnit builds a fresh wall for each test.
    /// </summary>
    private readonly HostObject _wall = new HostObject([Body], [Square]);

    [Fact]
    public void SuppsRvtSuppliesTheHost()
    {
      Assert.Same(_wall, _wall.SuppsRvt().Item);
    }

    [Fact]
    public void GetGeometryWithoutCutOutsGivesTheHostsSolids()
    {
      Assert.Equal([Body], _wall.SuppsRvt().GetGeometryWithoutCutOuts());
    }

    [Fact]
    public void GetElementCutOutsGivesTheHostsLoops()
    {
      Assert.Equal([Square], _wall.SuppsRvt().GetElementCutOuts());
    }

    [Fact]
    public void IsCurveLoopValidAcceptsAClosedLoop()
    {
      Assert.True(Square.IsCurveLoopValid());
    }

    [Fact]
    public void GetDrivingCurveFromFamilyInstGivesTheInstancesCurve()
    {
      var axis = Line(0, 0, 5, 0);
      Assert.Same(axis, Extensions.GetDrivingCurveFromFamilyInst(new FamilyInstance(axis)));
    }

    [Fact]
    public void BadHostsAndOpenLoopsFail()
    {
      Assert.Throws<ArgumentNullException>(() => ((HostObject)null).SuppsRvt());
      var unreadable = new HostObject(null, null).SuppsRvt();
      Assert.Throws<InvalidOperationException>(() => unreadable.GetGeometryWithoutCutOuts());
      Assert.Throws<InvalidOperationException>(() => unreadable.GetElementCutOuts());
      // Three curves, but the last ends at (0,2), not at the first's start (0,0), so the
      // wrap-around check fails.
      Assert.False(new CurveLoop { Line(0, 0, 1, 0), Line(1, 0, 1, 1), Line(1, 1, 0, 2) }.IsCurveLoopValid());
    }

    /// <summary>
    /// One test for the client, since it is static and no call stops it
    /// </summary>
    [Fact]
    public void StatusAndAbortReachOnlyARunningClientsCallback()
    {
      // Here no client has started, so the message is dropped and abort reads false; the same
      // holds after Start(null).
      Extensions.UpdateStatusWindowMessage("dropped");
      Assert.False(Extensions.IsOperationAborted());
      AnalyticalAutomationClientManager.Start(null);
      Extensions.UpdateStatusWindowMessage("dropped");
      Assert.False(Extensions.IsOperationAborted());

      var callback = new RecordingCallback();
      AnalyticalAutomationClientManager.Start(callback);
      Extensions.UpdateStatusWindowMessage("running");
      Assert.Equal(["running"], callback.Messages);
      Assert.False(Extensions.IsOperationAborted());
      // Abort turns true with no new Start, so each call reads the callback anew.
      callback.Aborted = true;
      Assert.True(Extensions.IsOperationAborted());
    }

    /// <summary>
    /// Keeps each message in order and returns whatever Aborted is set to.
    /// </summary>
    private class RecordingCallback : IAnalyticalAutomationModelCallback
    {
      public List<string> Messages { get; } = [];
      public bool Aborted { get; set; }

      public void UpdateStatusWindowMessage(string message) => Messages.Add(message);

      public bool IsOperationAborted() => Aborted;
    }
  }
}
