/*
 * Exposes a RemoteActorClient through IPbmClient. The constructor spawns that actor, giving it
 * this instance's disposal flag and termination source plus the caller's connect source. It then
 * asks the TCP manager to connect, with the actor as sender. Each public call checks the flag and
 * then Asks the actor. CloseAsync sets the flag, stops the actor gracefully and completes
 * WhenClosed.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Akka.Actor;
using Akka.IO;
using Akka.Util;
using Akka.Util.Internal;
using static Petabridge.Cmd.Common.Client.PbmClientProtocol;

namespace Petabridge.Cmd.Common.Client;

/// <summary>
/// TCP-based client
/// </summary>
internal sealed class RemotePbmClient : IPbmClient
{
    private static readonly TimeSpan DefaultTimeOut = TimeSpan.FromSeconds(5);
    /// <summary>
    /// Static, so every instance draws from one sequence and actor names run remoteClient0,
    /// remoteClient1 and so on.
    /// </summary>
    private static readonly AtomicCounter _counter = new AtomicCounter(0);

    private readonly IActorRef _clientActor;
    private readonly AtomicBoolean _isDisposed = new AtomicBoolean(false);
    private readonly TaskCompletionSource<bool> _whenTerminated = new TaskCompletionSource<bool>();

    public RemotePbmClient(IActorRefFactory actorRefFactory, TaskCompletionSource<bool> connected,
        EndPoint remoteEndpoint, IActorRef tcpActor)
    {
        // Field initializers have already run, so the actor shares the very flag and source this
        // instance reads.
        _clientActor = actorRefFactory.ActorOf(Props.Create(()
            => new RemoteActorClient(_isDisposed, connected, _whenTerminated)).WithDeploy(Deploy.Local), $"remoteClient{_counter.GetAndIncrement()}");
        // The actor is given as sender so that Tcp.Connected or the connect failure goes to it.
        // Unanswered connects fail after 5 seconds.
        tcpActor.Tell(new Tcp.Connect(remoteEndpoint, timeout: TimeSpan.FromSeconds(5)), _clientActor);
    }

    public bool IsAvailable => !_isDisposed.Value;

    /// <inheritdoc />
    public Task<IEnumerable<CommandPalette>> GetAvailablePalettes()
    {
        AssertOpen();
        return _clientActor.Ask<IEnumerable<CommandPalette>>(RequestPalettes.Instance, DefaultTimeOut);
    }

    private void AssertOpen()
    {
        // AtomicBoolean converts implicitly to its current bool value.
        if (_isDisposed)
            throw new PbmClientClosedException();
    }

    /// <inheritdoc />
    public async Task<CommandSession> ExecuteTextCommandAsync(string cliText)
    {
        // The source cancels after DefaultTimeOut and is disposed once the awaited call finishes.
        using (var cts = new CancellationTokenSource(DefaultTimeOut))
            return await ExecuteTextCommandAsync(cliText, cts.Token);
    }

    /// <inheritdoc />
    public Task<CommandSession> ExecuteTextCommandAsync(string cliText, CancellationToken token)
    {
        AssertOpen();
        return _clientActor.Ask<CommandSession>(new InvokeRawCommand(cliText), token);
    }

    /// <inheritdoc />
    public async Task<CommandSession> ExecuteTextCommandAsync(Command cliText)
    {
        using (var cts = new CancellationTokenSource(DefaultTimeOut))
            return await ExecuteTextCommandAsync(cliText, cts.Token);
    }

    /// <inheritdoc />
    public Task<CommandSession> ExecuteTextCommandAsync(Command cliText, CancellationToken token)
    {
        AssertOpen();
        return _clientActor.Ask<CommandSession>(new InvokeParsedCommand(cliText), token);
    }

    /// <inheritdoc />
    public Task WhenClosed => _whenTerminated.Task;

    /// <inheritdoc />
    public async Task CloseAsync()
    {
        if (_isDisposed)
            return;

        // Set before stopping, so later calls to AssertOpen throw and later calls to CloseAsync
        // return at once.
        _isDisposed.Value = true;

        // GracefulStop sends Shutdown and waits up to 3 seconds for the actor to terminate.
        await _clientActor.GracefulStop(TimeSpan.FromSeconds(3), RemoteActorClient.Shutdown.Instance)
            .ConfigureAwait(false);

        _whenTerminated.TrySetResult(true);
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // Blocks the calling thread until the close finishes.
        CloseAsync().Wait();
    }

    /// <inheritdoc />
    public async ValueTask DisposeAsync() => await CloseAsync();
}
