/*
 * Puts an in-memory command client behind IPbmClient. The constructor spawns a LocalActorClient
 * and shares a disposed flag and a completion source with it. Each palette or command call checks
 * the flag first and then asks that actor, with a three-second default timeout. Closing stops the
 * actor gracefully; its PostStop sets the flag and completes WhenClosed, so the client becomes
 * unavailable whether it was closed here or the server went away.
 */
using Akka.Actor;
using Akka.Util;
using Akka.Util.Internal;
using Petabridge.Cmd.Util;
using Petabridge.Cmd.Validation;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Petabridge.Cmd.Common.Client
{
    /// <summary>
    /// Thrown when <see cref="IPbmClient"/> commands are attempted after <see cref="IPbmClient.WhenClosed"/>
    /// has been completed.
    /// </summary>
    public class PbmClientClosedException : Exception
    {
        public PbmClientClosedException()
            : this("The IPbmClient is currently closed. Please create a new one to run this command.")
        {
        }

        public PbmClientClosedException(string message)
            : base(message)
        {
        }

        public PbmClientClosedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// INTERNAL API
    /// 
    /// Represents the "client side" of an in-memory Petabridge.CMD connection.
    /// </summary>
    internal sealed class LocalPbmClient : IPbmClient, IDisposable, IAsyncDisposable
    {
        /// <summary>
        /// Used as the ask timeout for palette requests and for both overloads that take no token.
        /// </summary>
        private static readonly TimeSpan DefaultTimeOut = TimeSpan.FromSeconds(3);
        /// <summary>
        /// Gives each client actor its own name in the factory: localClient0, localClient1 and so
        /// on.
        /// </summary>
        private static readonly AtomicCounter Counter = new AtomicCounter(0);

        internal LocalPbmClient(IActorRefFactory actorRefFactory,
            IActorRef pbmListener)
        {
            // The flag and the task are handed to the actor, which sets and completes them in
            // PostStop, so IsAvailable and WhenClosed follow the actor's lifetime.
            _isDisposed = new AtomicBoolean(false);
            _whenTerminated = new TaskCompletionSource<bool>();
            _clientActor = actorRefFactory.ActorOf(
                Props.Create(() =>
                        new LocalActorClient(pbmListener, _isDisposed, _whenTerminated))
                    .WithDeploy(Deploy.Local), $"localClient{Counter.GetAndIncrement()}");
        }

        /// <inheritdoc cref="IPbmClient.IsAvailable"/>
        public bool IsAvailable => !_isDisposed.Value;

        /// <inheritdoc cref="IPbmClient.GetAvailablePalettes"/>
        public Task<IEnumerable<CommandPalette>> GetAvailablePalettes()
        {
            AssertOpen();
            return _clientActor.Ask<IEnumerable<CommandPalette>>(PbmClientProtocol.RequestPalettes.Instance,
                DefaultTimeOut);
        }

        /// <summary>
        /// Asserts that an operation is permitted on this client connection,
        /// otherwise <see cref="PbmClientClosedException"/> is thrown.
        /// </summary>
        private void AssertOpen()
        {
            // AtomicBoolean converts to bool implicitly, reading its current value.
            if (_isDisposed)
                throw new PbmClientClosedException();
        }

        /// <inheritdoc cref="IPbmClient.ExecuteTextCommandAsync(string)"/>
        public Task<CommandSession> ExecuteTextCommandAsync(string cliText)
        {
            // The token cancels the ask once three seconds have passed.
            var cts = new CancellationTokenSource(DefaultTimeOut);
            return ExecuteTextCommandAsync(cliText, cts.Token);
        }

        /// <inheritdoc cref="IPbmClient.ExecuteTextCommandAsync(string,CancellationToken)"/>
        public Task<CommandSession> ExecuteTextCommandAsync(string cliText, CancellationToken token)
        {
            AssertOpen();
            // Unparseable or unknown commands still come back as a session that holds the errors,
            // not as a faulted task.
            return _clientActor.Ask<CommandSession>(new PbmClientProtocol.InvokeRawCommand(cliText), token);
        }

        /// <inheritdoc cref="IPbmClient.ExecuteTextCommandAsync(Command)"/>
        public Task<CommandSession> ExecuteTextCommandAsync(Command cliText)
        {
            var cts = new CancellationTokenSource(DefaultTimeOut);
            return ExecuteTextCommandAsync(cliText, cts.Token);
        }

        /// <inheritdoc cref="IPbmClient.ExecuteTextCommandAsync(Command,CancellationToken)"/>
        public Task<CommandSession> ExecuteTextCommandAsync(Command cliText, CancellationToken token)
        {
            AssertOpen();
            // A parsed command is validated by the actor but not parsed again.
            return _clientActor.Ask<CommandSession>(new PbmClientProtocol.InvokeParsedCommand(cliText), token);
        }

        /// <inheritdoc cref="IPbmClient.WhenClosed"/>
        public Task WhenClosed => _whenTerminated.Task;

        /// <summary>
        /// Idempotent. Order shutdown of the <see cref="LocalActorClient"/>.
        /// Returns a task that completes when the actor is successfully terminated.
        /// </summary>
        public async Task CloseAsync()
        {
            // The flag is set only in the actor's PostStop, so calling this again after the actor
            // has stopped returns at once.
            if (_isDisposed) return; //already disposed
            // GracefulStop waits up to three seconds for the actor to stop, and PostStop sets the
            // flag along the way.
            await _clientActor.GracefulStop(TimeSpan.FromSeconds(3)).ConfigureAwait(false);
            // TrySetResult is used because PostStop may already have completed this task.
            _whenTerminated.TrySetResult(true);
        }

        public void Dispose()
        {
            // Blocks the calling thread until CloseAsync finishes.
            CloseAsync().Wait();
        }

        public async ValueTask DisposeAsync()
        {
            await CloseAsync().ConfigureAwait(false);
        }

        private readonly IActorRef _clientActor;
        private readonly AtomicBoolean _isDisposed;
        private readonly TaskCompletionSource<bool> _whenTerminated;
    }
}
