/*
 * Drives the loaded plug-in over its gRPC service through Harness.Connected and checks what lands
 * in the shared in-memory RhinoDoc.ActiveDoc. Each test counts the document's objects first and
 * inspects only those appended after that count, because nothing clears the document between
 * tests. Point data are built as 16-byte records and split across stream messages at uneven byte
 * offsets, so records cross message boundaries. Coordinates go in as metres and are expected back
 * in the document's millimetres. Each test also sends a bad request and checks that the object
 * count does not move.
 */
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using GrpcIxmevo3D;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace VelraVex.Tests
{
    public class GeometryTests
    {
        /// <summary>
        /// Every test shares this one document, so a count taken before a call is the only way to
        /// tell what that call added.
        /// </summary>
        static RhinoDoc Doc => RhinoDoc.ActiveDoc;

        /// <summary>
        /// ObjectTable enumerates in the order objects were added, so skipping the earlier count
        /// leaves exactly the new ones; a count at or past the end gives an empty list.
        /// </summary>
        static List<RhinoObject> Added(int before) => Doc.Objects.Skip(before).ToList();

        /// <summary>
        /// Layer indexes are list positions, as LayerTable.Add assigns them, so the index reads
        /// back the layer directly.
        /// </summary>
        static string LayerOf(RhinoObject o) => Doc.Layers[o.Attributes.LayerIndex].Name;

        /// <summary>
        /// Point records as Ixmevo3D sends them: x, y, z in metres as float32, then ARGB.
        /// </summary>
        static byte[] Records(params (float X, float Y, float Z, int Argb)[] points)
        {
            var bytes = new MemoryStream();
            using (var writer = new BinaryWriter(bytes))
            {
                // Each record is 16 bytes, three floats then an int, which BinaryWriter writes
                // little-endian; three points give 48 bytes.
                foreach (var p in points)
                {
                    writer.Write(p.X);
                    writer.Write(p.Y);
                    writer.Write(p.Z);
                    writer.Write(p.Argb);
                }
            }
            // MemoryStream.ToArray still returns the bytes after the writer has closed the stream.
            return bytes.ToArray();
        }

        /// <summary>
        /// Cp11 to Cp44 (field numbers 1 to 16) picking points start to start + 15.
        /// </summary>
        static Patch RowMajor(int start)
        {
            var patch = new Patch();
            foreach (var field in Patch.Descriptor.Fields.InFieldNumberOrder())
            {
                // With start 0, Cp11 (field 1) gets 0 and Cp44 (field 16) gets 15; with start 10
                // they get 10 and 25.
                field.Accessor.SetValue(patch, start + field.FieldNumber - 1);
            }
            return patch;
        }

        static ByteString Slice(byte[] bytes, int start, int length) => ByteString.CopyFrom(bytes, start, length);

        [Fact]
        public void BezierPatchesBecomeOneGroupOfValidSurfaces()
        {
            Harness.Connected((client, host, peer) =>
            {
                var item = new BezierSurfaceItem();
                for (var i = 0; i < 17; i++)
                {
                    // Point i sits at x = i % 4, y = i / 4, so index 5 is (1,1) raised to z 2,
                    // index 6 is (2,1) with weight 0, and index 16 is a seventeenth point.
                    item.Points.Add(new GrpcIxmevo3D.Point { X = i % 4, Y = i / 4, Z = i == 5 ? 2 : 0, W = i == 6 ? 0 : 1 });
                }
                // Only the invalid patch's Cp44 picks this weight -1 point.
                item.Points[16].W = -1;
                var transposed = RowMajor(0);
                // Swapping Cp12 and Cp21 makes the layout checkable: Cp12 = 4 is expected at
                // control point (0,1), so Cpij lands at (i-1, j-1).
                transposed.Cp12 = 4;
                transposed.Cp21 = 1;
                var invalid = RowMajor(0);
                invalid.Cp44 = 16;
                item.Patches.Add(transposed);
                item.Patches.Add(invalid);
                var before = Doc.Objects.Count();

                // Success is expected even though one of the two patches is rejected.
                var text = Harness.Capture(() => Assert.True(client.AddBezierSurface(item).Success));

                // Only the transposed patch becomes a surface; the one using the weight -1 point
                // is expected to be reported as not valid and left out.
                var added = Assert.Single(Added(before));
                Assert.IsType<NurbsSurface>(added.Geometry);
                Assert.Contains("NURBS surface is not valid", text);
                // Group lines come only from Views.Redraw, so the call must redraw, and the group
                // must hold just this one surface.
                Assert.Matches($"Group \\d+: {added.Id}\r?\n", text);
                Assert.Contains("control point (0,1): 0, 1, 0, 1", text);
                Assert.Contains("control point (1,0): 1, 0, 0, 1", text);
                // (1,1) shows point 5's z of 2, and (1,2) below shows point 6, sent with weight 0,
                // carrying weight 1.
                Assert.Contains("control point (1,1): 1, 1, 2, 1", text);
                Assert.Contains("control point (1,2): 2, 1, 0, 1", text);

                // RowMajor(10) picks indices 10 to 25 from 17 points, so indices 17 to 25 have no
                // point; the call must fail, print an error and add nothing.
                var outside = new BezierSurfaceItem { Points = { item.Points }, Patches = { RowMajor(10) } };
                StatusResponse failed = null;
                var output = Harness.Capture(() => failed = client.AddBezierSurface(outside));
                Assert.False(failed.Success);
                Assert.NotEmpty(failed.Message);
                Assert.Contains("Error: ", output);
                // The one extra object is the surface from the first call.
                Assert.Equal(before + 1, Doc.Objects.Count());
            });
        }

        [Fact]
        public void PointCloudIsConvertedTransformedNamedAndLayered()
        {
            Harness.Connected((client, host, peer) =>
            {
                // Only the first record has a colour; unchecked lets the 0xFFFF0000 literal become
                // a negative int.
                var bytes = Records((1.5f, 0, 0, unchecked((int)0xFFFF0000)), (0, 2, 0, 0), (0, 0, 0.25f, 0));
                // Expected points below are the metres times 1000 for the millimetre document plus
                // M41's 5 on x; Position's 100 does not appear in them.
                var metadata = new PointCloudMetadata
                {
                    Name = "scan",
                    Position = new Vertex3 { X = 100 },
                    Rotation = new GrpcIxmevo3D.Quaternion { R = 1 },
                    // Read transposed: the translation sits in the last row.
                    Transform = new Matrix4x4 { M11 = 1, M22 = 1, M33 = 1, M44 = 1, M41 = 5 },
                    PointCloudCount = 2
                };
                var before = Doc.Objects.Count();
                PointCloudResponse reply = null;

                var output = Harness.Capture(() =>
                {
                    using (var call = client.SendPointCloud())
                    {
                        // The second record splits across the first two messages.
                        call.RequestStream.WriteAsync(new PointCloudMessage { Metadata = metadata, Points = Slice(bytes, 0, 20), Count = 1, PointCloudIndex = 1 }).Wait();
                        // Bytes 16 to 31 complete the second record across the first two messages;
                        // the Counts 1, 1 and 1 total the three records, though the messages carry
                        // 20, 12 and 16 bytes.
                        call.RequestStream.WriteAsync(new PointCloudMessage { Points = Slice(bytes, 20, 12), Count = 1, PointCloudIndex = 1 }).Wait();
                        // PointCloudIndex 2 together with the metadata's PointCloudCount 2
                        // produces the "2 of 2" progress line.
                        call.RequestStream.WriteAsync(new PointCloudMessage { Points = Slice(bytes, 32, 16), Count = 1, PointCloudIndex = 2 }).Wait();
                        call.RequestStream.CompleteAsync().Wait();
                        // Result blocks until the plug-in answers after the request stream
                        // completes.
                        reply = call.ResponseAsync.Result;
                    }
                });

                Assert.True(reply.Success, reply.Message);
                // Both cloud indexes end up in a single point cloud object.
                var added = Assert.Single(Added(before));
                Assert.Equal(added.Id.ToString(), reply.Id);
                Assert.Equal("Ixmevo Point Clouds", LayerOf(added));
                var cloud = Assert.IsType<PointCloud>(added.Geometry);
                Assert.Equal("scan", cloud.GetUserString("Name"));
                Assert.Equal(3, cloud.Count);
                // 1.5 m becomes 1500 mm, plus the 5 from M41.
                Assert.Equal(new Point3d(1505, 0, 0), cloud.PointAt(0));
                Assert.Equal(new Point3d(5, 2000, 0), cloud.PointAt(1));
                Assert.Equal(new Point3d(5, 0, 250), cloud.PointAt(2));
                Assert.Contains("Receiving Point Cloud 1 of 2", output);
                Assert.Contains("Receiving Point Cloud 2 of 2", output);

                using (var call = client.SendPointCloud())
                {
                    // These 16 bytes hold one record but Count claims two, and no metadata message
                    // comes first; the reply must fail and add nothing.
                    call.RequestStream.WriteAsync(new PointCloudMessage { Points = Slice(bytes, 0, 16), Count = 2 }).Wait();
                    call.RequestStream.CompleteAsync().Wait();
                    reply = call.ResponseAsync.Result;
                }
                Assert.False(reply.Success);
                Assert.NotEmpty(reply.Message);
                Assert.Equal(before + 1, Doc.Objects.Count());
            });
        }

        /// <summary>
        /// Splits the points mid-record at byte 24, then sends the boundary as its own message;
        /// with 80 bytes the second message carries 56 bytes and Count 4. The array must hold at
        /// least 24 bytes, and three records give Counts 1 and 2.
        /// </summary>
        static PointCloudResponse Fit(Ixmevo3DToRhinoService.Ixmevo3DToRhinoServiceClient client, byte[] points, FitSurfaceMessage boundary)
        {
            using (var call = client.FitPointsToSurface())
            {
                call.RequestStream.WriteAsync(new FitSurfaceMessage { Points = Slice(points, 0, 24), Count = 1 }).Wait();
                call.RequestStream.WriteAsync(new FitSurfaceMessage { Points = Slice(points, 24, points.Length - 24), Count = points.Length / 16 - 1 }).Wait();
                call.RequestStream.WriteAsync(boundary).Wait();
                call.RequestStream.CompleteAsync().Wait();
                return call.ResponseAsync.Result;
            }
        }

        [Fact]
        public void FitAddsPolylinesPatchAndCloudOnTheirLayers()
        {
            Harness.Connected((client, host, peer) =>
            {
                // Corners of a 1 m square at z 0 and a centre point 1 m up.
                var points = Records((0, 0, 0, 0), (1, 0, 0, 0), (1, 1, 0, 0), (0, 1, 0, 0), (0.5f, 0.5f, 1, 0));
                // The edge sections split the border loop 0, 1, 2, 3 at indices 0 and 2; Length 3
                // counts points, so 2 to 0 wraps through 3 back to 0.
                var boundary = new FitSurfaceMessage
                {
                    BorderIndices = { 0, 1, 2, 3 },
                    EdgeSections =
                    {
                        new EdgeSection { StartIndex = 0, EndIndex = 2, Length = 3 },
                        new EdgeSection { StartIndex = 2, EndIndex = 0, Length = 3 }
                    },
                    Parameters = new FitParameters { USpans = 4, Trim = false, FixEdges = new FixEdges { Left = true } }
                };
                var before = Doc.Objects.Count();

                var reply = Fit(client, points, boundary);

                Assert.True(reply.Success, reply.Message);
                var added = Added(before);
                // One patch, one cloud of all five points and one polyline per edge section.
                Assert.Equal(4, added.Count);
                var patch = added.Single(o => o.Geometry is Brep);
                Assert.Equal(patch.Id.ToString(), reply.Id);
                Assert.Equal("Constructed Surfaces", LayerOf(patch));
                // The centre's 1 m height puts the face's top at 1000 mm.
                Assert.Equal(new Point3d(1000, 1000, 1000), ((Brep)patch.Geometry).Faces[0].Max);
                var cloud = added.Single(o => o.Geometry is PointCloud);
                Assert.Equal("Ixmevo Point Clouds", LayerOf(cloud));
                Assert.Equal(5, ((PointCloud)cloud.Geometry).Count);
                var wrapped = added.Single(o => o.Name == "Polyline 2 to 0");
                Assert.Equal("Polylines", LayerOf(wrapped));
                var polyline = (PolylineCurve)wrapped.Geometry;
                Assert.Equal(new[] { new Point3d(1000, 1000, 0), new Point3d(0, 1000, 0), new Point3d(0, 0, 0) },
                    Enumerable.Range(0, polyline.PointCount).Select(polyline.Point));
                Assert.Contains(added, o => o.Name == "Polyline 0 to 2");

                before = Doc.Objects.Count();
                // Two coincident points and a third on the same line, with an empty boundary
                // message, are expected to give no surface.
                var flat = Records((0, 0, 0, 0), (0, 0, 0, 0), (1, 0, 0, 0));
                var output = Harness.Capture(() => reply = Fit(client, flat, new FitSurfaceMessage()));
                Assert.False(reply.Success);
                Assert.Equal("Could not create surface", reply.Message);
                // A failed fit adds nothing, not even the cloud or the polylines.
                Assert.Equal(before, Doc.Objects.Count());

                // 1 mm apart, within a tolerance of 2 mm sent in metres.
                var near = Records((0, 0, 0, 0), (0.001f, 0, 0, 0), (0, 0.001f, 0, 0));
                reply = Fit(client, near, new FitSurfaceMessage { Parameters = new FitParameters { Tolerance = 0.002 } });
                Assert.False(reply.Success);
            });
        }

        [Fact]
        public void IxmevoClosingStopsTheServerAndConnectingAgainWorks()
        {
            Harness.Connected((client, host, peer) =>
            {
                // The first call must print the disconnect line, and the loop then allows up to 50
                // tries of at most 1 s each plus a 100 ms pause for a call to be refused.
                var output = Harness.Capture(() => client.IxmevoClosing(new Empty()));

                Assert.Contains("Disconnected from Ixmevo3D", output);
                var stopped = false;
                for (var i = 0; i < 50 && !stopped; i++)
                {
                    try
                    {
                        client.IxmevoClosing(new Empty(), deadline: DateTime.UtcNow.AddSeconds(1));
                        Thread.Sleep(100);
                    }
                    catch (RpcException)
                    {
                        stopped = true;
                    }
                }
                Assert.True(stopped);
                // Ixmevo3D itself announced it is closing, so the plug-in is expected not to send
                // Disconnect back.
                Assert.Equal(0, peer.Disconnects);

                // Running the command again must bring the server back; Connects is 2 counting the
                // harness's own connect.
                Assert.Equal(Result.Success, host.Run("Ixmevo3DConnect"));
                Assert.Equal(2, peer.Connects);
                // The channel backs off after the refused calls, so this one waits for it.
                var options = new CallOptions(deadline: DateTime.UtcNow.AddSeconds(10)).WithWaitForReady();
                Assert.True(client.AddBezierSurface(new BezierSurfaceItem(), options).Success);
            });
        }
    }
}
