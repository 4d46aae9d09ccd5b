/*
 * Owns one TCP connection to a Petabridge.Cmd host and passes messages between it and a child
 * actor created in PreStart. It moves through three behaviors: WaitingForConnection until
 * Tcp.Connected arrives, WaitingForCommandPalette until the host's palette list is decoded, then
 * Connected. Messages that arrive before the current behavior can handle them are stashed and
 * replayed at each transition. Outgoing commands are serialized, framed by MessageEncoder and
 * written to the connection, while incoming bytes are decoded and deserialized the other way. The
 * disposal flag and the two completion sources come from RemotePbmClient and are shared with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Akka.Actor;
using Akka.Event;
using Akka.IO;
using Akka.Util;
using Petabridge.Cmd.Serialization;
using static Petabridge.Cmd.Common.Client.PbmClientProtocol;

namespace Petabridge.Cmd.Common.Client;

internal sealed class RemoteActorClient : ReceiveActor, IWithUnboundedStash
{
    /// <summary>
    /// Null until Tcp.Connected arrives; it is the per-connection actor that sent that event.
    /// </summary>
    private IActorRef? _connection;
    /// <summary>
    /// Assigned in PreStart, so it is set before any message is handled.
    /// </summary>
    private IActorRef? _commandHandler;
    private readonly AtomicBoolean _externalShutdown;
    private readonly TaskCompletionSource<bool> _connectedTask;
    private readonly TaskCompletionSource<bool> _terminatedTask;

    private readonly ILoggingAdapter _log = Context.GetLogger();

    private MessageEncoder Encoder { get; } = new MessageEncoder();

    /// <summary>
    /// Each access builds a new serializer.
    /// </summary>
    private CommandSerializer Serializer => new CommandSerializer();

    /// <inheritdoc />
    public IStash Stash { get; set; }

    /// <summary>
    /// Sent by RemotePbmClient.CloseAsync through GracefulStop. Only Connected handles it, so in
    /// earlier behaviors it waits in the stash.
    /// </summary>
    public sealed class Shutdown
    {
        private Shutdown()
        {
        }

        public static readonly Shutdown Instance = new Shutdown();
    }

    public RemoteActorClient(AtomicBoolean externalShutdown, TaskCompletionSource<bool> connectedTask,
        TaskCompletionSource<bool> terminatedTask)
    {
        _externalShutdown = externalShutdown;
        _connectedTask = connectedTask;
        _terminatedTask = terminatedTask;
        WaitingForConnection();
    }

    /// <summary>
    /// Waiting for a TCP connection.
    /// </summary>
    private void WaitingForConnection()
    {
        Receive<Tcp.Connected>(c =>
        {
            _log.Info("Opened Petabridge.Cmd connection to [{0}]", c.RemoteAddress);
            _connection = Sender;
            Context.Watch(_connection);
            // Registering Self sends Received and Closed events for this connection here, and the
            // watch turns the connection actor's death into a Terminated message.
            _connection.Tell(new Tcp.Register(Self));

            // start processing messages
            Stash.UnstashAll();
            // The messages just unstashed are handled under WaitingForCommandPalette, which
            // stashes most of them again until the palettes arrive.
            Become(WaitingForCommandPalette);
            _connectedTask.TrySetResult(true);
        });

        // Only failed Connect attempts match; any other CommandFailed falls through to ReceiveAny
        // and is stashed.
        Receive<Tcp.CommandFailed>(failed => failed.Cmd is Tcp.Connect, failed =>
        {
            var cmd = (Tcp.Connect)failed.Cmd;
            _log.Error($"Failed to connect to {cmd.RemoteAddress} within {cmd.Timeout}");
            Context.Stop(Self);
            // The connect task fails with the TCP failure message, so whoever awaits the
            // connection sees a PbmClientClosedException.
            _connectedTask.SetException(new PbmClientClosedException(failed.Cmd.FailureMessage.ToString()));
        });

        Receive<Tcp.Closed>(c =>
        {
            _log.Error("Failed to connect due to " + c.Cause);
            Context.Stop(Self);
            _connectedTask.SetException(new PbmClientClosedException(c.Cause));
        });

        // Requests from RemotePbmClient that arrive before the connection exists wait here.
        ReceiveAny(a =>
        {
            Stash.Stash();
        });
    }

    /// <summary>
    /// Connection established. Waiting for remote CommandPalette to register against this client.
    /// </summary>
    private void WaitingForCommandPalette()
    {
        Receive<Tcp.Received>(r =>
        {
            // Decoded messages are sent back to this actor so that the palette list reaches the
            // IEnumerable<CommandPalette> handler below, while anything else is stashed.
            HandleReceived(r, Self);
        });

        Receive<Tcp.Closed>(c =>
        {
            HandleClosed();
        });
        
        Receive<IEnumerable<CommandPalette>>(palettes =>
        {
            // The palettes are copied into a list before being handed to the child. The actor then
            // switches to Connected before unstashing, so the replayed messages are handled there.
            _commandHandler.Tell(palettes.ToList());
            Become(Connected);
            
            // start processing messages
            Stash.UnstashAll();
        });
        
        Receive<Terminated>(t =>
        {
            HandleClosed();
        });
        
        ReceiveAny(a =>
        {
            Stash.Stash();
        });
    }

    /// <summary>
    /// Schema has been exchanged and the connection is working as expected.
    /// </summary>
    private void Connected()
    {
        Receive<Tcp.Received>(r =>
        {
            // After the handshake, decoded server messages go straight to the child.
            HandleReceived(r, _commandHandler!);
        });
        
        Receive<LaunchClient>(l =>
        {
            _commandHandler.Tell(new ClientOpen(Self));
        });
        
        Receive<IPbmClientProtocolMsg>(p =>
        {
            // Forward keeps the original sender, so an Ask from RemotePbmClient gets its reply
            // directly.
            if (p is RequestPalettes && Sender.Equals(_commandHandler) ) // don't relay messages from the server handler if we've already registered
                return;
            
            _commandHandler!.Forward(p);
        });

        Receive<InvokeCommand>(c =>
        {
            var bytes = Encoder.Encode(Serializer.Serialize(c));
            // PbmAck is the write ack. Akka.IO returns it on success and embeds it in
            // CommandFailed on failure, which is how the failing command is identified.
            _connection.Tell(Tcp.Write.Create(bytes, new PbmAck(c)));
        });

        Receive<CloseSession>(c =>
        {
            var bytes = Encoder.Encode(Serializer.Serialize(c));
            _connection.Tell(Tcp.Write.Create(bytes));
        });

        Receive<PbmAck>(a =>
        {
            if (_log.IsDebugEnabled)
                _log.Debug("Successfully wrote [{0}] to the server.", a.InvokedCommand);
        });

        Receive<Tcp.CommandFailed>(failed => failed.Cmd is Tcp.Write, failed =>
        {
            var write = (Tcp.Write)failed.Cmd;
            // The session id is recovered from the ack, and the failure is reported to the child
            // as an ErroredCommandResponse.
            var ack = (PbmAck)write.Ack;
            var failure = failed.Cmd.FailureMessage.ToString();
            _log.Error("Errored with [{0}] while processing command [{1}][SessionId:{2}]", failure, ack.InvokedCommand.Command, ack.InvokedCommand.SessionId);
            // don't try to resend; let the user wait for the timeout or log the error
            _commandHandler.Tell(new ErroredCommandResponse(failure, ack.InvokedCommand.SessionId, true));
        });

        Receive<Tcp.Closed>(c =>
        {
            HandleClosed();
        });

        Receive<Shutdown>(s =>
        {
            // The connection is asked to close before this actor stops, and the stop completes the
            // caller's GracefulStop.
            _connection.Tell(Tcp.Close.Instance);
            HandleClosed();
        });

        Receive<Terminated>(a =>
        {
            HandleClosed();
        });

    }

    protected override void PreStart()
    {
        // The child, named "client", receives this actor plus the shared disposal flag and
        // termination source.
        _commandHandler = Context.ActorOf(
            Props.Create(() => new LocalActorClient(Self, _externalShutdown, _terminatedTask)),
            "client");
    }

    private void HandleReceived(Tcp.Received r, IActorRef target)
    {
        try
        {
            // A single read may yield several frames, each deserialized and delivered in order. An
            // exception logs the error and skips the remaining frames of that read.
            foreach (var chunk in Encoder.Decode(r.Data))
            {
                var message = Serializer.Deserialize(chunk);
                target.Tell(message);
            }
        }
        catch (Exception e)
        {
            _log.Error(e, "serialization error: " + e.Message);
        }
    }

    private void HandleClosed()
    {
        _log.Info("Connection to host terminated.");
        Context.Stop(Self);
    }

    /// <summary>
    /// Carries the invoked command so that a write's success or failure can be tied back to it.
    /// </summary>
    public sealed class PbmAck : Tcp.Event
    {
        public PbmAck(InvokeCommand invokedCommand)
        {
            InvokedCommand = invokedCommand;
        }

        public InvokeCommand InvokedCommand { get; }
    }
}
