/*
 * Converts between the gRPC point and vertex messages and RhinoCommon points and control points.
 * It also builds Patch messages whose 16 indices run in order, row by row, through a shared point
 * list. A weight of 0 on input is read as 1, so weight-less points become non-rational.
 */
using GrpcIxmevo3D;
using Rhino.Geometry;

namespace VelraVex
{
    static class IxmevoExtensions
    {
        public static Point3d ToPoint3d(this GrpcIxmevo3D.Point p) => new Point3d(p.X, p.Y, p.Z);
        /// <summary>
        /// A W of 0, which is the default when the field is not sent, maps to weight 1.0. Any other
        /// value is used as sent.
        /// </summary>
        public static ControlPoint ToControlPoint(this GrpcIxmevo3D.Point p) => new ControlPoint(p.X, p.Y, p.Z, p.W != 0 ? p.W : 1.0);
        public static ControlPoint ToControlPoint(this Vertex4 p) => new ControlPoint(p.X, p.Y, p.Z, p.W != 0 ? p.W : 1.0);
        public static Vertex4 ToVertex4(this Point3d p) => new Vertex4 { X = p.X, Y = p.Y, Z = p.Z, W = 1.0 };
        public static Vertex4 ToVertex4(this Point3d p, double w) => new Vertex4 { X = p.X, Y = p.Y, Z = p.Z, W = w };
        public static Vertex3 ToPosition(this Point3d p) => new Vertex3 { X = p.X, Y = p.Y, Z = p.Z };
        public static Vertex4 ToVertex4(this ControlPoint p) => new Vertex4 { X = p.X, Y = p.Y, Z = p.Z, W = p.Weight };
        public static Vertex4 ToVertex4(this ControlPoint p, double scale) => new Vertex4 { X = p.X * scale, Y = p.Y * scale, Z = p.Z * scale, W = p.Weight };
        /// <summary>
        /// Swaps X and Y and negates both, scaling x, y and z while leaving the weight as is. For
        /// example, (1, 2, 3) at scale 1 becomes (−2, −1, 3).
        /// </summary>
        public static Vertex4 ToVertexYX4(this ControlPoint p, double scale) => new Vertex4 { X = -p.Y * scale, Y = -p.X * scale, Z = p.Z * scale, W = p.Weight };
        /// <summary>
        /// CpRC gets index 4·(R−1) + (C−1). This row-major order matches the grid filling in
        /// AddBezierSurface.
        /// </summary>
        internal static Patch DefaultPatch() => new Patch
        {
            Cp11 = 0,
            Cp12 = 1,
            Cp13 = 2,
            Cp14 = 3,
            Cp21 = 4,
            Cp22 = 5,
            Cp23 = 6,
            Cp24 = 7,
            Cp31 = 8,
            Cp32 = 9,
            Cp33 = 10,
            Cp34 = 11,
            Cp41 = 12,
            Cp42 = 13,
            Cp43 = 14,
            Cp44 = 15
        };
        /// <summary>
        /// Offsets every index by startingIndex. For example, 16 gives Cp11 = 16 and Cp44 = 31,
        /// which is the second 16-point block in a shared list.
        /// </summary>
        internal static Patch DefaultPatch(int startingIndex) => new Patch
        {
            Cp11 = startingIndex,
            Cp12 = 1 + startingIndex,
            Cp13 = 2 + startingIndex,
            Cp14 = 3 + startingIndex,
            Cp21 = 4 + startingIndex,
            Cp22 = 5 + startingIndex,
            Cp23 = 6 + startingIndex,
            Cp24 = 7 + startingIndex,
            Cp31 = 8 + startingIndex,
            Cp32 = 9 + startingIndex,
            Cp33 = 10 + startingIndex,
            Cp34 = 11 + startingIndex,
            Cp41 = 12 + startingIndex,
            Cp42 = 13 + startingIndex,
            Cp43 = 14 + startingIndex,
            Cp44 = 15 + startingIndex
        };
    }
   
}
