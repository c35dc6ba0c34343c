/*
 * Tests that the generated protobuf messages keep field presence, unknown fields and content when
 * they round-trip through binary and JSON. Each test builds or parses a message, serializes and
 * reparses it with the generated parser, and then checks presence flags, merge results or
 * equality. The tests share no state, so they can run in any order.
 */
using Google.Protobuf;
using GrpcIxmevo3D;
using Xunit;

namespace VelraVex.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void ExplicitFalseAndZeroSurviveWhileUnsetStaysUnset()
        {
            // Both values are type defaults. The HasTrim and HasPointSpacing checks below only
            // pass if the fields track explicit presence and are written even at their defaults.
            var sent = new FitParameters { Trim = false, PointSpacing = 0.0 };

            var received = FitParameters.Parser.ParseFrom(sent.ToByteArray());

            Assert.True(received.HasTrim);
            Assert.False(received.Trim);
            Assert.True(received.HasPointSpacing);
            Assert.Equal(0.0, received.PointSpacing);
            Assert.False(received.HasTangency);
            Assert.False(received.HasSurfacePull);
            // FixEdges is a message field, so when it is unset it reads back as null rather than
            // as an empty instance.
            Assert.Null(received.FixEdges);
        }

        [Fact]
        public void MergeSetsButNeverClears()
        {
            var target = new FitParameters { USpans = 8, Trim = true, Tolerance = 0.5, FixEdges = new FixEdges { Left = true } };

            // Only fields set on the source are copied. USpans, Trim and Tolerance stay as they
            // were, VSpans is added, and the nested FixEdges is merged field by field, so Left and
            // Top both end true.
            target.MergeFrom(new FitParameters { VSpans = 4, FixEdges = new FixEdges { Top = true } });

            Assert.Equal(8, target.USpans);
            Assert.Equal(4, target.VSpans);
            Assert.True(target.Trim);
            Assert.Equal(0.5, target.Tolerance);
            Assert.True(target.FixEdges.Left);
            Assert.True(target.FixEdges.Top);

            // The check below relies on a false Left in the source not overwriting the target's
            // true Left.
            target.MergeFrom(new FitParameters { FixEdges = new FixEdges { Left = false } });
            Assert.True(target.FixEdges.Left);
        }

        [Fact]
        public void UnknownField10SurvivesParseThenWrite()
        {
            var bytes = new FitParameters { USpans = 3 }.ToByteArray();
            // Field 10 as a varint: tag (10 << 3) | 0 = 80, value 7.
            var withUnknown = new byte[bytes.Length + 2];
            bytes.CopyTo(withUnknown, 0);
            withUnknown[bytes.Length] = 80;
            withUnknown[bytes.Length + 1] = 7;

            var parsed = FitParameters.Parser.ParseFrom(withUnknown);

            Assert.Equal(3, parsed.USpans);
            // The byte-for-byte match requires the parser to keep field 10 as unknown data and
            // write it back after USpans, where it was spliced in.
            Assert.Equal(withUnknown, parsed.ToByteArray());
        }

        [Fact]
        public void EachIxmevoToRhinoMessageSurvivesJsonAndBinary()
        {
            // The JSON uses camelCase field names, and bytes fields such as points are written as
            // base64.
            var cases = new (MessageParser Parser, string Json)[]
            {
                (BezierSurfaceItem.Parser, "{\"points\":[{\"x\":1,\"y\":2,\"z\":3,\"w\":0.5}],\"patches\":[{\"cp11\":1,\"cp44\":15}]}"),
                (StatusResponse.Parser, "{\"success\":true,\"message\":\"done\"}"),
                (PointCloudMessage.Parser, "{\"metadata\":{\"name\":\"scan\"},\"points\":\"AAECAw==\",\"count\":4,\"pointCloudIndex\":2}"),
                (PointCloudMetadata.Parser, "{\"name\":\"scan\",\"position\":{\"x\":1},\"rotation\":{\"r\":1,\"k\":0.5},\"transform\":{\"m11\":1,\"m44\":2},\"pointCloudCount\":3}"),
                (PointCloudResponse.Parser, "{\"success\":true,\"message\":\"ok\",\"id\":\"abc\"}"),
                (FitSurfaceMessage.Parser, "{\"points\":\"AQI=\",\"count\":1,\"borderIndices\":[3,1,2],\"edgeSections\":[{\"startIndex\":1}],\"parameters\":{\"uSpans\":2,\"trim\":false}}"),
                (EdgeSection.Parser, "{\"startIndex\":1,\"endIndex\":5,\"length\":7}"),
            };
            foreach (var (parser, json) in cases)
            {
                var message = parser.ParseJson(json);
                var again = parser.ParseFrom(message.ToByteArray());

                Assert.Equal(message, again);
                // Comparing the formatted JSON as well as the messages confirms both
                // representations survive the binary round trip.
                Assert.Equal(JsonFormatter.Default.Format(message), JsonFormatter.Default.Format(again));
            }
        }
    }
}
