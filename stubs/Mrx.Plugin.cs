// Stand-in for the CAD's Mrx.Plugin API: an in-memory drawing, CCreateObject.Drawing, of objects by id.
using System;
using System.Collections.Generic;
using System.Linq;

// Global, so that src's using System.Drawing does not make it ambiguous.
public struct Point
{
    public double X, Y, Z;

    public Point(double x, double y, double z)
    {
        X = x;
        Y = y;
        Z = z;
    }
}

namespace Mrx.Plugin
{
    public class Entity
    {
        public string Kind;
        public Point[] Vertices;
        public int[] Color;
        public Dictionary<string, string> XData = new Dictionary<string, string>();
    }

    public static class CCreateObject
    {
        public static readonly Dictionary<ulong, Entity> Drawing = new Dictionary<ulong, Entity>();
        static ulong lastId;

        // Reads count values that begin at first, as a native API reads an array.
        static unsafe T[] Read<T>(ref T first, int count) where T : unmanaged
        {
            var values = new T[count];
            fixed (T* p = &first)
            {
                for (var i = 0; i < count; i++)
                {
                    values[i] = p[i];
                }
            }
            return values;
        }

        static ulong Add(string kind, Point[] vertices)
        {
            Drawing[++lastId] = new Entity { Kind = kind, Vertices = vertices };
            return lastId;
        }

        public static ulong CreatePline(ref Point first, int count, bool closed)
        {
            return Add("Pline", Read(ref first, count));
        }

        // The solid keeps the outlines' vertices as its own.
        public static ulong LoftSolid(ref ulong firstId, int count)
        {
            return Add("Solid", Read(ref firstId, count).SelectMany(id => Drawing[id].Vertices).ToArray());
        }

        public static void ObjectDelete(ulong id)
        {
            Drawing.Remove(id);
        }

        // Turns about the Z axis through the origin, counter-clockwise.
        public static void ObjectTransform_Z(ulong id, double angle)
        {
            var (cos, sin) = (Math.Cos(angle), Math.Sin(angle));
            Transform(id, v => new Point(v.X * cos - v.Y * sin, v.X * sin + v.Y * cos, v.Z));
        }

        public static void ObjectMove(ulong id, Point from, Point to)
        {
            Transform(id, v => new Point(v.X + to.X - from.X, v.Y + to.Y - from.Y, v.Z + to.Z - from.Z));
        }

        static void Transform(ulong id, Func<Point, Point> f)
        {
            Drawing[id].Vertices = Drawing[id].Vertices.Select(f).ToArray();
        }
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value)
        {
            CCreateObject.Drawing[id].XData[key] = value;
        }

        public static void SetObjectColor(ulong id, int r, int g, int b)
        {
            CCreateObject.Drawing[id].Color = new[] { r, g, b };
        }
    }
}
