/*
 * Builds one solid for the key "LBT_Y_KJ_0" from the numbers in d. Two identical closed rectangles
 * are drawn at depths -H1 and -H1-H2 and lofted into a prism, and the rectangles are then deleted.
 * The solid is rotated about Z, moved to the base point, tagged with every s and d entry, and
 * coloured from s["color"].
 */
using System;
using System.Collections.Generic;
using MainFormWithIterface;
using System.Runtime.CompilerServices;
using Mrx.Plugin;
using System.Drawing;
using System.Web.UI.WebControls;

namespace DrawMethod_LBT_Y_KJ_0
{
    /// <summary>
    /// 铰接管段-验算开口【002】
    /// </summary>
    public class DrawMethod_LBT_Y_KJ_0 : IDrawMethod
    {
        /// <summary>
        /// The returned key selects this routine, and the action receives the string map, the
        /// numeric map and an id list that it never reads.
        /// </summary>
        public (string[] args, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> action) DrawMethod()
        {
            return (new string[] { "LBT_Y_KJ_0" },
                (s, d, tempIds) =>
                {
                    //垂直段高度
                    double H1 = d["KJH1"];
                    //水平段高度
                    double H2 = d["KJH2"];
                    //垂直段开孔标高
                    double L1 = d["KJL1"];
                    //水平段开孔标高
                    double L2 = d["KJL2"];
                    //垂直段开孔宽度
                    double W1 = d["KJW1"];
                    //水平段开孔宽度
                    double W2 = d["KJW2"];

                    //角度，弧度制
                    var a = d["a"] * Math.PI / 180d;
                    // With d["a"] = 90, a is π/2, so angle equals d["北偏角"] exactly.
                    double angle = d["北偏角"] + a - Math.PI / 2;

                    //垂直段孔长度
                    double W11 = W1 / Math.Sin(a);
                    // Dividing by sin(a) stretches the widths along the skew; with a = 30°, sin is
                    // 0.5, so W1 = 2 gives W11 = 4.
                    double W12 = W2 / Math.Sin(a);


                    //基准点
                    var x = d["x"];
                    var y = d["y"];
                    // Every d lookup above throws if its key is absent.
                    var z = d["z"];

                    //建模位置
                    var p1 = new Point[]
                    {
                        //先画原点附近的图形，挖洞
                        new Point(W11, -L1, -H1),
                        new Point(W11 + W12, -L1, -H1),
                        new Point(W11 + W12, L2 - L1, -H1),
                        new Point(W11, L2 - L1, -H1)
                    };


                    //建模位置
                    var p2 = new Point[]
                    {
                        //先画原点附近的图形，挖洞
                        new Point(W11, -L1, -H1-H2),
                        new Point(W11 + W12, -L1, -H1-H2),
                        new Point(W11 + W12, L2 - L1, -H1-H2),
                        new Point(W11, L2 - L1, -H1-H2)
                    };


                    // Both rectangles share one footprint, x from W11 to W11+W12 and y from -L1 to
                    // L2-L1; with L1 = 1 and L2 = 3, y runs from -1 to 2.
                    ulong id1 = CCreateObject.CreatePline(ref p1[0], p1.Length, true);
                    ulong id2 = CCreateObject.CreatePline(ref p2[0], p2.Length, true);

                    //高等级建模
                    ulong[] ids = { id1, id2 };
                    // The loft takes the first id by reference plus a count, so the profile order
                    // sets which end is which.
                    var resultId = CCreateObject.LoftSolid(ref ids[0], ids.Length);

                    //删除原有元素
                    foreach (var id in ids)
                    {
                        //删除原图形
                        CCreateObject.ObjectDelete(id);
                    }

                    //旋转
                    CCreateObject.ObjectTransform_Z(resultId, angle);



                    //平移
                    CCreateObject.ObjectMove(resultId, new Point(0, 0, 0), new Point(x, y, z));


                    //不同类型数据的map
                    foreach (var sValue in s)
                    {
                        Tools.AddXData(resultId, sValue.Key, sValue.Value);
                    }

                    // The double values are stored as text in the current culture's format.
                    foreach (var dValue in d)
                    {
                        Tools.AddXData(resultId, dValue.Key, dValue.Value.ToString());
                    }

                    //设置颜色
                    Color color =
                            (Color)new WebColorConverter().ConvertFromString(s["color"]);
                    // Only R, G and B are passed, so any alpha in the colour string is dropped.
                    Tools.SetObjectColor(resultId, color.R, color.G, color.B);
                }
            );
        }
    }
}
