// Stand-in for RhinoCommon's geometry (see Rhino.cs); not the real SDK. Where Rhino's geometry
// kernel would compute, it does the plain real thing: matrix arithmetic for transforms, knot,
// coordinate and weight checks for NURBS validity, and a bounding-box face for a patch.
using Rhino.Runtime;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Rhino.Runtime
{
    public abstract class CommonObject : IDisposable
    {
        /// <summary>
        /// Dispose does nothing in this stub, so an object stays usable after it, unlike
        /// RhinoCommon, where Dispose frees the native object that the managed one wraps.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

namespace Rhino.Geometry
{
    public struct Point3d
    {
        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public override string ToString() => "(" + ViewTable.Format(X, Y, Z) + ")";
    }

    public struct ControlPoint
    {
        public ControlPoint(double x, double y, double z, double weight)
        {
            X = x;
            Y = y;
            Z = z;
            Weight = weight;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double Weight { get; set; }
    }

    /// <summary>
    /// A 4x4 matrix, row by row; it maps a point as a column vector, so Multiply(a, b) applies b
    /// first.
    /// </summary>
    public struct Transform
    {
        public double M00, M01, M02, M03, M10, M11, M12, M13, M20, M21, M22, M23, M30, M31, M32, M33;

        public static Transform Identity => new Transform { M00 = 1, M11 = 1, M22 = 1, M33 = 1 };

        public static Transform Translation(double dx, double dy, double dz)
        {
            var t = Identity;
            t.M03 = dx;
            t.M13 = dy;
            t.M23 = dz;
            return t;
        }

        public static Transform Multiply(Transform a, Transform b)
        {
            var x = a.ToArray();
            var y = b.ToArray();
            var m = new double[16];
            for (var i = 0; i < 16; i++)
            {
                for (var k = 0; k < 4; k++)
                {
                    m[i] += x[i / 4 * 4 + k] * y[k * 4 + i % 4];
                }
            }
            return FromArray(m);
        }

        public static bool operator ==(Transform a, Transform b) => a.ToArray().SequenceEqual(b.ToArray());

        public static bool operator !=(Transform a, Transform b) => !(a == b);

        public override bool Equals(object obj) => obj is Transform t && this == t;

        public override int GetHashCode() => ToArray().Aggregate(17, (h, v) => h * 31 + v.GetHashCode());

        internal Point3d Apply(Point3d p)
        {
            var w = M30 * p.X + M31 * p.Y + M32 * p.Z + M33;
            if (w == 0)
            {
                w = 1;
            }
            return new Point3d(
                (M00 * p.X + M01 * p.Y + M02 * p.Z + M03) / w,
                (M10 * p.X + M11 * p.Y + M12 * p.Z + M13) / w,
                (M20 * p.X + M21 * p.Y + M22 * p.Z + M23) / w);
        }

        double[] ToArray() => new[] { M00, M01, M02, M03, M10, M11, M12, M13, M20, M21, M22, M23, M30, M31, M32, M33 };

        static Transform FromArray(double[] m) => new Transform
        {
            M00 = m[0], M01 = m[1], M02 = m[2], M03 = m[3],
            M10 = m[4], M11 = m[5], M12 = m[6], M13 = m[7],
            M20 = m[8], M21 = m[9], M22 = m[10], M23 = m[11],
            M30 = m[12], M31 = m[13], M32 = m[14], M33 = m[15]
        };
    }

    /// <summary>
    /// a + bi + cj + dk.
    /// </summary>
    public struct Quaternion
    {
        public Quaternion(double a, double b, double c, double d)
        {
            A = a;
            B = b;
            C = c;
            D = d;
        }

        public double A { get; set; }
        public double B { get; set; }
        public double C { get; set; }
        public double D { get; set; }

        /// <summary>
        /// The rotation of a unit quaternion; any other is scaled by its squared length.
        /// </summary>
        public Transform MatrixForm() => new Transform
        {
            M00 = A * A + B * B - C * C - D * D, M01 = 2 * (B * C - A * D), M02 = 2 * (B * D + A * C),
            M10 = 2 * (B * C + A * D), M11 = A * A - B * B + C * C - D * D, M12 = 2 * (C * D - A * B),
            M20 = 2 * (B * D - A * C), M21 = 2 * (C * D + A * B), M22 = A * A - B * B - C * C + D * D,
            M33 = 1
        };
    }

    public abstract class GeometryBase : CommonObject
    {
        internal readonly SortedDictionary<string, string> UserStrings = new SortedDictionary<string, string>();

        /// <summary>
        /// Here a null value is stored under the key, and true comes back in every case.
        /// RhinoCommon instead removes the key when the value is null.
        /// </summary>
        public bool SetUserString(string key, string value)
        {
            UserStrings[key] = value;
            return true;
        }

        public string GetUserString(string key) => UserStrings.TryGetValue(key, out var value) ? value : null;

        internal abstract IEnumerable<string> Describe();

        internal abstract IEnumerable<Point3d> Vertices();
    }

    public abstract class Surface : GeometryBase
    {
    }

    public class NurbsSurface : Surface
    {
        NurbsSurface(int orderU, int orderV, int countU, int countV)
        {
            KnotsU = new NurbsSurfaceKnotList(orderU + countU - 2);
            KnotsV = new NurbsSurfaceKnotList(orderV + countV - 2);
            Points = new NurbsSurfacePointList(countU, countV);
        }

        /// <summary>
        /// The dimension and isRational arguments are ignored, and no order or count is checked.
        /// Bad counts fail only when the arrays are made. RhinoCommon returns null for arguments it
        /// cannot build a surface from.
        /// </summary>
        public static NurbsSurface Create(int dimension, bool isRational, int order0, int order1, int controlPointCount0, int controlPointCount1)
        {
            return new NurbsSurface(order0, order1, controlPointCount0, controlPointCount1);
        }

        public NurbsSurfaceKnotList KnotsU { get; }
        public NurbsSurfaceKnotList KnotsV { get; }
        public NurbsSurfacePointList Points { get; }

        /// <summary>
        /// False when a knot vector decreases, a coordinate is not finite or a weight is not
        /// positive.
        /// </summary>
        public bool IsValid =>
            KnotsU.IsNonDecreasing && KnotsV.IsNonDecreasing
            && Points.All.All(p => double.IsFinite(p.X) && double.IsFinite(p.Y) && double.IsFinite(p.Z) && double.IsFinite(p.Weight) && p.Weight > 0);

        internal override IEnumerable<string> Describe()
        {
            yield return "knots u: " + ViewTable.Format(KnotsU.Knots);
            yield return "knots v: " + ViewTable.Format(KnotsV.Knots);
            for (var u = 0; u < Points.CountU; u++)
            {
                for (var v = 0; v < Points.CountV; v++)
                {
                    var p = Points.All[u * Points.CountV + v];
                    yield return $"control point ({u},{v}): " + ViewTable.Format(p.X, p.Y, p.Z, p.Weight);
                }
            }
        }

        internal override IEnumerable<Point3d> Vertices() => Points.All.Select(p => new Point3d(p.X, p.Y, p.Z));
    }

    public class NurbsSurfaceKnotList
    {
        internal readonly double[] Knots;

        internal NurbsSurfaceKnotList(int count)
        {
            Knots = new double[count];
        }

        public double this[int index]
        {
            get { return Knots[index]; }
            set { Knots[index] = value; }
        }

        /// <summary>
        /// Equal neighbours pass, so a knot vector of all zeros counts as non-decreasing and
        /// IsValid accepts it. RhinoCommon reports such a surface invalid because its domain then
        /// has no length.
        /// </summary>
        internal bool IsNonDecreasing => Knots.Zip(Knots.Skip(1), (a, b) => a <= b).All(ok => ok);
    }

    public class NurbsSurfacePointList
    {
        internal readonly ControlPoint[] All;
        internal readonly int CountU;
        internal readonly int CountV;

        internal NurbsSurfacePointList(int countU, int countV)
        {
            CountU = countU;
            CountV = countV;
            All = new ControlPoint[countU * countV];
        }

        public bool SetControlPoint(int u, int v, ControlPoint cp)
        {
            if (u < 0 || u >= CountU || v < 0 || v >= CountV)
            {
                return false;
            }
            All[u * CountV + v] = cp;
            return true;
        }
    }

    public class PointCloud : GeometryBase
    {
        readonly List<(Point3d Point, Color Color)> items = new List<(Point3d, Color)>();

        public int Count => items.Count;

        public void Add(Point3d point, Color color) => items.Add((point, color));

        public Point3d PointAt(int index) => items[index].Point;

        public bool Transform(Transform xform)
        {
            for (var i = 0; i < items.Count; i++)
            {
                items[i] = (xform.Apply(items[i].Point), items[i].Color);
            }
            return true;
        }

        internal override IEnumerable<string> Describe() => items.Select(i => $"point {i.Point} colour #{i.Color.ToArgb():X8}");

        internal override IEnumerable<Point3d> Vertices() => items.Select(i => i.Point);
    }

    public abstract class Curve : GeometryBase
    {
    }

    public class PolylineCurve : Curve
    {
        readonly List<Point3d> points;

        public PolylineCurve(IEnumerable<Point3d> points)
        {
            this.points = points.ToList();
        }

        public int PointCount => points.Count;

        public Point3d Point(int index) => points[index];

        internal override IEnumerable<string> Describe() => points.Select(p => "vertex " + p);

        internal override IEnumerable<Point3d> Vertices() => points;
    }

    public class Brep : GeometryBase
    {
        Brep(BrepFace face)
        {
            Faces = new[] { face };
        }

        public IReadOnlyList<BrepFace> Faces { get; }

        /// <summary>
        /// The stand-in's patch: null when the point spacing is not above zero, so that the curves
        /// can't be sampled, or when the geometry holds fewer than three points farther apart than
        /// the tolerance, else one face spanning the bounding box of its points. The other fitting
        /// settings are not used.
        /// </summary>
        public static Brep CreatePatch(IEnumerable<GeometryBase> geometry, Surface surface, int uSpans, int vSpans, bool trim, bool tangency,
            double pointSpacing, double flexibility, double surfacePull, bool[] fixEdges, double tolerance)
        {
            var points = geometry.SelectMany(g => g.Vertices()).ToList();
            var apart = new List<Point3d>();
            foreach (var p in points)
            {
                if (apart.Count < 3 && apart.All(q => Math.Sqrt((p.X - q.X) * (p.X - q.X) + (p.Y - q.Y) * (p.Y - q.Y) + (p.Z - q.Z) * (p.Z - q.Z)) > tolerance))
                {
                    apart.Add(p);
                }
            }
            if (!(pointSpacing > 0) || apart.Count < 3)
            {
                return null;
            }
            return new Brep(new BrepFace(
                new Point3d(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
                new Point3d(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z))));
        }

        internal override IEnumerable<string> Describe() => Faces.Select(f => $"face from {f.Min} to {f.Max}");

        internal override IEnumerable<Point3d> Vertices() => Faces.SelectMany(f => new[] { f.Min, f.Max });
    }

    public class BrepFace
    {
        internal BrepFace(Point3d min, Point3d max)
        {
            Min = min;
            Max = max;
        }

        public Point3d Min { get; }
        public Point3d Max { get; }

        /// <summary>
        /// The face already spans exactly its edges, so there is nothing to shrink.
        /// </summary>
        public bool ShrinkSurfaceToEdge() => true;
    }
}
