using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using GrpcIxmevo3D;
using Rhino.Commands;
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace VelraVex.Tests
{
    public class PlugInTests
    {
        [Fact]
        public void LoadPrintsFileVersionAndClearsToolbarOnlyWhenStoredVersionDiffers()
        {
            var settings = Path.Combine(Harness.ConfigFolder, "RhinoStandIn", "VelraVex.settings");
            var toolbar = Harness.ConfigFolder + @"\McNeel\Rhinoceros\7.0\UI\Plug-ins\VelraVex.rui";
            Directory.CreateDirectory(Path.GetDirectoryName(settings));
            File.WriteAllText(settings, "PlugInVersion=0.9\n");
            File.WriteAllText(toolbar, "old toolbar");

            var output = Harness.Capture(() => Assert.NotNull(Harness.Load()));

            var fileVersion = FileVersionInfo.GetVersionInfo(Harness.PlugInPath).FileVersion;
            Assert.Contains("VelraVexRhinoPlugIn loading, version: " + fileVersion, output);
            Assert.False(File.Exists(toolbar));
            Assert.Contains("PlugInVersion=1.0.0.0", File.ReadAllText(settings));

            File.WriteAllText(toolbar, "current toolbar");
            // Now the stored version matches, so this load must leave the toolbar alone; the file
            // is deleted afterwards so later loads start clean.
            Harness.Load();
            Assert.True(File.Exists(toolbar));
            File.Delete(toolbar);
        }

        [Fact]
        public void ConnectFailsWithoutAPeerThatAnswersConnected()
        {
            var host = Harness.Load();
            try
            {
                // No peer serves on 5237 yet, so the connect command fails.
                var output = Harness.Capture(() => Assert.Equal(Result.Failure, host.Run("Ixmevo3DConnect")));
                Assert.Contains("Could not connect to Ixmevo3D, check that it has Rhino connection enabled", output);

                using (var peer = new Peer(answer: false))
                {
                    // This peer answers Connected = false: the call reaches it once and the
                    // command still fails.
                    output = Harness.Capture(() => Assert.Equal(Result.Failure, host.Run("Ixmevo3DConnect")));
                    Assert.Equal(1, peer.Connects);
                    Assert.Contains("Could not connect to Ixmevo3D", output);
                }
            }
            finally
            {
                host.Shutdown();
            }
        }

        [Fact]
        public void ConnectKeepsTheServerAndASecondRunSucceedsAtOnce()
        {
            string output = null;
            Harness.Connected((client, host, peer) =>
            {
                // The plug-in tells the peer to call back on 3051, the port the harness's channel
                // uses.
                Assert.Equal(3051, peer.ConnectedPort);
                output = Harness.Capture(() => Assert.Equal(Result.Success, host.Run("Ixmevo3DConnect")));
                // Still one Connect: the second run keeps the running server without asking the
                // peer again, and prints no "Attempting" line.
                Assert.Equal(1, peer.Connects);
                Assert.True(client.AddBezierSurface(new BezierSurfaceItem()).Success);
            });
            Assert.DoesNotContain("Attempting", output);
        }

        [Fact]
        public void ShutdownSendsDisconnectAndStopsTheServer()
        {
            Peer connected = null;
            Harness.Connected((client, host, peer) => connected = peer);

            // Connected has returned, so host.Shutdown ran while the peer was still up and
            // received one Disconnect.
            Assert.Equal(1, connected.Disconnects);
            var stopped = new Ixmevo3DToRhinoService.Ixmevo3DToRhinoServiceClient(new Channel("127.0.0.1:3051", ChannelCredentials.Insecure));
            // Once shut down, the plug-in's server must refuse within 2 s.
            Assert.Throws<RpcException>(() => stopped.IxmevoClosing(new Empty(), deadline: DateTime.UtcNow.AddSeconds(2)));

            // Ixmevo3D has gone without a word, so Disconnect fails.
            var host = Harness.Load();
            using (new Peer())
            {
                Assert.Equal(Result.Success, host.Run("Ixmevo3DConnect"));
            }
            // With the peer already gone, shutdown must still stop the server.
            host.Shutdown();
            stopped = new Ixmevo3DToRhinoService.Ixmevo3DToRhinoServiceClient(new Channel("127.0.0.1:3051", ChannelCredentials.Insecure));
            Assert.Throws<RpcException>(() => stopped.IxmevoClosing(new Empty(), deadline: DateTime.UtcNow.AddSeconds(2)));
        }
    }
}
