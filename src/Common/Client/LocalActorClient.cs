/*
 * Runs the client side of an in-memory command session as an actor with three behaviors. It
 * stashes everything until a ClientOpen names the server handler, then requests palettes from that
 * handler and keeps stashing until they arrive, and only then serves requests. In the ready state,
 * raw or parsed commands are checked with a per-module parser. A valid command gets a new session
 * id, a pre-materialized actor-backed source stored in _activeSession, and is sent to the server;
 * an invalid one gets a single-response session. Server responses are routed by session id into
 * their source, and stopping the actor sets the shared flag and completes the shared task.
 */
using Akka;
using Akka.Actor;
using Akka.Event;
using Akka.Streams;
using Akka.Streams.Dsl;
using Akka.Util;
using Petabridge.Cmd.Common.Client.Stages;
using Petabridge.Cmd.Common.Util;
using Petabridge.Cmd.Util;
using Petabridge.Cmd.Validation;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Petabridge.Cmd.Common.Client
{
    /// <summary>
    /// Actor that handles the client side of an in-memory <see cref="IPbmClient"/> session.
    /// </summary>
    internal sealed class LocalActorClient : ReceiveActor, IWithUnboundedStash
    {
        /// <summary>
        /// Keeps the host root that PreStart announces itself to, plus the flag and task it shares
        /// with its owner, then installs the first behavior.
        /// </summary>
        public LocalActorClient(IActorRef hostRoot, AtomicBoolean externalShutdown, TaskCompletionSource<bool> shutdownTask)
        {
            _hostRoot = hostRoot;
            _externalShutdown = externalShutdown;
            _shutdownTask = shutdownTask;
            WaitingForClientOpen();
        }

        /// <summary>
        /// Akka assigns this for actors implementing IWithUnboundedStash; it holds messages that
        /// arrive before the client is ready.
        /// </summary>
        public IStash Stash { get; set; }

        private readonly IActorRef _hostRoot;
        private IActorRef _endpointActor; // set as soon as we get the first ClientOpen message
        private readonly AtomicBoolean _externalShutdown;
        private readonly TaskCompletionSource<bool> _shutdownTask;

        private void WaitingForClientOpen()
        {
            Receive<PbmClientProtocol.ClientOpen>(o =>
            {
                _log.Info("Received ping from host");
                // Stored so that later commands, session closes and the Terminated check in Ready
                // all know which actor is the server.
                _endpointActor = o.ServerHandlerActor;

                // request command palettes
                _endpointActor.Tell(PbmClientProtocol.RequestPalettes.Instance);

                // watch for a close on the other end
                Context.Watch(_endpointActor);

                // Stashed messages replayed into the new behavior are stashed again there until
                // the palettes arrive.
                BecomeWaitingForPalettes();
            });

            ReceiveAny(_ =>
            {
                Stash.Stash(); //we're not ready yet
            });
        }

        private void BecomeWaitingForPalettes()
        {
            Become(WaitingForPalettes);
            // Become must come before UnstashAll so the replayed messages go to the new behavior
            // instead of returning to the stash of this one.
            Stash.UnstashAll();
        }

        private void WaitingForPalettes()
        {
            Receive<IList<CommandPalette>>(p =>
            {
                _log.Info("Received palettes [{0}] from server", string.Join(",", p.Select(x => x.ModuleName)));

                foreach (var palette in p)
                {
                    // Keyed by module name, so a later palette with the same name replaces both
                    // the earlier palette and its parser.
                    _palettes[palette.ModuleName] = palette;
                    _parsers[palette.ModuleName] = new CommandParser(palette);
                }

                BecomeReady();
            });

            // In this state any Terminated stops the client without checking its sender; the
            // endpoint is the only actor watched at this point.
            Receive<Terminated>(t =>
            {
                _log.Info("Server terminated unexpectedly. Shutting down.");
                Context.Stop(Self);
            });

            ReceiveAny(_ => //we're not ready yet; stash all subsequent requests
            {
                Stash.Stash();
            });
        }

        /// <summary>
        /// Become ready to handle commands from the client.
        /// </summary>
        private void BecomeReady()
        {
            Become(Ready);
            // Replays the stashed commands and palette requests now that the parsers exist.
            Stash.UnstashAll();
        }


        private void Ready()
        {
            Receive<CommandResponse>(rsp =>
            {
                // Session ids are handed out starting at 1 (see _sessionId), so 0 means the
                // response was never tied to a command.
                if (rsp.SessionId == 0)
                {
                    _log.Error("Received CommandResponse [{0}] with no SessionId! Can't process it.", rsp);
                    return;
                }

                // goes to a session that has ended
                if (!_activeSession.ContainsKey(rsp.SessionId))
                {
                    // A CloseSession can remove the entry while the server is still streaming; any
                    // response that arrives after that is logged and dropped.
                    _log.Debug(
                        "Received CommandResponse [{0}] for SessionId [{1}], which is no longer active. Sometimes this can happen when a client terminates a command before the server is done sending messages.",
                        rsp, rsp.SessionId);
                    return;
                }

                var pipeToTarget = _activeSession[rsp.SessionId];
                // The target is the Source.ActorRef from StartValidCommand, whose buffer holds
                // 1000 responses and drops the oldest when it is full.
                pipeToTarget.Tell(rsp);

                // need to tear down the pipe at this point
                if (rsp.Final)
                {
                    // Status.Success completes the actor-backed source after the final element,
                    // which ends the caller's stream.
                    pipeToTarget.Tell(new Status.Success(Done.Instance));
                }
            });

            Receive<NoLogEnvelope<CommandResponse>>(n =>
            {
                // Unwraps the response and re-sends it to Self so that the CommandResponse handler
                // above does the routing.
                Self.Tell(n.Msg);
            });

            // inbound request from client asking for palettes
            Receive<PbmClientProtocol.RequestPalettes>(_ =>
            {
                // Replies with a list of every palette held, one for each module name.
                Sender.Tell(_palettes.Values.ToList());
            });

            // inbound request to parse and issue a command from the CLI
            Receive<PbmClientProtocol.InvokeRawCommand>(cmd =>
            {
                // The first token is used as the module name to pick a parser.
                var tokens = Tokenizer.Tokenize(cmd.CommandText);
                if (_parsers.ContainsKey(tokens[0]))
                {
                    // The parser reports any errors, and on failure those errors return to the
                    // asker as a one-response session.
                    var result = _parsers[tokens[0]].Parse(tokens);
                    if (!result.Success)
                    {
                        ReturnInvalidCommand(result.ParseErrors.ToList());
                        return;
                    }

                    StartValidCommand(result.Result);
                    return;
                }

                // An unknown module gets the same kind of single-response session, built from a
                // single UnknownModule error.
                var invalidCommand = CommandResponse.FromValidationErrors(new[]
                {
                    ValidationError.UnknownModule("n/a", tokens[0]),
                });
                ReturnInvalidCommand(invalidCommand);
            });

            Receive<PbmClientProtocol.InvokeParsedCommand>(cmd =>
            {
                if (_parsers.ContainsKey(cmd.ParsedCommand.Module))
                {
                    var parser = _parsers[cmd.ParsedCommand.Module];

                    // Already-parsed commands skip parsing, but they still go through the module's
                    // validator.
                    var validationErrors =
                        parser.Validator.Validate(cmd.ParsedCommand).ToList();

                    if (validationErrors.Any())
                    {
                        ReturnInvalidCommand(validationErrors);
                        return;
                    }

                    /*
                     * This is OK - we've built the command and have also validated it. Let's issue
                     * the command to the node!
                     */
                    StartValidCommand(cmd.ParsedCommand);
                    return;
                }

                var invalidCommand = CommandResponse.FromValidationErrors(new[]
                {
                    ValidationError.UnknownModule("n/a", cmd.ParsedCommand.Module),
                });
                ReturnInvalidCommand(invalidCommand);
            });

            Receive<Terminated>(t =>
            {
                // Other Terminated messages are ignored here; pipes are watched with WatchWith, so
                // their end arrives as CloseSession instead.
                if (t.ActorRef.Equals(_endpointActor))
                {
                    _log.Info("Remote endpoint [{0}] terminated - disposing client.", t.ActorRef);
                    Context.Stop(Self);
                }
            });

            Receive<PbmClientProtocol.CloseSession>(close =>
            {
                // This comes from the client or from the WatchWith on a pipe. Stopping the pipe
                // fires that watch, and the second CloseSession finds no entry, so it does
                // nothing.
                if (_activeSession.TryGetValue(close.SessionId, out var closeRef))
                {
                    Context.Stop(closeRef);
                    _activeSession.Remove(close.SessionId);
                    _log.Debug("Session [{0}] terminated", close.SessionId);
                    _endpointActor.Tell(new CloseSession(close.SessionId));
                }
            });
        }

        /// <summary>
        /// Initiate a valid command and send it over the wire.
        /// </summary>
        /// <param name="parsedCommand">The command to execute.</param>
        private void StartValidCommand(Command parsedCommand)
        {
            // increment session ID for this exchange
            var sessionId = _sessionId++;

            // apply a session ID to the command
            var toSend = parsedCommand.WithSessionId(sessionId);

            // Pre-materializing yields both the actor ref that responses are routed into and the
            // source handed to the caller.
            var (pipeToTarget, source) = Source.ActorRef<CommandResponse>(1000, OverflowStrategy.DropHead).PreMaterialize(_materializer);
            // When the pipe ends, for instance after the final response completes it, this actor
            // receives CloseSession for the id, which removes the entry and notifies the server.
            Context.WatchWith(pipeToTarget, new PbmClientProtocol.CloseSession(sessionId));
            _activeSession[sessionId] = pipeToTarget;

            if (_log.IsDebugEnabled)
            {
                // Per-element logging is attached only when debug logging is enabled.
                source = source.Log($"{parsedCommand}(SessionId:{sessionId})", null, _log)
                    .WithAttributes(Attributes.CreateLogLevels(LogLevel.DebugLevel, LogLevel.InfoLevel, LogLevel.ErrorLevel));
            }

            var commandSession = CreateCommandSession(source);
            // Sender is the asker of the Invoke message, because this runs inside that handler.
            Sender.Tell(commandSession);

            // The command carries the session id that the CommandResponse handler later uses to
            // find this pipe.
            _endpointActor.Tell(toSend);
        }

        private void ReturnInvalidCommand(List<ValidationError> validationResults)
        {
            var response = CommandResponse.FromValidationErrors(validationResults);
            ReturnInvalidCommand(response);
        }

        private void ReturnInvalidCommand(CommandResponse response)
        {
            // A single-element source, so the session completes after this one error response.
            var source = Source.Single(response);
            var commandSession = CreateCommandSession(source);
            Sender.Tell(commandSession);
        }

        /// <summary>
        /// Create a command session out of a source
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private CommandSession CreateCommandSession(Source<CommandResponse, NotUsed> source)
        {
            // A per-session kill switch, so the holder of the CommandSession can cancel the stream
            // on its own.
            IGraph<FlowShape<CommandResponse, CommandResponse>, UniqueKillSwitch> killSwitch =
                KillSwitches.Single<CommandResponse>();

            // creates a command session with a shutdown that ensures every
            // pipe is controlled by the same killswitch
            var (ks, completion) = source.Via(ShutdownFlows.TerminateWhen<CommandResponse>(rsp => rsp.Final))
                .ViaMaterialized(killSwitch, Keep.Right) //can't use SharedKillSwitch here b/c need to hook into materializer
                .PreMaterialize(_materializer);

            // TerminateWhen ends the stream at the first Final response, and WatchTermination
            // exposes when the stream finishes, whether it completes or is killed.
            return new CommandSession(completion.WatchTermination(Keep.Right), ks);
        }

        protected override void PreStart()
        {
            // Announces this client to the host root; the actor then waits for ClientOpen.
            _hostRoot.Tell(new PbmClientProtocol.LaunchClient(Self));
        }

        protected override void PostStop()
        {
            _log.Info("Terminating client...");

            // Setting the shared flag makes LocalPbmClient.IsAvailable false and its calls throw,
            // however the actor came to stop.
            _externalShutdown.GetAndSet(true);

            // Completes WhenClosed; TrySetResult tolerates CloseAsync having completed it already.
            _shutdownTask.TrySetResult(true);
        }

        /// <summary>
        /// Post-increment hands out 1, 2, 3 and so on, which keeps 0 free as the invalid marker.
        /// </summary>
        private long _sessionId = 1L;
        private readonly Dictionary<string, CommandPalette> _palettes = new Dictionary<string, CommandPalette>();
        private readonly Dictionary<string, CommandParser> _parsers = new Dictionary<string, CommandParser>();
        private readonly IMaterializer _materializer = Context.Materializer();

        /// <summary>
        /// Actors that represent CLI commands which are actively processing a response.
        /// </summary>
        private readonly Dictionary<long, IActorRef> _activeSession = new Dictionary<long, IActorRef>();
        private readonly ILoggingAdapter _log = Logging.GetLogger(Context);
    }
}
