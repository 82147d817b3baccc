// Does the host program's part: runs the draw method named by the first argument with key=value
// parameters, then prints what it left in the stand-in drawing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MainFormWithIterface;
using Mrx.Plugin;

class Program
{
    static int Main(string[] args)
    {
        // The plug-in returns the draw-method names it answers to and a single action that draws;
        // the first argument must be one of those names.
        IDrawMethod plugin = new DrawMethod_LBT_Y_KJ_0.DrawMethod_LBT_Y_KJ_0();
        var (keys, action) = plugin.DrawMethod();
        if (!keys.Contains(args[0]))
        {
            Console.Error.WriteLine("No draw method " + args[0]);
            return 1;
        }
        var s = new Dictionary<string, string>();
        var d = new Dictionary<string, double>();
        // Each later argument splits at its first '=' only, so "name=a=b" gives key name and value
        // a=b.
        foreach (var pair in args.Skip(1).Select(arg => arg.Split(new[] { '=' }, 2)))
        {
            // Values that parse as invariant-culture floats go to the number map and others to the
            // string map: "z=10" gives 10.0 in d, while "color=#FF8000" stays text in s; a
            // repeated key keeps its last value.
            if (double.TryParse(pair[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
            {
                d[pair[0]] = number;
            }
            else
            {
                s[pair[0]] = pair[1];
            }
        }
        action(s, d, new List<ulong>());
        foreach (var o in CCreateObject.Drawing)
        {
            Console.WriteLine($"{o.Key} {o.Value.Kind} color {string.Join(",", o.Value.Color)}");
            foreach (var v in o.Value.Vertices)
            {
                Console.WriteLine($"  ({v.X}, {v.Y}, {v.Z})");
            }
            foreach (var x in o.Value.XData)
            {
                Console.WriteLine($"  {x.Key}={x.Value}");
            }
        }
        return 0;
    }
}
