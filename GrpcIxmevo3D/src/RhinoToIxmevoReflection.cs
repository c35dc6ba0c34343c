/*
 * Builds the protobuf file descriptor for RhinoToIxmevo.proto once, in the static constructor, and
 * exposes it through Descriptor. The constructor decodes an embedded Base64 descriptor and links
 * it to the descriptors it depends on, the Empty well-known type and CommonReflection. It then
 * ties four message types to their CLR classes, parsers and property names.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GrpcIxmevo3D {

  /// <summary>Holder for reflection information generated from RhinoToIxmevo.proto</summary>
  public static class RhinoToIxmevoReflection {

    #region Descriptor
    /// <summary>
    /// Reading this property runs the static constructor first, so callers never see the field
    /// before it is assigned.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set once by the static constructor and not reassigned anywhere in this class.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static RhinoToIxmevoReflection() {
      // The string pieces are joined and then Base64-decoded into the serialized descriptor bytes,
      // which FromGeneratedCode parses below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNSaGlub1RvS29oZXJhLnByb3RvEghrb2hlcmEzZBobZ29vZ2xlL3Byb3Rv",
            "YnVmL2VtcHR5LnByb3RvGgxjb21tb24ucHJvdG8iHgoOQ29ubmVjdE1lc3Nh",
            "Z2USDAoEUG9ydBgBIAEoBSInChJDb25uZWN0aW9uUmVzcG9uc2USEQoJQ29u",
            "bmVjdGVkGAEgASgIImoKElRyaW1TdXJmYWNlUmVxdWVzdBIhCgZwb2ludHMY",
            "ASADKAsyES5rb2hlcmEzZC5WZXJ0ZXg0EiMKBXBhdGNoGAIgASgLMhQua29o",
            "ZXJhM2QuTnVyYnNQYXRjaBIMCgRuYW1lGAMgASgJIl0KE1RyaW1TdXJmYWNl",
            "UmVzcG9uc2USIQoGcG9pbnRzGAEgAygLMhEua29oZXJhM2QuVmVydGV4NBIj",
            "CgVwYXRjaBgCIAEoCzIULmtvaGVyYTNkLk51cmJzUGF0Y2gy6gEKFlJoaW5v",
            "VG9Lb2hlcmEzRFNlcnZpY2USTwoQVHJpbU51cmJzU3VyZmFjZRIcLmtvaGVy",
            "YTNkLlRyaW1TdXJmYWNlUmVxdWVzdBodLmtvaGVyYTNkLlRyaW1TdXJmYWNl",
            "UmVzcG9uc2USQQoHQ29ubmVjdBIYLmtvaGVyYTNkLkNvbm5lY3RNZXNzYWdl",
            "Ghwua29oZXJhM2QuQ29ubmVjdGlvblJlc3BvbnNlEjwKCkRpc2Nvbm5lY3QS",
            "Fi5nb29nbGUucHJvdG9idWYuRW1wdHkaFi5nb29nbGUucHJvdG9idWYuRW1w",
            "dHlCD6oCDEdycGNLb2hlcmEzRGIGcHJvdG8z"));
      // The type entries are matched by position to the messages in the descriptor. Each name
      // array lists one generated property per field in field order, so TrimSurfaceRequest gets
      // Points, Patch and Name.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::GrpcIxmevo3D.CommonReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcIxmevo3D.ConnectMessage), global::GrpcIxmevo3D.ConnectMessage.Parser, new[]{ "Port" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcIxmevo3D.ConnectionResponse), global::GrpcIxmevo3D.ConnectionResponse.Parser, new[]{ "Connected" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcIxmevo3D.TrimSurfaceRequest), global::GrpcIxmevo3D.TrimSurfaceRequest.Parser, new[]{ "Points", "Patch", "Name" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GrpcIxmevo3D.TrimSurfaceResponse), global::GrpcIxmevo3D.TrimSurfaceResponse.Parser, new[]{ "Points", "Patch" }, null, null, null, null)
          }));
    }
    #endregion
  }
}
#endregion Designer generated code
