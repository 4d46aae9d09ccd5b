/*
 * Tests the bytes exchanged between client and host. CommandSerializer turns each message kind
 * into a protobuf envelope and back, refusing kinds it cannot map; MessageEncoder wraps each
 * payload in a length-prefixed frame and reassembles payloads from reads that split or join
 * frames. Frame writes a raw 4-byte length in the machine's byte order, via BitConverter, before a
 * body, so the length can be made to disagree with the body to test refused lengths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Akka.IO;
using Google.Protobuf;
using ByteString = Akka.IO.ByteString;
using Petabridge.Cmd;
using Petabridge.Cmd.Common;
using Petabridge.Cmd.Serialization;
using Xunit;
using Msg = Petabridge.Cmd.Common.Serialization.Msg;

namespace Cmd.Tests
{
    public class WireFormatTests
    {
        private readonly CommandSerializer _serializer = new CommandSerializer();

        /// <summary>
        /// Serializes, deserializes and checks that the result is assignable to T, which then lets
        /// each test inspect the typed result.
        /// </summary>
        private T RoundTrip<T>(object message) => Assert.IsAssignableFrom<T>(_serializer.Deserialize(_serializer.Serialize(message)));

        [Fact]
        public void A_command_crosses_the_wire_in_a_frame()
        {
            // WithSessionId turns a Command into an InvokeCommand; the round trip must keep that
            // subtype.
            var command = new Command("demo", "echo", new[] { Tuple.Create("-m", "hi") }).WithSessionId(5);
            var encoder = new MessageEncoder();
            var frame = encoder.Encode(_serializer.Serialize(command));

            // A separate MessageEncoder decodes the frame, so decoding needs no state from the
            // encoding side.
            var bytes = Assert.Single(new MessageEncoder().Decode(frame));
            var decoded = Assert.IsType<InvokeCommand>(_serializer.Deserialize(bytes));
            Assert.Equal(command, decoded);
        }

        [Fact]
        public void Serializer_round_trips_each_message_kind()
        {
            var plain = new Command("demo", "echo", new[] { Tuple.Create("-m", "a"), Tuple.Create("-u", "") });
            var cmd = RoundTrip<Command>(plain);
            Assert.IsNotType<InvokeCommand>(cmd);
            Assert.Equal(plain, cmd);
            Assert.Equal(9L, RoundTrip<InvokeCommand>(plain.WithSessionId(9)).SessionId);

            var data = new Dictionary<string, string[]> { ["message"] = new[] { "a", "b" } };
            var rsp = RoundTrip<CommandResponse>(new CommandResponse("a b", 4, false, data));
            // The response equals one built without structured data, so equality ignores
            // StructuredData; the next line checks the data on its own.
            Assert.Equal(new CommandResponse("a b", 4, false), rsp);
            Assert.Equal(data["message"], rsp.StructuredData["message"]);

            var err = RoundTrip<ErroredCommandResponse>(new ErroredCommandResponse("bad", 4, false));
            Assert.Equal(("bad", 4L, false), (err.Msg, err.SessionId, err.Final));

            var def = RoundTrip<CommandDefinition>(CommandModelTests.Echo);
            Assert.Equal(CommandModelTests.Echo, def);
            var message = def.ArgumentsByName["message"];
            Assert.True(message.Mandatory && message.AllowMultiple);
            Assert.True(def.ArgumentsByName["upper"].IsFlag);
            Assert.Equal("Text to echo.", message.Description);

            Assert.Equal(CommandModelTests.Demo, RoundTrip<CommandPalette>(CommandModelTests.Demo));
            // A list of palettes comes back as an IEnumerable of palettes, the form HostConnection
            // uses when it sends all palettes at the start of a connection.
            var all = RoundTrip<IEnumerable<CommandPalette>>(new List<CommandPalette> { CommandModelTests.Demo }).ToList();
            Assert.Equal(CommandModelTests.Demo, Assert.Single(all));

            Assert.Equal(new CloseSession(12), RoundTrip<CloseSession>(new CloseSession(12)));
        }

        [Fact]
        public void Serializer_refuses_tabular_responses_and_unknown_types()
        {
            // Responses with the tabular schema are refused on deserialization, just as an unknown
            // type on serialization and an empty byte array are.
            var tabular = new Msg.CommandResponse { Type = Msg.Schema.Tabular, TextData = new Msg.TextData { Msg = "t" } };
            var bytes = CommandSerializer.WrapMsg(tabular).ToByteArray();
            Assert.Throws<NotSupportedException>(() => _serializer.Deserialize(bytes));
            Assert.Throws<NotSupportedException>(() => _serializer.Serialize("text"));
            Assert.Throws<NotSupportedException>(() => _serializer.Deserialize(new byte[0]));
        }

        private static ByteString Frame(int length, params byte[] body) =>
            ByteString.FromBytes(BitConverter.GetBytes(length).Concat(body).ToArray());

        [Fact]
        public void Encoder_reassembles_frames_across_reads()
        {
            var encoder = new MessageEncoder();
            // Two frames arriving in one read produce both payloads, in order.
            var two = encoder.Encode(new byte[] { 1, 2 }).Concat(encoder.Encode(new byte[] { 3 }));
            Assert.Equal(new[] { new byte[] { 1, 2 }, new byte[] { 3 } }, encoder.Decode(two));

            // This frame is 4 length bytes plus 3 body bytes. Bytes 0–1 give nothing, bytes 2–4
            // finish the length but give only one body byte, and bytes 5–6 complete the payload.
            var frame = encoder.Encode(new byte[] { 4, 5, 6 });
            Assert.Empty(encoder.Decode(frame.Slice(0, 2)));
            Assert.Empty(encoder.Decode(frame.Slice(2, 3)));
            Assert.Equal(new[] { new byte[] { 4, 5, 6 } }, encoder.Decode(frame.Slice(5)));

            // A zero-length frame yields no payload and does not stop the frame after it from
            // being read.
            Assert.Equal(new[] { new byte[] { 7 } }, encoder.Decode(Frame(0).Concat(Frame(1, 7))));
        }

        [Fact]
        public void Encoder_refuses_an_illegal_length()
        {
            // ToList forces Decode to run inside Assert.Throws; a negative length is refused.
            Assert.Throws<ArgumentOutOfRangeException>(() => new MessageEncoder().Decode(Frame(-1)).ToList());
            // A length of 524289, one past 1 << 19, is refused.
            Assert.Throws<ArgumentOutOfRangeException>(() => new MessageEncoder().Decode(Frame((1 << 19) + 1)).ToList());
        }
    }
}
