/*
 * Builds the protobuf file descriptor for the messages BezierSurfaceItem, StatusResponse,
 * PointCloudMessage, PointCloudMetadata, PointCloudResponse, FitSurfaceMessage, EdgeSection,
 * FitParameters and FixEdges, and exposes it through Descriptor. The static constructor decodes an
 * embedded base64 text into descriptor bytes. It links those bytes with the descriptors of the
 * Empty well-known type and of CommonReflection. It then binds each message to its C# class, its
 * parser and its property names. The build runs once, on first use of the class, and every later
 * read returns the same descriptor.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace GrpcIxmevo3D {

  /// <summary>Holder for reflection information generated from IxmevoToRhino.proto</summary>
  public static class IxmevoToRhinoReflection {

    #region Descriptor
    /// <summary>
    /// Reading this property is what triggers the static constructor, so the value is already
    /// assigned by the time the getter returns.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor, which the runtime runs at most once, so all readers
    /// share one FileDescriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// If base64 decoding or descriptor building throws here, callers see a
    /// TypeInitializationException, and the class stays unusable for the rest of the process.
    /// </summary>
    static IxmevoToRhinoReflection() {
      // The pieces are joined before decoding, so where the text is split has no meaning. Only the
      // joined text must stay valid base64 and agree with the class list passed below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNJeG1ldm9Ub1JoaW5vLnByb3RvEghpeG1ldm8zZBobZ29vZ2xlL3Byb3Rv",
            "YnVmL2VtcHR5LnByb3RvGgxjb21tb24ucHJvdG8iVgoRQmV6aWVyU3VyZmFj",
            "ZUl0ZW0SHwoGcG9pbnRzGAEgAygLMg8uaXhtZXZvM2QuUG9pbnQSIAoHcGF0",
            "Y2hlcxgCIAMoCzIPLml4bWV2bzNkLlBhdGNoIjIKDlN0YXR1c1Jlc3BvbnNl",
            "Eg8KB3N1Y2Nlc3MYASABKAgSDwoHbWVzc2FnZRgCIAEoCSJ9ChFQb2ludENs",
            "b3VkTWVzc2FnZRIuCghtZXRhZGF0YRgBIAEoCzIcLml4bWV2bzNkLlBvaW50",
            "Q2xvdWRNZXRhZGF0YRIOCgZwb2ludHMYAiABKAwSDQoFY291bnQYAyABKAUS",
            "GQoRcG9pbnRfY2xvdWRfaW5kZXgYBCABKAUisgEKElBvaW50Q2xvdWRNZXRh",
            "ZGF0YRIMCgRuYW1lGAEgASgJEiMKCHBvc2l0aW9uGAIgASgLMhEuaXhtZXZv",
            "M2QuVmVydGV4MxImCghyb3RhdGlvbhgDIAEoCzIULml4bWV2bzNkLlF1YXRl",
            "cm5pb24SJgoJdHJhbnNmb3JtGAQgASgLMhMuaXhtZXZvM2QuTWF0cml4NHg0",
            "EhkKEXBvaW50X2Nsb3VkX2NvdW50GAUgASgFIkIKElBvaW50Q2xvdWRSZXNw",
            "b25zZRIPCgdzdWNjZXNzGAEgASgIEg8KB21lc3NhZ2UYAiABKAkSCgoCaWQY",
            "AyABKAkipQEKEUZpdFN1cmZhY2VNZXNzYWdlEg4KBnBvaW50cxgBIAEoDBIN",
            "CgVjb3VudBgCIAEoBRIWCg5ib3JkZXJfaW5kaWNlcxgDIAMoBRIsCg1lZGdl",
            "X3NlY3Rpb25zGAQgAygLMhUuaXhtZXZvM2QuRWRnZVNlY3Rpb24SKwoKcGFy",
            "YW1ldGVycxgFIAEoCzIXLml4bWV2bzNkLkZpdFBhcmFtZXRlcnMiRQoLRWRn",
            "ZVNlY3Rpb24SEwoLc3RhcnRfaW5kZXgYASABKAUSEQoJZW5kX2luZGV4GAIg",
            "ASgFEg4KBmxlbmd0aBgDIAEoBSLYAgoNRml0UGFyYW1ldGVycxIPCgd1X3Nw",
            "YW5zGAEgASgFEg8KB3Zfc3BhbnMYAiABKAUSEQoEdHJpbRgDIAEoCEgAiAEB",
            "EhUKCHRhbmdlbmN5GAQgASgISAGIAQESGgoNcG9pbnRfc3BhY2luZxgFIAEo",
            "AUgCiAEBEhgKC2ZsZXhpYmlsaXR5GAYgASgBSAOIAQESFgoJdG9sZXJhbmNl",
            "GAcgASgBSASIAQESGQoMc3VyZmFjZV9wdWxsGAggASgBSAWIAQESJQoJZml4",
            "X2VkZ2VzGAkgASgLMhIuaXhtZXZvM2QuRml4RWRnZXMSFAoMY3VydmVfZGVn",
            "cmVlGAsgASgFQgcKBV90cmltQgsKCV90YW5nZW5jeUIQCg5fcG9pbnRfc3Bh",
            "Y2luZ0IOCgxfZmxleGliaWxpdHlCDAoKX3RvbGVyYW5jZUIPCg1fc3VyZmFj",
            "ZV9wdWxsIkQKCEZpeEVkZ2VzEgwKBGxlZnQYASABKAgSDgoGYm90dG9tGAIg",
            "ASgIEg0KBXJpZ2h0GAMgASgIEgsKA3RvcBgEIAEoCDLGAgoWSXhtZXZvM0RU",
            "b1JoaW5vU2VydmljZRI/Cg1JeG1ldm9DbG9zaW5nEhYuZ29vZ2xlLnByb3Rv",
            "YnVmLkVtcHR5GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5EkkKEEFkZEJlemll",
            "clN1cmZhY2USGy5peG1ldm8zZC5CZXppZXJTdXJmYWNlSXRlbRoYLml4bWV2",
            "bzNkLlN0YXR1c1Jlc3BvbnNlEk0KDlNlbmRQb2ludENsb3VkEhsuaXhtZXZv",
            "M2QuUG9pbnRDbG91ZE1lc3NhZ2UaHC5peG1ldm8zZC5Qb2ludENsb3VkUmVz",
            "cG9uc2UoARJRChJGaXRQb2ludHNUb1N1cmZhY2USGy5peG1ldm8zZC5GaXRT",
            "dXJmYWNlTWVzc2FnZRocLml4bWV2bzNkLlBvaW50Q2xvdWRSZXNwb25zZSgB",
            "Qg+qAgxHcnBjSXhtZXZvM0RiBnByb3RvMw=="));
      // Evaluating the dependency array first makes the Empty and CommonReflection descriptors
      // initialise before this file is linked against them. The type-info list is matched by
      // position to the messages in the encoded file. Each entry gives the class, its static
      // Parser and its property names in field order, so reordering entries or names without
      // changing the bytes would bind fields to the wrong properties. Only FitParameters passes a
      // second name array, which lists its oneof groups: Trim, Tangency, PointSpacing,
      // Flexibility, Tolerance and SurfacePull.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::GrpcIxmevo3D.CommonReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcIxmevo3D.BezierSurfaceItem), global::GrpcIxmevo3D.BezierSurfaceItem.Parser, new[]{ "Points", "Patches" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcIxmevo3D.StatusResponse), global::GrpcIxmevo3D.StatusResponse.Parser, new[]{ "Success", "Message" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcIxmevo3D.PointCloudMessage), global::GrpcIxmevo3D.PointCloudMessage.Parser, new[]{ "Metadata", "Points", "Count", "PointCloudIndex" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcIxmevo3D.PointCloudMetadata), global::GrpcIxmevo3D.PointCloudMetadata.Parser, new[]{ "Name", "Position", "Rotation", "Transform", "PointCloudCount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcIxmevo3D.PointCloudResponse), global::GrpcIxmevo3D.PointCloudResponse.Parser, new[]{ "Success", "Message", "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcIxmevo3D.FitSurfaceMessage), global::GrpcIxmevo3D.FitSurfaceMessage.Parser, new[]{ "Points", "Count", "BorderIndices", "EdgeSections", "Parameters" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcIxmevo3D.EdgeSection), global::GrpcIxmevo3D.EdgeSection.Parser, new[]{ "StartIndex", "EndIndex", "Length" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcIxmevo3D.FitParameters), global::GrpcIxmevo3D.FitParameters.Parser, new[]{ "USpans", "VSpans", "Trim", "Tangency", "PointSpacing", "Flexibility", "Tolerance", "SurfacePull", "FixEdges", "CurveDegree" }, new[]{ "Trim", "Tangency", "PointSpacing", "Flexibility", "Tolerance", "SurfacePull" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcIxmevo3D.FixEdges), global::GrpcIxmevo3D.FixEdges.Parser, new[]{ "Left", "Bottom", "Right", "Top" }, null, null, null, null)
          }));
    }
    #endregion
  }
}
#endregion Designer generated code
