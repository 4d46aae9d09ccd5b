/*
 * Stands in for the command host's side of one TCP connection: sends the palettes as one framed
 * AllPalettes message, then only translates frames to and from the CommandHost actor.
 */
using System.Collections.Generic;
using Akka.Actor;
using Akka.IO;
using Petabridge.Cmd;
using Petabridge.Cmd.Common;
using Petabridge.Cmd.Serialization;

namespace Host
{
    internal sealed class HostConnection : ReceiveActor
    {
        private readonly MessageEncoder _encoder = new MessageEncoder();
        private readonly CommandSerializer _serializer = new CommandSerializer();

        public HostConnection(IActorRef connection, IActorRef host, IReadOnlyList<CommandPalette> palettes)
        {
            connection.Tell(Tcp.Write.Create(_encoder.Encode(_serializer.Serialize(palettes))));

            Receive<Tcp.Received>(r =>
            {
                foreach (var frame in _encoder.Decode(r.Data))
                {
                    var message = _serializer.Deserialize(frame);
                    if (message is InvokeCommand || message is CloseSession)
                        host.Tell(message);
                }
            });

            Receive<CommandResponse>(rsp => connection.Tell(Tcp.Write.Create(_encoder.Encode(_serializer.Serialize(rsp)))));

            Receive<Tcp.ConnectionClosed>(_ => Context.Stop(Self));
        }
    }
}
