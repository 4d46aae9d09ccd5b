/*
 * Stands in for the command host: `dotnet run --project stubs/Host -- [port]` listens on
 * 127.0.0.1 (port 9110 by default, 0 for one the OS picks) until Ctrl+C.
 */
using System;
using System.Threading.Tasks;
using Akka.Actor;
using Host;

var port = args.Length > 0 ? int.Parse(args[0]) : 9110;
var system = ActorSystem.Create("command-host", "akka.loglevel = WARNING");
var (_, address) = await CommandHost.Start(system, port);
Console.WriteLine($"Command host listening on {address}. Press Ctrl+C to stop.");

var stopped = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) =>
{
    e.Cancel = true;
    stopped.TrySetResult();
};
await stopped.Task;
await system.Terminate();
