/*
 * Runs the client against a real CommandHost over TCP and in memory. HostFixture starts one actor
 * system for the test class, collects every log event into Logs, and starts the host on a port the
 * OS picks. Each test opens its own client with Connect, sends command text, and gathers the
 * responses with Responses, which waits until the stream completes. The kill-switch test also
 * reads the host's log lines to check that the host closed the session.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Akka.Actor;
using Akka.Event;
using Akka.Streams;
using Akka.Streams.Dsl;
using Host;
using Petabridge.Cmd;
using Petabridge.Cmd.Common.Client;
using Petabridge.Cmd.Common.Client.Stages;
using Xunit;

namespace Cmd.Tests
{
    /// <summary>
    /// xUnit calls InitializeAsync before the first test of the class and DisposeAsync after the
    /// last one, so all tests in ClientTests share this host and actor system.
    /// </summary>
    public sealed class HostFixture : IAsyncLifetime
    {
        public ActorSystem System { get; private set; }
        public IActorRef Host { get; private set; }
        public IPEndPoint Address { get; private set; }
        public ConcurrentQueue<string> Logs { get; } = new ConcurrentQueue<string>();

        public async Task InitializeAsync()
        {
            // Info lines must reach the collector, because the kill-switch test searches for the
            // host's "closed by the client" line; a WARNING level would drop them.
            System = ActorSystem.Create("tests", "akka.loglevel = DEBUG");
            var logs = Logs;
            // Subscribing to the LogEvent base type delivers events of every level that pass the
            // configured log level.
            System.EventStream.Subscribe(System.ActorOf(Props.Create(() => new LogCollector(logs))), typeof(LogEvent));
            (Host, Address) = await CommandHost.Start(System, 0);
        }

        /// <summary>
        /// Terminating the system also stops the host actor, its connections and any client actors
        /// created in it.
        /// </summary>
        public Task DisposeAsync() => System.Terminate();

        private sealed class LogCollector : ReceiveActor
        {
            public LogCollector(ConcurrentQueue<string> logs) => Receive<LogEvent>(e => logs.Enqueue(e.ToString()));
        }
    }

    public class ClientTests : IClassFixture<HostFixture>
    {
        /// <summary>
        /// Every wait on a stream or task uses this bound, so a stream that never completes fails
        /// the test instead of hanging it.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);
        private readonly HostFixture _host;

        public ClientTests(HostFixture host) => _host = host;

        private Task<IPbmClient> Connect() => PetabridgeCmdClient.Get(_host.System).StartRemoteClient(_host.Address);

        /// <summary>
        /// RunAggregate completes only when the stream does, that is, after the final response.
        /// Each step builds a new list from the old one plus the response.
        /// </summary>
        private Task<IReadOnlyList<CommandResponse>> Responses(CommandSession session) =>
            session.Stream.RunAggregate((IReadOnlyList<CommandResponse>)new List<CommandResponse>(),
                (all, rsp) => all.Append(rsp).ToList(), _host.System.Materializer()).WaitAsync(Timeout);

        [Fact]
        public async Task Remote_client_lists_the_host_palettes()
        {
            var client = await Connect();
            // The host holds only the Demo palette, so exactly one palette must come back and it
            // must equal the definition sent over the wire.
            Assert.Equal(CommandHost.Demo, Assert.Single(await client.GetAvailablePalettes()));
            await client.CloseAsync();
        }

        [Fact]
        public async Task Remote_client_runs_typed_text()
        {
            var client = await Connect();
            // In the host, -m a -m b gives texts ["a", "b"], joined as "a b"; -u is set, so the
            // message is "A B". It is sent as a single final response whose structured data keeps
            // the raw texts.
            var rsp = Assert.Single(await Responses(await client.ExecuteTextCommandAsync("demo echo -m a -m b -u")));
            Assert.Equal("A B", rsp.Msg);
            // A command that reached the host carries a non-zero session id, unlike the commands
            // refused before sending in Invalid_commands_are_answered_by_the_client.
            Assert.True(rsp.Final && rsp.SessionId > 0);
            Assert.Equal(new[] { "a", "b" }, rsp.StructuredData["message"]);
            await client.CloseAsync();
        }

        [Fact]
        public async Task Remote_client_runs_a_built_command()
        {
            var client = await Connect();
            var command = new CommandBuilder().WithModule("demo").WithCommand("echo").WithArgument("-m", "x").Build();
            Assert.Equal("x", Assert.Single(await Responses(await client.ExecuteTextCommandAsync(command))).Msg);
            await client.CloseAsync();
        }

        [Fact]
        public async Task Count_streams_its_responses_and_refuses_a_bad_number()
        {
            var client = await Connect();
            // The host parses last = 3 and sends "1" (final false, since 1 != 3). It then
            // schedules ticks 2 and 3 at 100 ms intervals; tick 3 has Next == Last, so it is final
            // and schedules nothing.
            var rsps = await Responses(await client.ExecuteTextCommandAsync("demo count -n 3"));
            Assert.Equal(new[] { "1", "2", "3" }, rsps.Select(r => r.Msg));
            Assert.Equal(new[] { false, false, true }, rsps.Select(r => r.Final));

            // "x" fails int.TryParse, so the host answers with a single ErroredCommandResponse and
            // starts no ticks.
            var bad = Assert.Single(await Responses(await client.ExecuteTextCommandAsync("demo count -n x")));
            Assert.True(bad.IsError);
            await client.CloseAsync();
        }

        [Fact]
        public async Task Terminate_when_cancels_an_open_upstream_after_the_final_response()
        {
            // The third response follows a final one, and Source.Never keeps the upstream open, so
            // only TerminateWhen can end this stream.
            var rsps = new[] { new CommandResponse("1", 1, false), new CommandResponse("2", 1, true), new CommandResponse("3", 1, false) };
            // WatchTermination(Keep.Right) yields a task that completes when the upstream finishes
            // or is cancelled; Keep.Both pairs it with the Sink.Seq result.
            var (upstream, passed) = Source.From(rsps).Concat(Source.Never<CommandResponse>()).WatchTermination(Keep.Right)
                .Via(ShutdownFlows.TerminateWhen<CommandResponse>(r => r.Final))
                .ToMaterialized(Sink.Seq<CommandResponse>(), Keep.Both).Run(_host.System.Materializer());
            // The final response "2" itself still passes through, while "3" is cut off.
            Assert.Equal(new[] { "1", "2" }, (await passed.WaitAsync(Timeout)).Select(r => r.Msg));
            // This completes only if TerminateWhen cancelled the upstream; otherwise Source.Never
            // would keep it open until the timeout.
            await upstream.WaitAsync(Timeout);
        }

        [Fact]
        public async Task Kill_switch_stops_the_command_on_the_host()
        {
            var client = await Connect();
            // 100 ticks at 100 ms intervals take about 10 s, so the count is still running when
            // the kill switch fires.
            var session = await client.ExecuteTextCommandAsync("demo count -n 100");
            var seen = new ConcurrentQueue<CommandResponse>();
            // RunContinuationsAsynchronously keeps the test's continuation off the stream thread
            // that calls TrySetResult.
            var two = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var done = session.Stream.RunForeach(r =>
            {
                seen.Enqueue(r);
                if (seen.Count == 2) two.TrySetResult(true);
            }, _host.System.Materializer());
            await two.Task.WaitAsync(Timeout);
            // The host only logs the close and cancels the pending tick once it has received
            // CloseSession for this client and session.
            session.KillSwitch.Shutdown();
            await done.WaitAsync(Timeout);

            var id = seen.First().SessionId;
            // 600 ms is six count intervals. An uncancelled count would pass 4 responses well
            // within that time.
            await Task.Delay(600);
            // Two responses were seen before shutdown; at most one more may already have been in
            // flight.
            Assert.True(seen.Count < 4);
            // The host writes this line only when a tick timer for the session was still active,
            // so it shows that the running count was cancelled.
            Assert.Contains(_host.Logs, l => l.Contains($"Session [{id}] closed by the client"));
            // At most one response was already on its way when the host closed the session.
            Assert.True(_host.Logs.Count(l => l.Contains($"for SessionId [{id}], which is no longer active")) <= 1);
            await client.CloseAsync();
        }

        [Fact]
        public async Task Invalid_commands_are_answered_by_the_client()
        {
            var client = await Connect();
            // The first text lacks the mandatory -m; the second names a module the client's
            // palettes do not have.
            foreach (var text in new[] { "demo echo -u", "nosuch echo -m a" })
            {
                var rsp = Assert.Single(await Responses(await client.ExecuteTextCommandAsync(text)));
                Assert.True(rsp.IsError);
                // A session id of 0 means the command was never given one, so the host did not
                // answer it.
                Assert.Equal(0, rsp.SessionId); // no session id: the host never saw it
            }

            await client.CloseAsync();
        }

        [Fact]
        public async Task A_closed_client_refuses_and_a_failed_connect_reports()
        {
            var client = await Connect();
            await client.CloseAsync();
            Assert.False(client.IsAvailable);
            await client.WhenClosed.WaitAsync(Timeout);
            client.Dispose();
            await Assert.ThrowsAsync<PbmClientClosedException>(() => client.GetAvailablePalettes());
            await Assert.ThrowsAsync<PbmClientClosedException>(() => client.ExecuteTextCommandAsync("demo echo -m a"));

            // Starting and stopping a listener frees a port the OS picked, so a connect there is
            // very likely refused. The test expects the client to report that refusal as
            // PbmClientClosedException.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var unused = (IPEndPoint)listener.LocalEndpoint;
            listener.Stop();
            await Assert.ThrowsAsync<PbmClientClosedException>(() =>
                PetabridgeCmdClient.Get(_host.System).StartRemoteClient(unused));
        }

        [Fact]
        public async Task Local_client_talks_to_the_host_in_memory()
        {
            // No TCP here; the stub host serves this path through its LaunchClient and
            // RequestPalettes handlers and answers commands to the sender directly.
            var client = new LocalPbmClient(_host.System, _host.Host);
            Assert.Equal(CommandHost.Demo, Assert.Single(await client.GetAvailablePalettes()));
            var rsp = Assert.Single(await Responses(await client.ExecuteTextCommandAsync("demo echo -m hi")));
            Assert.Equal("hi", rsp.Msg);
            await client.CloseAsync();
            Assert.False(client.IsAvailable);
        }
    }
}
