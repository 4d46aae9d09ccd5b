/*
 * Message types exchanged with RemoteActorClient, each tagged with IPbmClientProtocolMsg so that
 * actor's Connected behavior can catch the whole group with one handler and forward it to its
 * child. Commands and palette requests come from RemotePbmClient through Ask, so the forwarded
 * message keeps the asker as sender for the reply.
 */
using Akka.Actor;

namespace Petabridge.Cmd.Common.Client;

/// <summary>
/// Marker for the messages of <see cref="PbmClientProtocol"/>.
/// </summary>
internal interface IPbmClientProtocolMsg
{
}

/// <summary>
/// Internal protocol messages used inside of 
/// </summary>
internal static partial class PbmClientProtocol
{
    /// <summary>
    /// In RemoteActorClient.Connected this is answered by telling the child a ClientOpen whose
    /// argument is the client actor itself.
    /// </summary>
    public sealed class LaunchClient : IPbmClientProtocolMsg
    {
        public LaunchClient(IActorRef clientActor)
        {
            ClientActor = clientActor;
        }

        public IActorRef ClientActor { get; }
    }

    public sealed class ClientOpen : IPbmClientProtocolMsg
    {
        public ClientOpen(IActorRef serverHandlerActor)
        {
            ServerHandlerActor = serverHandlerActor;
        }

        public IActorRef ServerHandlerActor { get; }
    }

    /// <summary>
    /// A single shared instance with a private constructor. RemoteActorClient drops it when its own
    /// child sends it and forwards it from anyone else.
    /// </summary>
    public sealed class RequestPalettes : IPbmClientProtocolMsg
    {
        private RequestPalettes()
        {
        }

        public static readonly RequestPalettes Instance = new RequestPalettes();
    }

    /// <summary>
    /// Unparsed command text as typed by the user, sent by the string overloads of
    /// ExecuteTextCommandAsync.
    /// </summary>
    public sealed class InvokeRawCommand : IPbmClientProtocolMsg
    {
        public InvokeRawCommand(string commandText)
        {
            CommandText = commandText;
        }

        public string CommandText { get; }
    }

    public sealed class InvokeParsedCommand : IPbmClientProtocolMsg
    {
        public InvokeParsedCommand(Command parsedCommand)
        {
            ParsedCommand = parsedCommand;
        }

        public Command ParsedCommand { get; }
    }
    
    /// <summary>
    /// Identifies by id the session to close on the host side.
    /// </summary>
    public sealed class CloseSession : IPbmClientProtocolMsg
    {
        public CloseSession(long sessionId)
        {
            SessionId = sessionId;
        }

        public long SessionId { get; }
    }
}
