/*
 * Runs the LBT_Y_KJ_0 draw method against the in-memory drawing and checks the one solid it
 * leaves: vertex positions after its turn and move, its color and its extended data; a missing
 * number must throw and leave the drawing empty.
 */
using System;
using System.Collections.Generic;
using MainFormWithIterface;
using Mrx.Plugin;
using Xunit;

public class DrawMethodTests
{
    static Dictionary<string, double> Numbers() => new Dictionary<string, double>
    {
        ["KJH1"] = 3, ["KJH2"] = 2, ["KJL1"] = 1, ["KJL2"] = 4, ["KJW1"] = 1, ["KJW2"] = 1,
        // a = 30° makes the widths 2; 北偏角 = 5π/6 makes the turn a right angle.
        ["a"] = 30, ["北偏角"] = 5 * Math.PI / 6, ["x"] = 100, ["y"] = 200, ["z"] = 10
    };

    static void Run(Dictionary<string, double> d)
    {
        // The drawing is static and shared by every test, so it is emptied first, or the single
        // and empty checks would count older objects.
        CCreateObject.Drawing.Clear();
        IDrawMethod plugin = new DrawMethod_LBT_Y_KJ_0.DrawMethod_LBT_Y_KJ_0();
        var (args, action) = plugin.DrawMethod();
        Assert.Equal(new[] { "LBT_Y_KJ_0" }, args);
        action(new Dictionary<string, string> { ["color"] = "#FF8000", ["name"] = "hole1" }, d, new List<ulong>());
    }

    [Fact]
    public void DrawsTheTurnedAndMovedPrism()
    {
        Run(Numbers());
        var solid = Assert.Single(CCreateObject.Drawing.Values);
        Assert.Equal("Solid", solid.Kind);
        // (2, -1, -3) turned to (1, 2, -3), moved; (4, 3, -5) turned to (-3, 4, -5), moved.
        var expected = new[] { (0, 101, 202, 7), (2, 97, 204, 7), (6, 97, 204, 5) };
        // The move adds x, y, z = 100, 200, 10, so turned vertex 0 at (1, 2, -3) lands at (101,
        // 202, 7).
        foreach (var (i, x, y, z) in expected)
        {
            Assert.Equal(x, solid.Vertices[i].X, 9);
            Assert.Equal(y, solid.Vertices[i].Y, 9);
            Assert.Equal(z, solid.Vertices[i].Z, 9);
        }
        Assert.Equal(8, solid.Vertices.Length);
        Assert.Equal(13, solid.XData.Count);
        Assert.Equal("hole1", solid.XData["name"]);
        Assert.Equal("3", solid.XData["KJH1"]);
        // #FF8000 splits into FF, 80 and 00, that is 255, 128 and 0.
        Assert.Equal(new[] { 255, 128, 0 }, solid.Color);
    }

    [Fact]
    public void MissingParameterDrawsNothing()
    {
        var d = Numbers();
        d.Remove("z");
        Assert.Throws<KeyNotFoundException>(() => Run(d));
        Assert.Empty(CCreateObject.Drawing);
    }
}
