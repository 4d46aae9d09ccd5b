/*
 * Stands in for the command host, the server that applications embed: one actor holds the palette
 * of module "demo" and runs its commands. An in-memory client reaches it through LaunchClient, a
 * TCP client through a HostConnection that translates frames to and from this actor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Akka.Actor;
using Akka.Event;
using Akka.IO;
using Petabridge.Cmd;
using Petabridge.Cmd.Common;
using Petabridge.Cmd.Common.Client;
using Petabridge.Cmd.Validation;

namespace Host
{
    public sealed class CommandHost : ReceiveActor, IWithTimers
    {
        public static readonly CommandPalette Demo = new CommandPalette("demo", new[]
        {
            new CommandDefinitionBuilder().WithName("echo").WithDescription("Echoes the given text.")
                .WithArgument(a => a.WithName("message").WithSwitch("-m").WithDescription("Text to echo.")
                    .IsMandatory(true).AllowMultiple(true))
                .WithArgument(a => a.WithName("upper").WithSwitch("-u").WithDescription("Upper-cases the text.")
                    .TreatAsFlag(true))
                .Build(),
            new CommandDefinitionBuilder().WithName("count").WithDescription("Counts from 1 to N, 100 ms apart.")
                .WithArgument(a => a.WithName("count").WithSwitch("-n").WithDescription("Where to stop.")
                    .IsMandatory(true))
                .Build()
        });

        private static readonly TimeSpan CountInterval = TimeSpan.FromMilliseconds(100);

        private readonly List<CommandPalette> _palettes = new List<CommandPalette> { Demo };
        private readonly CommandValidator _validator = new CommandValidator(Demo);
        private readonly ILoggingAdapter _log = Context.GetLogger();

        /// <summary>
        /// Starts the host in <paramref name="system"/> and listens on 127.0.0.1 at
        /// <paramref name="port"/> (0: one the OS picks); returns the host and the bound address.
        /// </summary>
        public static async Task<(IActorRef Host, IPEndPoint Address)> Start(ActorSystem system, int port)
        {
            var bound = new TaskCompletionSource<IPEndPoint>(TaskCreationOptions.RunContinuationsAsynchronously);
            var host = system.ActorOf(Props.Create(() => new CommandHost(port, bound)), "command-host");
            return (host, await bound.Task);
        }

        public CommandHost(int port, TaskCompletionSource<IPEndPoint> bound)
        {
            Context.System.Tcp().Tell(new Tcp.Bind(Self, new IPEndPoint(IPAddress.Loopback, port)));

            Receive<Tcp.Bound>(b => bound.TrySetResult((IPEndPoint)b.LocalAddress));

            Receive<Tcp.CommandFailed>(f => bound.TrySetException(new InvalidOperationException($"Could not listen on port {port}.")));

            Receive<Tcp.Connected>(c =>
            {
                var connection = Context.ActorOf(Props.Create(() => new HostConnection(Sender, Self, _palettes)));
                Sender.Tell(new Tcp.Register(connection));
            });

            Receive<PbmClientProtocol.LaunchClient>(l => l.ClientActor.Tell(new PbmClientProtocol.ClientOpen(Self)));

            Receive<PbmClientProtocol.RequestPalettes>(_ => Sender.Tell(_palettes.ToList()));

            Receive<InvokeCommand>(Run);

            // A running count always has its next tick pending, so closing its session cancels that tick.
            Receive<CloseSession>(c =>
            {
                if (!Timers.IsTimerActive((Sender, c.SessionId))) return;
                Timers.Cancel((Sender, c.SessionId));
                _log.Info("Session [{0}] closed by the client", c.SessionId);
            });

            Receive<Tick>(Count);
        }

        public ITimerScheduler Timers { get; set; }

        private void Count(Tick t)
        {
            t.Client.Tell(new CommandResponse(t.Next.ToString(), t.SessionId, t.Next == t.Last));
            if (t.Next < t.Last)
                Timers.StartSingleTimer((t.Client, t.SessionId), new Tick(t.Client, t.SessionId, t.Next + 1, t.Last), CountInterval);
        }

        private void Run(InvokeCommand cmd)
        {
            var errors = _validator.Validate(cmd).ToList();
            if (errors.Any())
            {
                Sender.Tell(CommandResponse.FromValidationErrors(errors, cmd.SessionId));
                return;
            }

            var args = Demo.Commands[cmd.Name].ExtractArgs(cmd);
            if (cmd.Name == "echo")
            {
                var texts = args.ArgumentValues("message").ToArray();
                var text = string.Join(" ", texts);
                Sender.Tell(new CommandResponse(args.IsArgumentSet("upper") ? text.ToUpperInvariant() : text,
                    cmd.SessionId, true, new Dictionary<string, string[]> { ["message"] = texts }));
                return;
            }

            var value = args.ArgumentValues("count")[0];
            if (!int.TryParse(value, out var last) || last < 1)
            {
                Sender.Tell(new ErroredCommandResponse($"[{value}] is not a whole number of at least 1.", cmd.SessionId));
                return;
            }

            Count(new Tick(Sender, cmd.SessionId, 1, last));
        }

        /// <summary>
        /// The next response of a running count; closing its session cancels the pending one.
        /// </summary>
        private sealed class Tick
        {
            public Tick(IActorRef client, long sessionId, int next, int last)
            {
                Client = client;
                SessionId = sessionId;
                Next = next;
                Last = last;
            }

            public IActorRef Client { get; }
            public long SessionId { get; }
            public int Next { get; }
            public int Last { get; }
        }
    }
}
