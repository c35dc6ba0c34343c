// Stand-in for Ixmevo3D, the point-cloud application on the other end of the link; not Ixmevo3D.
// It serves RhinoToIxmevo3DService on 127.0.0.1:5237 and sends what the commands on standard input
// name to the plug-in's Ixmevo3DToRhinoService, at the port that Connect gave:
//   bezier FILE                 a BezierSurfaceItem in JSON
//   cloud POINTS... [META.json] text files of points, "x y z [argb]" a line in metres (white
//                               without argb), and the PointCloudMetadata in JSON
//   fit POINTS FIT.json         the points, then a FitSurfaceMessage in JSON
//   close                       IxmevoClosing, and the program ends
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using GrpcIxmevo3D;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Ixmevo3D
{
    class Program : RhinoToIxmevo3DService.RhinoToIxmevo3DServiceBase
    {
        const int Port = 5237;
        /// <summary>
        /// Not a multiple of the 16-byte point record, so that records split across messages.
        /// </summary>
        const int ChunkSize = 100;
        const int PointSize = 16;
        int rhinoPort;

        public override Task<ConnectionResponse> Connect(ConnectMessage request, ServerCallContext context)
        {
            rhinoPort = request.Port;
            Console.WriteLine($"Rhino connected, serving on port {rhinoPort}");
            return Task.FromResult(new ConnectionResponse { Connected = true });
        }

        public override Task<Empty> Disconnect(Empty request, ServerCallContext context)
        {
            Console.WriteLine("Rhino disconnected");
            return Task.FromResult(new Empty());
        }

        static async Task Main()
        {
            var program = new Program();
            var server = new Server
            {
                Services = { RhinoToIxmevo3DService.BindService(program) },
                Ports = { new ServerPort("127.0.0.1", Port, ServerCredentials.Insecure) }
            };
            server.Start();
            Console.WriteLine($"Ixmevo3D stand-in listening on 127.0.0.1:{Port}");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                try
                {
                    if (await program.Run(words))
                    {
                        break;
                    }
                }
                catch (Exception ex) when (ex is RpcException || ex is IOException || ex is InvalidProtocolBufferException || ex is FormatException || ex is InvalidOperationException)
                {
                    Console.WriteLine("Error: " + ex.Message);
                }
            }
            await server.ShutdownAsync();
        }

        /// <summary>
        /// Returns true when the program is to end.
        /// </summary>
        async Task<bool> Run(string[] words)
        {
            if (rhinoPort == 0)
            {
                throw new InvalidOperationException("Rhino has not connected");
            }
            var channel = new Channel($"127.0.0.1:{rhinoPort}", ChannelCredentials.Insecure);
            var client = new Ixmevo3DToRhinoService.Ixmevo3DToRhinoServiceClient(channel);
            try
            {
                switch (words[0])
                {
                    case "bezier" when words.Length == 2:
                        Console.WriteLine(client.AddBezierSurface(Read<BezierSurfaceItem>(words[1])));
                        return false;
                    case "cloud" when words.Skip(1).Any(w => !w.EndsWith(".json")):
                        var files = words.Skip(1).Where(w => !w.EndsWith(".json")).ToList();
                        var metadataFile = words.Skip(1).FirstOrDefault(w => w.EndsWith(".json"));
                        var metadata = metadataFile != null ? Read<PointCloudMetadata>(metadataFile) : new PointCloudMetadata
                        {
                            Name = Path.GetFileName(files[0]),
                            Position = new Vertex3(),
                            Rotation = new Quaternion { R = 1 },
                            Transform = new Matrix4x4 { M11 = 1, M22 = 1, M33 = 1, M44 = 1 }
                        };
                        metadata.PointCloudCount = files.Count;
                        using (var call = client.SendPointCloud())
                        {
                            for (var i = 0; i < files.Count; i++)
                            {
                                foreach (var (chunk, count) in Chunks(files[i]))
                                {
                                    var message = new PointCloudMessage { Points = chunk, Count = count, PointCloudIndex = i + 1 };
                                    if (metadata != null)
                                    {
                                        message.Metadata = metadata;
                                        metadata = null;
                                    }
                                    await call.RequestStream.WriteAsync(message);
                                }
                            }
                            await call.RequestStream.CompleteAsync();
                            Console.WriteLine(await call);
                        }
                        return false;
                    case "fit" when words.Length == 3:
                        var fit = Read<FitSurfaceMessage>(words[2]);
                        using (var call = client.FitPointsToSurface())
                        {
                            foreach (var (chunk, count) in Chunks(words[1]))
                            {
                                await call.RequestStream.WriteAsync(new FitSurfaceMessage { Points = chunk, Count = count });
                            }
                            await call.RequestStream.WriteAsync(fit);
                            await call.RequestStream.CompleteAsync();
                            Console.WriteLine(await call);
                        }
                        return false;
                    case "close":
                        client.IxmevoClosing(new Empty());
                        Console.WriteLine("Ixmevo3D is closing");
                        return true;
                    default:
                        Console.WriteLine("Commands: bezier FILE | cloud POINTS... [META.json] | fit POINTS FIT.json | close");
                        return false;
                }
            }
            finally
            {
                await channel.ShutdownAsync();
            }
        }

        static T Read<T>(string path) where T : IMessage, new() => JsonParser.Default.Parse<T>(File.ReadAllText(path));

        /// <summary>
        /// The file's points as records (x, y, z as float32, then ARGB as int32, little-endian), cut
        /// into chunks; each comes with the number of whole records the receiver holds after it.
        /// </summary>
        static IEnumerable<(ByteString, int)> Chunks(string path)
        {
            var bytes = new MemoryStream();
            using (var writer = new BinaryWriter(bytes))
            {
                foreach (var line in File.ReadLines(path))
                {
                    var numbers = line.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (numbers.Length == 0)
                    {
                        continue;
                    }
                    writer.Write(float.Parse(numbers[0], CultureInfo.InvariantCulture));
                    writer.Write(float.Parse(numbers[1], CultureInfo.InvariantCulture));
                    writer.Write(float.Parse(numbers[2], CultureInfo.InvariantCulture));
                    writer.Write(numbers.Length > 3 ? unchecked((int)long.Parse(numbers[3], CultureInfo.InvariantCulture)) : -1);
                }
            }
            var all = bytes.ToArray();
            var carried = 0;
            for (var start = 0; start < all.Length; start += ChunkSize)
            {
                var length = Math.Min(ChunkSize, all.Length - start);
                carried += length;
                yield return (ByteString.CopyFrom(all, start, length), carried / PointSize);
                carried %= PointSize;
            }
        }
    }
}
