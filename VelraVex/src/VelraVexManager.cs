/*
 * Owns the link between Rhino and Ixmevo3D. It hosts a local gRPC server that serves
 * Ixmevo3DToRhinoImpl on one port and opens a client channel to Ixmevo3D on another. StartBridge
 * starts the server first and then asks Ixmevo3D to connect back, keeping the server only if
 * Ixmevo3D confirms. CloseBridge tells Ixmevo3D to disconnect before stopping the server, while
 * OnIxmevoClosing only stops the server.
 */
using Grpc.Core;
using GrpcIxmevo3D;
using Rhino;
using System;

namespace VelraVex
{
    class VelraVexManager
    {
        #region Singleton members

        static VelraVexManager instance;
        /// <summary>
        /// Created on first access and shared by the plug-in and the RPC handlers.
        /// </summary>
        public static VelraVexManager Instance => instance ?? (instance = new VelraVexManager());
        #endregion

        const int Ixmevo3DPort = 5237;
        const int RhinoPort = 3051;
        Channel channel;
        RhinoToIxmevo3DService.RhinoToIxmevo3DServiceClient client;
        Server server = null;

        #region Lifetime

        VelraVexManager() { }

        #endregion


        public RhinoToIxmevo3DService.RhinoToIxmevo3DServiceClient Client => client;
        public bool StartBridge()
        {
            // A non-null server marks an established bridge, so repeat calls return true without
            // reconnecting.
            if (server == null)
            {

                Server newServer = null;
                try
                {
                    RhinoApp.WriteLine("Attempting to connect to Ixmevo3D");
                    newServer = new Server
                    {
                        Services =  {
                            Ixmevo3DToRhinoService.BindService(new Ixmevo3DToRhinoImpl())
                        },
                        Ports = {
                            new ServerPort("localhost", RhinoPort, ServerCredentials.Insecure)
                        }
                    };
                    // The server is started before Connect so that it is already listening when
                    // Ixmevo3D, told RhinoPort, calls back.
                    newServer.Start();
                    // Any earlier channel is shut down without waiting before it is replaced.
                    channel?.ShutdownAsync();
                    channel = new Channel($"127.0.0.1:{Ixmevo3DPort}", ChannelCredentials.Insecure);
                    client = new RhinoToIxmevo3DService.RhinoToIxmevo3DServiceClient(channel);
                    var result = client.Connect(new ConnectMessage { Port = RhinoPort });
                    // A null reply or Connected = false counts as refusal: the new server is
                    // stopped and server stays null.
                    if (result?.Connected ?? false )
                    {
                        RhinoApp.WriteLine("Connected to Ixmevo3D");
                        server = newServer;
                    }
                    else
                    {
                        RhinoApp.WriteLine("Could not connect to Ixmevo3D, check that it has Rhino connection enabled");
                        newServer.ShutdownAsync();
                        return false;
                    }
                }
                catch (RpcException)
                {
                    RhinoApp.WriteLine("Could not connect to Ixmevo3D, check that it has Rhino connection enabled");
                    newServer?.ShutdownAsync();
                    server = null;
                    return false;
                }
                catch (Exception)
                {
                    RhinoApp.WriteLine("Could not connect to Ixmevo3D, check that it has Rhino connection enabled");
                    newServer?.ShutdownAsync();
                    server = null;
                    return false;
                }
            }
            return true;
        }

        internal void CloseBridge()
        {
            if (client != null)
            {
                try
                {
                    RhinoApp.WriteLine("Disconnected from Ixmevo3D");
                    // The fields are cleared before the remote calls, so an exception cannot leave
                    // the manager marked as connected.
                    var clientRef = client;
                    var serverRef = server;
                    client = null;
                    server = null;
                    // An RpcException here, such as the other side already being gone, is
                    // swallowed once the local server has been shut down.
                    try
                    {
                        clientRef.Disconnect(new Google.Protobuf.WellKnownTypes.Empty());
                    }
                    finally
                    {
                        // The finally block makes sure the local server is shut down and waited
                        // for, even when Disconnect throws.
                        serverRef?.ShutdownAsync().Wait();
                    }
                }
                catch (RpcException) { }
            }
        }

        /// <summary>
        /// Called from the IxmevoClosing RPC. It stops the local server without sending Disconnect.
        /// When client is already null it does nothing.
        /// </summary>
        internal async void OnIxmevoClosing()
        {
            if (client != null)
            {
                RhinoApp.WriteLine("Disconnected from Ixmevo3D");
                var serverRef = server;
                client = null;
                server = null;
                await serverRef.ShutdownAsync();
            }
        }
    }
}
