using System.Net;
using System.Threading.Tasks;
using Akka.Actor;
using Akka.IO;
using static Petabridge.Cmd.Common.Client.RemoteClientRoot;

namespace Petabridge.Cmd.Common.Client;

/// <summary>
/// Used to deploy separate actors
/// </summary>
internal sealed class RemoteClientRoot : ReceiveActor
{
    public RemoteClientRoot()
    {
        Receive<OpenRemoteSession>(o =>
        {
            var client = new RemotePbmClient(Context, o.Connected, o.EndPoint, Context.System.Tcp());
            Sender.Tell(client);
        });
    }
    
    /// <summary>
    /// DTO used to launcha  <see cref="RemotePbmClient"/> from an <see cref="ActorSystem"/>
    /// </summary>
    public sealed class OpenRemoteSession
    {
        public OpenRemoteSession(EndPoint endPoint, TaskCompletionSource<bool> connected)
        {
            EndPoint = endPoint;
            Connected = connected;
        }

        public EndPoint EndPoint { get; }
        
        public TaskCompletionSource<bool> Connected { get; }
    }
}
