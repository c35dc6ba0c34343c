/*
 * Serves the gRPC calls that Ixmevo3D makes into Rhino and turns the received data into objects in
 * the active document. AddBezierSurface builds one cubic NURBS surface per patch from a shared
 * point list. SendPointCloud and FitPointsToSurface read a client stream of packed 16-byte point
 * records, carry partial records across messages in a reused MemoryStream, and convert metre
 * coordinates to model units. FitPointsToSurface also gathers boundary indices, edge sections and
 * fit settings from the stream, builds boundary polylines and passes everything to
 * Brep.CreatePatch. Layer placement of added objects runs through RhinoApp.InvokeOnUiThread with
 * GetOrCreateLayer.
 */
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using GrpcIxmevo3D;
using Rhino;
using Rhino.Geometry;
using Rhino.Runtime;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace VelraVex
{
    /// <summary>
    /// VelraVexManager.StartBridge binds an instance of this class to the local gRPC server, and
    /// each override answers one RPC of Ixmevo3DToRhinoService.
    /// </summary>
    class Ixmevo3DToRhinoImpl : Ixmevo3DToRhinoService.Ixmevo3DToRhinoServiceBase
    {
        /// <summary>
        /// Rhino stores order + control count − 2 knots, so a cubic (order 4) span with 4 control
        /// points needs 6. Clamping with three 0s and three 1s gives a single Bézier span over the
        /// domain [0,1].
        /// </summary>
        private static double[] cubicBezierKnots = new double[] { 0, 0, 0, 1, 1, 1 };

        /// <summary>
        /// Each patch indexes 16 entries in the shared point list, and valid patches are added as
        /// one group. An error is written to the command line and reported as a failure.
        /// </summary>
        public override Task<StatusResponse> AddBezierSurface(BezierSurfaceItem surface, ServerCallContext context)
        {
            RhinoApp.WriteLine("Received surface to show");
            try
            {
                // The document is looked up on every call, so surfaces go into whichever document
                // is active when the request arrives.
                var doc = RhinoDoc.ActiveDoc;
                var ids = new System.Collections.Generic.List<Guid>();
                foreach (var patch in surface.Patches)
                {
                    // The arguments give dimension 3, a rational surface (so the W weights of
                    // control points take effect), order 4 in U and V, and 4 control points in
                    // each direction. The knot vectors are then overwritten with the clamped
                    // Bézier knots.
                    var nurbs = NurbsSurface.Create(3, true, 4, 4, 4, 4);
                    for (var i = 0; i < cubicBezierKnots.Length; i++)
                    {
                        nurbs.KnotsU[i] = cubicBezierKnots[i];
                    }
                    for (var i = 0; i < cubicBezierKnots.Length; i++)
                    {
                        nurbs.KnotsV[i] = cubicBezierKnots[i];
                    }
                    // CpRC goes to grid cell (R−1, C−1), so Cp11 is (0,0) and Cp44 is (3,3). An
                    // index outside surface.Points throws and jumps to the catch. Surfaces already
                    // added for earlier patches stay in the document, but they are not grouped.
                    nurbs.Points.SetControlPoint(0, 0, surface.Points[patch.Cp11].ToControlPoint());
                    nurbs.Points.SetControlPoint(0, 1, surface.Points[patch.Cp12].ToControlPoint());
                    nurbs.Points.SetControlPoint(0, 2, surface.Points[patch.Cp13].ToControlPoint());
                    nurbs.Points.SetControlPoint(0, 3, surface.Points[patch.Cp14].ToControlPoint());
                    nurbs.Points.SetControlPoint(1, 0, surface.Points[patch.Cp21].ToControlPoint());
                    nurbs.Points.SetControlPoint(1, 1, surface.Points[patch.Cp22].ToControlPoint());
                    nurbs.Points.SetControlPoint(1, 2, surface.Points[patch.Cp23].ToControlPoint());
                    nurbs.Points.SetControlPoint(1, 3, surface.Points[patch.Cp24].ToControlPoint());
                    nurbs.Points.SetControlPoint(2, 0, surface.Points[patch.Cp31].ToControlPoint());
                    nurbs.Points.SetControlPoint(2, 1, surface.Points[patch.Cp32].ToControlPoint());
                    nurbs.Points.SetControlPoint(2, 2, surface.Points[patch.Cp33].ToControlPoint());
                    nurbs.Points.SetControlPoint(2, 3, surface.Points[patch.Cp34].ToControlPoint());
                    nurbs.Points.SetControlPoint(3, 0, surface.Points[patch.Cp41].ToControlPoint());
                    nurbs.Points.SetControlPoint(3, 1, surface.Points[patch.Cp42].ToControlPoint());
                    nurbs.Points.SetControlPoint(3, 2, surface.Points[patch.Cp43].ToControlPoint());
                    nurbs.Points.SetControlPoint(3, 3, surface.Points[patch.Cp44].ToControlPoint());
                    RhinoApp.Write("Checking nurbs surface");
                    // An invalid patch is only logged and skipped. The call still reports success
                    // for the patches that were added.
                    if (nurbs.IsValid)
                    {
                        RhinoApp.Write("Adding nurbs surface");
                        ids.Add(doc.Objects.AddSurface(nurbs));
                    }
                    else
                    {
                        RhinoApp.Write("NURBS surface is not valid");
                    }
                }
                // Groups the surfaces added by this request, so they select together as one
                // surface made of several patches.
                doc.Groups.Add(ids);
                doc.Views.Redraw();
            }
            catch (Exception ex)
            {
                // Any exception, such as a bad point index, is reported back to the caller as
                // Success = false with the exception message.
                RhinoApp.WriteLine("Error: " + ex.Message);
                return Task.FromResult(new StatusResponse { Success = false, Message = ex.Message });
            }
            return Task.FromResult(new StatusResponse { Success = true, Message = string.Empty });
        }

        /// <summary>
        /// Each point record is three 4-byte floats (x, y, z) followed by a 4-byte ARGB int, 16
        /// bytes in all. This size bounds the bytes carried between messages.
        /// </summary>
        static int pointByteSize = sizeof(float) * 3 + sizeof(int);
        public override async Task<PointCloudResponse> SendPointCloud(IAsyncStreamReader<PointCloudMessage> requestStream, ServerCallContext context)
        {
            // Declared outside the try so that the catch can dispose the cloud when the stream
            // fails partway through.
            PointCloud pc = null;
            try
            {
                Guid id;
                
                pc = new PointCloud();
                var doc = RhinoDoc.ActiveDoc;
                // Gives metres per model unit. Coordinates arrive in metres, so dividing by this
                // value yields model units.
                var convert = RhinoMath.MetersPerUnit(doc.ModelUnitSystem);
                // Stays the identity unless a message carries Metadata, in which case the cloud is
                // transformed by that matrix at the end.
                var transform = Transform.Identity;
                var combinedTranslation = Transform.Identity;
                using (var rawBytes = new MemoryStream(4096))
                {
                    
                    // Holds the tail bytes of a message that did not form a whole record, so they
                    // can be moved to the front of the buffer for the next message.
                    var leftovers = new byte[pointByteSize];
                    // Reads from rawBytes at its current position. ReadSingle and ReadInt32 decode
                    // little-endian values.
                    var reader = new BinaryReader(rawBytes);
                    // The total comes from Metadata, and the index tracks which cloud the incoming
                    // points belong to; both are used only for progress messages.
                    var totalPointClouds  = 0;
                    var lastPointCloudIndex = 0;
                    while (await requestStream.MoveNext())
                    {
                        var message = requestStream.Current;
                        // Metadata may arrive in any message. Each one overwrites the Name user
                        // string and the transform, so only the last matrix received is applied.
                        if (message.Metadata != null)
                        {
                            pc.SetUserString("Name", message.Metadata.Name);
                            var pos = message.Metadata.Position;
                            var q = message.Metadata.Rotation;
                            var rot = new Rhino.Geometry.Quaternion(q.R, q.I, q.J, q.K);
                            var translation = Transform.Translation(pos.X / convert, pos.Y / convert, pos.Z / convert);
                            var rotation = rot.MatrixForm();
                            var t = message.Metadata.Transform;
                            // Copies the incoming matrix transposed: Rhino's row r, column c takes
                            // t's element at row c+1, column r+1. For example, M03 (the X
                            // translation in Rhino's layout) comes from t.M41.
                            transform = new Transform
                            {
                                M00 = t.M11,
                                M01 = t.M21,
                                M02 = t.M31,
                                M03 = t.M41,
                                M10 = t.M12,
                                M11 = t.M22,
                                M12 = t.M32,
                                M13 = t.M42,
                                M20 = t.M13,
                                M21 = t.M23,
                                M22 = t.M33,
                                M23 = t.M43,
                                M30 = t.M14,
                                M31 = t.M24,
                                M32 = t.M34,
                                M33 = t.M44
                            };
                            combinedTranslation = Transform.Multiply(rotation, translation);
                            totalPointClouds = message.Metadata.PointCloudCount;
                            if(message.Metadata.PointCloudCount == 1)
                            {
                                RhinoApp.WriteLine("Obtained transform for " + message.Metadata.Name);
                            }
                            else
                            {
                                RhinoApp.WriteLine($"Obtained transform for {message.Metadata.PointCloudCount} point clouds");
                            }
                        }
                        if (message.Points != null)
                        {
                            // A progress line is written only when several clouds are expected and
                            // the index changes. A single-cloud stream logs nothing per chunk.
                            if(totalPointClouds != 1 && message.PointCloudIndex != lastPointCloudIndex)
                            {
                                lastPointCloudIndex = message.PointCloudIndex;
                                RhinoApp.WriteLine($"Receiving Point Cloud {lastPointCloudIndex} of {totalPointClouds}");
                            }
                            
                            // WriteTo appends at the stream's current position. After a carry-over
                            // that position is just past the carried bytes, so the new chunk
                            // follows them directly.
                            message.Points.WriteTo(rawBytes);
                            // Rewinds so that decoding starts with any carried bytes and then runs
                            // into the new chunk.
                            rawBytes.Seek(0, SeekOrigin.Begin);
                            
                            // Count is taken as the number of whole records to decode from carried
                            // plus new bytes. For example, 6 carried bytes and 42 new bytes make
                            // 48 bytes, which is 3 records.
                            for (var j = 0; j < message.Count; j++)
                            {
                                var x = reader.ReadSingle();
                                var y = reader.ReadSingle();
                                var z = reader.ReadSingle();
                                var argb = reader.ReadInt32();
                                var c = Color.FromArgb(argb);
                                // For a millimetre model, MetersPerUnit is 0.001, so x = 1.5 m
                                // becomes 1500 model units.
                                pc.Add(new Point3d(x / convert, y / convert, z / convert), c);
                            }
                            // Bytes left after the decoded records are the start of a record that
                            // continues in the next message.
                            var countLeftover = rawBytes.Length - rawBytes.Position;
                            if (countLeftover > 0)
                            {
                                rawBytes.Read(leftovers, 0, (int)countLeftover);
                                rawBytes.Seek(0, SeekOrigin.Begin);
                                rawBytes.SetLength(0);
                                // After this write the position sits at the end of the carried
                                // bytes, which is where the next WriteTo appends.
                                rawBytes.Write(leftovers, 0, (int)countLeftover);
                            }
                            else
                            {
                                rawBytes.Seek(0, SeekOrigin.Begin);
                                rawBytes.SetLength(0);
                            }
                        }
                    }
                    // The transform is applied once, after all points are in the cloud, using the
                    // last matrix received.
                    pc.Transform(transform);
                    id = doc.Objects.Add(pc);
                    // Looking up or creating the layer and editing the object's attributes are
                    // handed to the UI thread. The object is added to the document before this
                    // step.
                    RhinoApp.InvokeOnUiThread(() =>
                    {
                        var cloudLayerIndex = GetOrCreateLayer(doc, "Ixmevo Point Clouds", Color.LightSkyBlue);
                        if (cloudLayerIndex.HasValue)
                        {
                            var rh = doc.Objects.FindId(id);
                            rh.Attributes.LayerIndex = cloudLayerIndex.Value;
                            rh.CommitChanges();
                        }
                    });
                    RhinoApp.WriteLine($"Finished Receiving {lastPointCloudIndex} of {totalPointClouds}");
                    return new PointCloudResponse { Success = true, Message = "All good", Id = id.ToString() };
                }

            }
            catch (Exception ex)
            {
                // Any failure, including a broken stream or short point data, disposes the cloud
                // and reports the exception message.
                pc?.Dispose();
                return new PointCloudResponse { Success = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// Reads the same packed point records as SendPointCloud, together with boundary and edge
        /// data and fit settings. It builds one polyline per edge section and fits a Brep patch
        /// through the cloud and polylines. It returns the patch's id, or failure when fitting
        /// returns null or anything throws.
        /// </summary>
        public override async Task<PointCloudResponse> FitPointsToSurface(IAsyncStreamReader<FitSurfaceMessage> requestStream, ServerCallContext context)
        {
            PointCloud pc = null;
            try
            {
                RhinoApp.WriteLine("Ixmevo3D: Received points and boundary to fit a surface to");
                pc = new PointCloud();
                var doc = RhinoDoc.ActiveDoc;
                // Incoming metre values are divided by this value to get model units, for the
                // points here and for the tolerance further down.
                var metersPerUnit = RhinoMath.MetersPerUnit(doc.ModelUnitSystem);
                var transform = Transform.Identity;
                using (var rawBytes = new MemoryStream(4096))
                {

                    var leftovers = new byte[pointByteSize];
                    var reader = new BinaryReader(rawBytes);
                    // Holds positions in the point cloud, in arrival order, that trace the
                    // boundary. Edge sections select runs of entries from this list.
                    var borderIndices = new System.Collections.Generic.List<int>();
                    var edgeSections = new System.Collections.Generic.List<EdgeSection>();
                    // Null means a setting was never sent; each null setting falls back to a fixed
                    // default at the CreatePatch call.
                    int? uSpans = null;
                    int? vSpans = null;
                    bool? trim = null;
                    bool? tangency = null;
                    double? pointSpacing = null;
                    double? surfacePull = null;
                    // Order is left, bottom, right, top. The entries stay false unless a
                    // Parameters message carries FixEdges.
                    bool[] fixEdges = new bool[4];
                    double? flexibility = null;
                    double? tolerance = null;
                    while (await requestStream.MoveNext())
                    {
                        
                        var message = requestStream.Current;
                        
                        // Uses the same decode-and-carry scheme as SendPointCloud, so a record may
                        // be split across two messages.
                        if (message.Points != null)
                        {

                            message.Points.WriteTo(rawBytes);
                            rawBytes.Seek(0, SeekOrigin.Begin);

                            for (var j = 0; j < message.Count; j++)
                            {
                                var x = reader.ReadSingle();
                                var y = reader.ReadSingle();
                                var z = reader.ReadSingle();
                                var argb = reader.ReadInt32();
                                var c = Color.FromArgb(argb);
                                pc.Add(new Point3d(x / metersPerUnit, y / metersPerUnit, z / metersPerUnit), c);
                            }
                            var countLeftover = rawBytes.Length - rawBytes.Position;
                            if (countLeftover > 0)
                            {
                                rawBytes.Read(leftovers, 0, (int)countLeftover);
                                rawBytes.Seek(0, SeekOrigin.Begin);
                                rawBytes.SetLength(0);
                                rawBytes.Write(leftovers, 0, (int)countLeftover);
                            }
                            else
                            {
                                rawBytes.Seek(0, SeekOrigin.Begin);
                                rawBytes.SetLength(0);
                            }
                        }
                        // Border indices and edge sections accumulate over all messages. Edge
                        // section positions refer to the combined list.
                        if (message.BorderIndices != null)
                        {
                            borderIndices.AddRange(message.BorderIndices);
                        }
                        if (message.EdgeSections != null)
                        {
                            edgeSections.AddRange(message.EdgeSections);
                        }
                        if (message.Parameters != null)
                        {
                            // Spans are copied whenever Parameters is present, without a presence
                            // check. The other settings change only when their Has flag is set,
                            // and a later Parameters message overrides an earlier one.
                            uSpans = message.Parameters.USpans;
                            vSpans = message.Parameters.VSpans;
                            if (message.Parameters.HasTrim)
                            {
                                trim = message.Parameters.Trim;
                            }
                            if (message.Parameters.HasTangency)
                            {
                                tangency = message.Parameters.Tangency;
                            }
                            if (message.Parameters.HasPointSpacing)
                            {
                                pointSpacing = message.Parameters.PointSpacing;
                            }
                            if (message.Parameters.HasSurfacePull)
                            {
                                surfacePull = message.Parameters.SurfacePull;
                            }
                            if (message.Parameters.FixEdges != null)
                            {
                                fixEdges[0] = message.Parameters.FixEdges.Left;
                                fixEdges[1] = message.Parameters.FixEdges.Bottom;
                                fixEdges[2] = message.Parameters.FixEdges.Right;
                                fixEdges[3] = message.Parameters.FixEdges.Top;
                            }
                            if (message.Parameters.HasFlexibility)
                            {
                                flexibility = message.Parameters.Flexibility;
                            }
                            if (message.Parameters.HasTolerance)
                            {
                                tolerance = message.Parameters.Tolerance;
                            }
                        }
                    }
                    // transform is never reassigned in this method, so the cloud keeps its
                    // received coordinates.
                    if (transform != Transform.Identity)
                    {
                        pc.Transform(transform);
                    }
                    // The point cloud goes first, followed by one polyline per edge section. All
                    // of them are passed to CreatePatch as the geometry to fit.
                    var geometries = new System.Collections.Generic.List<GeometryBase>(1 + edgeSections.Count)
                    {
                        pc
                    };
                    var polylineIds = new System.Collections.Generic.List<(EdgeSection, Guid)>();
                    foreach (var edgeSection in edgeSections)
                    {
                        // GetIndices wraps positions modulo borderIndices.Count. If the list is
                        // empty and a section has a length, the modulo throws and the call reports
                        // failure.
                        var indices = GetIndices(edgeSection, borderIndices.Count).ToList();
                        // Each position is looked up in borderIndices, and that value indexes the
                        // cloud. An out-of-range value throws into the catch.
                        var points = indices.Select(bi => pc.PointAt(borderIndices[bi])).ToList();
                        var polyline = new PolylineCurve(points);
                        // The polylines are added to the document at once. Their names and layers
                        // are set later on the UI thread, using the ids kept in polylineIds.
                        var polylineId = doc.Objects.Add(polyline);
                        polylineIds.Add((edgeSection, polylineId));
                        geometries.Add(polyline);
                    }
                    // The tolerance arrives in metres and is converted to model units.
                    var localTolerance = (tolerance ?? 0.003048) / metersPerUnit;
                    // Defaults for unsent settings are 8 by 8 spans, trim and tangency on, and 1.0
                    // for point spacing, flexibility and surface pull. In a millimetre model, the
                    // default tolerance of 0.003048 divided by 0.001 gives 3.048.
                    var patch = Brep.CreatePatch(
                        geometries,
                        surface: null,
                        uSpans: uSpans ?? 8,
                        vSpans: vSpans ?? 8,
                        trim: trim ?? true,
                        tangency: tangency ?? true,
                        pointSpacing: pointSpacing ?? 1.0,
                        flexibility: flexibility ?? 1.0,
                        surfacePull: surfacePull ?? 1.0,
                        fixEdges: fixEdges,
                        tolerance: localTolerance);
                    
                    // On a null patch the polylines already added stay in the document, the cloud
                    // is disposed, and failure is returned.
                    if (patch == null)
                    {
                        RhinoApp.WriteLine("Could not create surface; try adjusting the tolerenace");
                        pc.Dispose();
                        return new PointCloudResponse { Success = false, Message = "Could not create surface"};
                    }
                    // Shrinks each face's underlying surface to fit closely around its trimmed
                    // edges before the Brep is added.
                    foreach (var face in patch.Faces)
                    {
                        face.ShrinkSurfaceToEdge();
                    }
                    var patchId = doc.Objects.Add(patch);
                    // The point cloud is added to the document only inside this callback, after
                    // the patch. Layer assignment for the cloud, polylines and surface also
                    // happens here.
                    RhinoApp.InvokeOnUiThread(() =>
                    {
                        //Setup Layers for all geometries added
                        var cloudLayerIndex = GetOrCreateLayer(doc, "Ixmevo Point Clouds", Color.LightSkyBlue);
                        var boundaryLayerIndex = GetOrCreateLayer(doc, "Polylines", Color.Cyan);
                        var constructedSurfaceLayerIndex = GetOrCreateLayer(doc, "Constructed Surfaces", Color.ForestGreen);
                        if (!boundaryLayerIndex.HasValue)
                        {
                            RhinoApp.WriteLine("Could not create layer for boundary lines, proceeding without layer.");
                        }
                        // Objects whose layer could not be found or created stay on the document's
                        // current layer, and no error is raised.
                        var pcId = doc.Objects.Add(pc);
                        if (cloudLayerIndex.HasValue)
                        {
                            var rh = doc.Objects.FindId(pcId);
                            rh.Attributes.LayerIndex = cloudLayerIndex.Value;
                            rh.CommitChanges();
                        }
                        foreach ((var edgeSection, var polylineId) in polylineIds)
                        {                           
                            // A polyline is named only when its layer exists. Its name records the
                            // edge section's start and end indices.
                            if (boundaryLayerIndex.HasValue)
                            {
                                var rh = doc.Objects.FindId(polylineId);
                                rh.Name = $"Polyline {edgeSection.StartIndex} to {edgeSection.EndIndex}";
                                rh.Attributes.LayerIndex = boundaryLayerIndex.Value;
                                rh.CommitChanges();
                            }
                        }
                        if (constructedSurfaceLayerIndex.HasValue)
                        {
                            var rh = doc.Objects.FindId(patchId);
                            rh.Attributes.LayerIndex = constructedSurfaceLayerIndex.Value;
                            rh.CommitChanges();
                        }
                    });
                    RhinoApp.WriteLine("Have created a surface with id " + patchId.ToString());
                    doc.Views.Redraw();
                    return new PointCloudResponse { Success = true, Message = "All good", Id = patchId.ToString() };
                }

            }
            catch (Exception ex)
            {
                pc?.Dispose();
                return new PointCloudResponse { Success = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// Yields edgeSection.Length positions starting at StartIndex and wrapping past the end of
        /// the boundary. For example, StartIndex 8, Length 4 and boundaryLength 10 yield 8, 9, 0,
        /// 1.
        /// </summary>
        private System.Collections.Generic.IEnumerable<int> GetIndices(EdgeSection edgeSection, int boundaryLength)
        {
            for (int i =0; i < edgeSection.Length; i++)
            {
                yield return (i + edgeSection.StartIndex) % boundaryLength;
            }
        }

        /// <summary>
        /// Returns the index of the layer named layerName, creating the layer with the given color
        /// if it is not found. Returns null when the name is invalid for a model component or when
        /// Add reports −1. The color applies only to a newly created layer.
        /// </summary>
        private int? GetOrCreateLayer(RhinoDoc doc, string layerName, Color color)
        {
            if (!Rhino.DocObjects.ModelComponent.IsValidComponentName(layerName))
            {
                return null;
            }
            var layer = doc.Layers.FindName(layerName);
            if (layer == null)
            {
                layer = new Rhino.DocObjects.Layer
                {
                    Name = layerName,
                    Color = color
                };
                var index = doc.Layers.Add(layer);
                if (index == -1)
                    return null;
                return index;
            }
            return layer.Index;
        }

        /// <summary>
        /// Hands the shutdown to the manager, whose method is async void. The reply is returned
        /// without waiting for the local server to stop.
        /// </summary>
        public override Task<Google.Protobuf.WellKnownTypes.Empty> IxmevoClosing(Google.Protobuf.WellKnownTypes.Empty request, Grpc.Core.ServerCallContext context)
        {
            VelraVexManager.Instance.OnIxmevoClosing();
            return Task.FromResult(new Google.Protobuf.WellKnownTypes.Empty());
        }
    }
}
