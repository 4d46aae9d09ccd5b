using Akka.Actor;
using Google.Protobuf;
using Petabridge.Cmd.Common.Util;
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Petabridge.Cmd.Common.Client
{
    public sealed class PetabridgeCmdClientExtension : ExtensionIdProvider<PetabridgeCmdClient>
    {
        public override PetabridgeCmdClient CreateExtension(ExtendedActorSystem system)
        {
            return new PetabridgeCmdClient(system);
        }
    }

    /// <summary>
    /// Extension for managing the lifecycle of Petabridge.CMD clients
    /// </summary>
    public sealed class PetabridgeCmdClient : IExtension
    {
        internal PetabridgeCmdClient(ExtendedActorSystem sys)
        {
            Sys = sys;
            RemoteClientRoot = sys.ActorOf(Props.Create(() => new RemoteClientRoot()), "remote-pbm-clients");
        }

        public ExtendedActorSystem Sys { get; }

        internal IActorRef RemoteClientRoot { get; }

        public static PetabridgeCmdClient Get(ActorSystem sys)
        {
            return sys.WithExtension<PetabridgeCmdClient, PetabridgeCmdClientExtension>();
        }

        /// <summary>
        /// Open a new client connection to a Petabridge.CMD server running on a remote host.
        /// </summary>
        /// <param name="pbmHost">The IP address / hostname of the remote host.</param>
        public async Task<IPbmClient> StartRemoteClient(EndPoint pbmHost, CancellationToken token)
        {
            // need to create a scoped cancellation token in case we get cancelled
            // on the client-side before the server completes its handshake
            var clientTokenSource = new TaskCompletionSource<bool>(TaskCreationOptions
                .RunContinuationsAsynchronously);
            using var _ = token.Register(o =>
            {
                if (o is TaskCompletionSource<bool> tcs) tcs.TrySetCanceled();
            }, clientTokenSource);

            var client = await RemoteClientRoot.Ask<IPbmClient>(
                    new RemoteClientRoot.OpenRemoteSession(pbmHost, clientTokenSource), token)
                .ConfigureAwait(false);
            await clientTokenSource.Task;
            return client;
        }

        /// <summary>
        /// Open a new client connection to a Petabridge.CMD server running on a remote host.
        /// </summary>
        /// <param name="pbmHost">The IP address / hostname of the remote host.</param>
        public Task<IPbmClient> StartRemoteClient(EndPoint pbmHost) =>
            StartRemoteClient(pbmHost, new CancellationTokenSource(TimeSpan.FromSeconds(10)).Token);
    }
}
