using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using GrpcIxmevo3D;
using RhinoHost;
using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

// The ports are fixed by the plug-in, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelraVex.Tests
{
    /// <summary>
    /// Ixmevo3D's end of the link: serves RhinoToIxmevo3DService on 127.0.0.1:5237.
    /// </summary>
    sealed class Peer : RhinoToIxmevo3DService.RhinoToIxmevo3DServiceBase, IDisposable
    {
        readonly Server server;
        /// <summary>
        /// Sent back as ConnectionResponse.Connected; false gives a peer that refuses.
        /// </summary>
        readonly bool answer;
        public int Connects;
        /// <summary>
        /// The port the plug-in asked to be called back on, from the last Connect.
        /// </summary>
        public int ConnectedPort;
        public int Disconnects;

        public Peer(bool answer = true)
        {
            this.answer = answer;
            server = new Server
            {
                Services = { RhinoToIxmevo3DService.BindService(this) },
                Ports = { new ServerPort("127.0.0.1", 5237, ServerCredentials.Insecure) }
            };
            // Started in the constructor so the port already answers when a test runs the connect
            // command.
            server.Start();
        }

        public override Task<ConnectionResponse> Connect(ConnectMessage request, ServerCallContext context)
        {
            Connects++;
            ConnectedPort = request.Port;
            return Task.FromResult(new ConnectionResponse { Connected = answer });
        }

        public override Task<Empty> Disconnect(Empty request, ServerCallContext context)
        {
            Disconnects++;
            return Task.FromResult(new Empty());
        }

        /// <summary>
        /// Blocks until the server has stopped so the next Peer can serve on the same fixed port.
        /// </summary>
        public void Dispose() => server.ShutdownAsync().Wait();
    }

    static class Harness
    {
        /// <summary>
        /// One folder per test process, so separate runs share no settings or toolbar files.
        /// </summary>
        public static readonly string ConfigFolder = Path.Combine(Path.GetTempPath(), "velravex-tests-" + Environment.ProcessId, "config");

        static Harness()
        {
            // Rhino's per-user folder, where the settings and the toolbar file live.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigFolder);
            Directory.CreateDirectory(ConfigFolder);
        }

        /// <summary>
        /// Maps the test output folder to the plug-in's, e.g. .../tests/VelraVex.Tests/bin/Debug/
        /// to .../VelraVex/bin/Debug/VelraVex.dll; BaseDirectory ends in a separator, so plain
        /// concatenation works.
        /// </summary>
        public static readonly string PlugInPath = AppContext.BaseDirectory.Replace(Path.Combine("tests", "VelraVex.Tests"), "VelraVex") + "VelraVex.dll";

        public static Host Load() => Host.Load(PlugInPath);

        public static string Capture(Action action)
        {
            var console = Console.Out;
            var output = new StringWriter();
            // Synchronized because server threads can write while the action runs; their output is
            // captured too.
            Console.SetOut(TextWriter.Synchronized(output));
            try
            {
                action();
            }
            finally
            {
                // Restored even when an assertion inside the action throws.
                Console.SetOut(console);
            }
            return output.ToString();
        }

        /// <summary>
        /// Loads the plug-in, connects it to a peer, runs the job against the plug-in's server and
        /// shuts the plug-in down.
        /// </summary>
        public static void Connected(Action<Ixmevo3DToRhinoService.Ixmevo3DToRhinoServiceClient, Host, Peer> job)
        {
            using (var peer = new Peer())
            {
                var host = Load();
                Assert.Equal(Rhino.Commands.Result.Success, host.Run("Ixmevo3DConnect"));
                // The plug-in's own server, the port the peer sees in Connect.
                var channel = new Channel("127.0.0.1:3051", ChannelCredentials.Insecure);
                try
                {
                    job(new Ixmevo3DToRhinoService.Ixmevo3DToRhinoServiceClient(channel), host, peer);
                }
                finally
                {
                    // Runs before the peer is disposed, so the plug-in's Disconnect can still
                    // reach it.
                    host.Shutdown();
                    channel.ShutdownAsync().Wait();
                }
            }
        }
    }
}
