using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using Akka.IO;
using Akka.Util;

namespace Petabridge.Cmd.Serialization
{
    /// <summary>
    /// TCP-specific message framing
    /// </summary>
    internal sealed class MessageEncoder
    {
        /// <summary>
        /// Our message length header is 4 bytes in size - this is going to be how many bytes we read
        /// before we try to decode an actual user message.
        /// </summary>
        public const int MessageLengthHeaderSize = 4;

        private ByteString _remainder = ByteString.Empty;

        public ByteString Encode(byte[] bytes)
        {
            var lenArr = ByteHelpers.PutInt(new byte[MessageLengthHeaderSize], bytes.Length, 0, ByteOrder.LittleEndian);
            // produce two segments - these will get concatenated in memory before they're sent across the wire
            // don't need to copy the original bytes[] this way, either
            return ByteString.FromBytes(new[] { new ArraySegment<byte>(lenArr), new ArraySegment<byte>(bytes) });
        }

        public IEnumerable<byte[]> Decode(ByteString byteString)
        {
            // Add the remainder from the last iteration
            var tempByteString = byteString;
            if (!_remainder.IsEmpty)
            {
                tempByteString = _remainder.Concat(byteString); // _remainder + new bytes
                _remainder = ByteString.Empty; //_remainder is no longer needed
            }

            var decodedMessages = ImmutableList<byte[]>.Empty;
            while (!tempByteString.IsEmpty)
            {
                if (tempByteString.Count < MessageLengthHeaderSize) // remainder + new bytes are still too short
                {
                    _remainder = tempByteString; //save the remainder for the next round
                    return decodedMessages; //return what was decoded so far
                }

                var lenArr = tempByteString.Slice(0, MessageLengthHeaderSize).ToArray();
                var bytesInMessage = BitConverter.ToInt32(lenArr, 0);
                if (bytesInMessage < 0 || bytesInMessage > 1 << 19) // bigger than 0.5 MB?
                {
                    var errorMsg = $"Illegal message length [{bytesInMessage}] received. Restarting connection.";
                    throw new ArgumentOutOfRangeException("messageLength", errorMsg);
                }

                if (bytesInMessage == 0)
                {
                    // zero-length message received. Shouldn't have sent it. Skip it, though. 
                    tempByteString = tempByteString.Slice(MessageLengthHeaderSize); // skip the header
                    continue;
                }

                // do we have enough for a full message yet?
                if (tempByteString.Count - MessageLengthHeaderSize >= bytesInMessage)
                {
                    // decode buffer then move to next chunk
                    decodedMessages = decodedMessages.Add(
                        tempByteString.Slice(MessageLengthHeaderSize, bytesInMessage).ToArray());
                    tempByteString = tempByteString.Slice(MessageLengthHeaderSize + bytesInMessage);
                }
                else //not all the bytes are here yet
                {
                    //save what we collected in the remainder so far
                    _remainder = _remainder.Concat(tempByteString); //_remainder + possibly new bytes
                    break;
                }
            }

            return decodedMessages;
        }
    }
}
