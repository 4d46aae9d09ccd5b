// Usage: dotnet run --project examples/Client -- <host:port> [command text]
// Without a command it prints the help of the host's palettes; with one it prints each response.
using System;
using System.Linq;
using System.Net;
using Akka.Actor;
using Akka.Streams;
using Petabridge.Cmd;
using Petabridge.Cmd.Common.Client;

var colon = args[0].LastIndexOf(':');
var host = new DnsEndPoint(args[0].Substring(0, colon), int.Parse(args[0].Substring(colon + 1)));
var system = ActorSystem.Create("client", "akka.loglevel = WARNING");
var client = await PetabridgeCmdClient.Get(system).StartRemoteClient(host);

if (args.Length == 1)
{
    var palettes = await client.GetAvailablePalettes();
    Console.WriteLine(CommandHelp.GlobalHelp(palettes.ToDictionary(p => p.ModuleName, p => new CommandHelp(p))).Msg);
}
else
{
    var session = await client.ExecuteTextCommandAsync(string.Join(" ", args.Skip(1)));
    await session.Stream.RunForeach(rsp => Console.WriteLine(rsp.Msg), system.Materializer());
}

await client.CloseAsync();
await system.Terminate();
