using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using VelvaTra;

// Plays Revit's part: a wall with one window opening, a beam and an automation client.
XYZ Point(double x, double y) => new XYZ(x, y, 0);
CurveLoop window = [new(Point(1, 1), Point(2, 1)), new(Point(2, 1), Point(2, 2)), new(Point(2, 2), Point(1, 1))];
var wall = new HostObject([new Solid(12.5)], [window]);
var beam = new FamilyInstance(new Curve(Point(0, 0), Point(6, 0)));
AnalyticalAutomationClientManager.Start(new ConsoleCallback());

var supplier = wall.SuppsRvt();
Console.WriteLine($"Host supplied: {supplier.Item == wall}");
Console.WriteLine($"Solid volume: {supplier.GetGeometryWithoutCutOuts()[0].Volume}");
Console.WriteLine($"Cut-outs: {supplier.GetElementCutOuts().Count}");
Console.WriteLine($"Window loop valid: {window.IsCurveLoopValid()}");
Extensions.UpdateStatusWindowMessage("Analysis running");
Console.WriteLine($"Aborted: {Extensions.IsOperationAborted()}");
Console.WriteLine($"Beam ends at X = {Extensions.GetDrivingCurveFromFamilyInst(beam).GetEndPoint(1).X}");

/// <summary>
/// Writes each status message to the console and never aborts
/// </summary>
class ConsoleCallback : IAnalyticalAutomationModelCallback
{
  public void UpdateStatusWindowMessage(string message) => Console.WriteLine($"Status: {message}");

  public bool IsOperationAborted() => false;
}
