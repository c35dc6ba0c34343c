#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace GrpcIxmevo3D {
  /// <summary>
  /// Define the services
  /// </summary>
  public static class Ixmevo3DToRhinoService
  {
    static readonly string __ServiceName = "ixmevo3d.Ixmevo3DToRhinoService";

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      #if !GRPC_DISABLE_PROTOBUF_BUFFER_SERIALIZATION
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      #endif
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      #if !GRPC_DISABLE_PROTOBUF_BUFFER_SERIALIZATION
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      #endif
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::GrpcIxmevo3D.BezierSurfaceItem> __Marshaller_ixmevo3d_BezierSurfaceItem = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcIxmevo3D.BezierSurfaceItem.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::GrpcIxmevo3D.StatusResponse> __Marshaller_ixmevo3d_StatusResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcIxmevo3D.StatusResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::GrpcIxmevo3D.PointCloudMessage> __Marshaller_ixmevo3d_PointCloudMessage = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcIxmevo3D.PointCloudMessage.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::GrpcIxmevo3D.PointCloudResponse> __Marshaller_ixmevo3d_PointCloudResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcIxmevo3D.PointCloudResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::GrpcIxmevo3D.FitSurfaceMessage> __Marshaller_ixmevo3d_FitSurfaceMessage = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::GrpcIxmevo3D.FitSurfaceMessage.Parser));

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_IxmevoClosing = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "IxmevoClosing",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::GrpcIxmevo3D.BezierSurfaceItem, global::GrpcIxmevo3D.StatusResponse> __Method_AddBezierSurface = new grpc::Method<global::GrpcIxmevo3D.BezierSurfaceItem, global::GrpcIxmevo3D.StatusResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "AddBezierSurface",
        __Marshaller_ixmevo3d_BezierSurfaceItem,
        __Marshaller_ixmevo3d_StatusResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::GrpcIxmevo3D.PointCloudMessage, global::GrpcIxmevo3D.PointCloudResponse> __Method_SendPointCloud = new grpc::Method<global::GrpcIxmevo3D.PointCloudMessage, global::GrpcIxmevo3D.PointCloudResponse>(
        grpc::MethodType.ClientStreaming,
        __ServiceName,
        "SendPointCloud",
        __Marshaller_ixmevo3d_PointCloudMessage,
        __Marshaller_ixmevo3d_PointCloudResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::GrpcIxmevo3D.FitSurfaceMessage, global::GrpcIxmevo3D.PointCloudResponse> __Method_FitPointsToSurface = new grpc::Method<global::GrpcIxmevo3D.FitSurfaceMessage, global::GrpcIxmevo3D.PointCloudResponse>(
        grpc::MethodType.ClientStreaming,
        __ServiceName,
        "FitPointsToSurface",
        __Marshaller_ixmevo3d_FitSurfaceMessage,
        __Marshaller_ixmevo3d_PointCloudResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::GrpcIxmevo3D.IxmevoToRhinoReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of Ixmevo3DToRhinoService</summary>
    [grpc::BindServiceMethod(typeof(Ixmevo3DToRhinoService), "BindService")]
    public abstract class Ixmevo3DToRhinoServiceBase
    {
      /// <summary>
      /// Ixmevo server request
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> IxmevoClosing(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Triangular grid
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::GrpcIxmevo3D.StatusResponse> AddBezierSurface(global::GrpcIxmevo3D.BezierSurfaceItem request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Pointcloud Streaming
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::GrpcIxmevo3D.PointCloudResponse> SendPointCloud(grpc::IAsyncStreamReader<global::GrpcIxmevo3D.PointCloudMessage> requestStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Fit a NurbsSurface
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::GrpcIxmevo3D.PointCloudResponse> FitPointsToSurface(grpc::IAsyncStreamReader<global::GrpcIxmevo3D.FitSurfaceMessage> requestStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for Ixmevo3DToRhinoService</summary>
    public class Ixmevo3DToRhinoServiceClient : grpc::ClientBase<Ixmevo3DToRhinoServiceClient>
    {
      /// <summary>Creates a new client for Ixmevo3DToRhinoService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public Ixmevo3DToRhinoServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for Ixmevo3DToRhinoService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public Ixmevo3DToRhinoServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected Ixmevo3DToRhinoServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected Ixmevo3DToRhinoServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Ixmevo server request
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty IxmevoClosing(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IxmevoClosing(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Ixmevo server request
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty IxmevoClosing(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_IxmevoClosing, null, options, request);
      }
      /// <summary>
      /// Ixmevo server request
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> IxmevoClosingAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IxmevoClosingAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Ixmevo server request
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> IxmevoClosingAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_IxmevoClosing, null, options, request);
      }
      /// <summary>
      /// Triangular grid
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::GrpcIxmevo3D.StatusResponse AddBezierSurface(global::GrpcIxmevo3D.BezierSurfaceItem request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AddBezierSurface(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Triangular grid
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::GrpcIxmevo3D.StatusResponse AddBezierSurface(global::GrpcIxmevo3D.BezierSurfaceItem request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_AddBezierSurface, null, options, request);
      }
      /// <summary>
      /// Triangular grid
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::GrpcIxmevo3D.StatusResponse> AddBezierSurfaceAsync(global::GrpcIxmevo3D.BezierSurfaceItem request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AddBezierSurfaceAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Triangular grid
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::GrpcIxmevo3D.StatusResponse> AddBezierSurfaceAsync(global::GrpcIxmevo3D.BezierSurfaceItem request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_AddBezierSurface, null, options, request);
      }
      /// <summary>
      /// Pointcloud Streaming
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncClientStreamingCall<global::GrpcIxmevo3D.PointCloudMessage, global::GrpcIxmevo3D.PointCloudResponse> SendPointCloud(grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SendPointCloud(new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Pointcloud Streaming
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncClientStreamingCall<global::GrpcIxmevo3D.PointCloudMessage, global::GrpcIxmevo3D.PointCloudResponse> SendPointCloud(grpc::CallOptions options)
      {
        return CallInvoker.AsyncClientStreamingCall(__Method_SendPointCloud, null, options);
      }
      /// <summary>
      /// Fit a NurbsSurface
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncClientStreamingCall<global::GrpcIxmevo3D.FitSurfaceMessage, global::GrpcIxmevo3D.PointCloudResponse> FitPointsToSurface(grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return FitPointsToSurface(new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Fit a NurbsSurface
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncClientStreamingCall<global::GrpcIxmevo3D.FitSurfaceMessage, global::GrpcIxmevo3D.PointCloudResponse> FitPointsToSurface(grpc::CallOptions options)
      {
        return CallInvoker.AsyncClientStreamingCall(__Method_FitPointsToSurface, null, options);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected override Ixmevo3DToRhinoServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new Ixmevo3DToRhinoServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(Ixmevo3DToRhinoServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_IxmevoClosing, serviceImpl.IxmevoClosing)
          .AddMethod(__Method_AddBezierSurface, serviceImpl.AddBezierSurface)
          .AddMethod(__Method_SendPointCloud, serviceImpl.SendPointCloud)
          .AddMethod(__Method_FitPointsToSurface, serviceImpl.FitPointsToSurface).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, Ixmevo3DToRhinoServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_IxmevoClosing, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.IxmevoClosing));
      serviceBinder.AddMethod(__Method_AddBezierSurface, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::GrpcIxmevo3D.BezierSurfaceItem, global::GrpcIxmevo3D.StatusResponse>(serviceImpl.AddBezierSurface));
      serviceBinder.AddMethod(__Method_SendPointCloud, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::GrpcIxmevo3D.PointCloudMessage, global::GrpcIxmevo3D.PointCloudResponse>(serviceImpl.SendPointCloud));
      serviceBinder.AddMethod(__Method_FitPointsToSurface, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::GrpcIxmevo3D.FitSurfaceMessage, global::GrpcIxmevo3D.PointCloudResponse>(serviceImpl.FitPointsToSurface));
    }

  }
}
#endregion
