using System.Threading.Tasks;
using Akka;
using Akka.Streams;
using Akka.Streams.Dsl;

namespace Petabridge.Cmd.Common.Client;

/// <summary>
///     The responses of one command, returned by <see cref="IPbmClient.ExecuteTextCommandAsync(string)" />.
/// </summary>
public sealed class CommandSession
{
    public CommandSession(Source<CommandResponse, Task<Done>> stream, UniqueKillSwitch killSwitch)
    {
        Stream = stream;
        KillSwitch = killSwitch;
    }

    /// <summary>
    ///     The responses of the command; completes after the final one.
    /// </summary>
    public Source<CommandResponse, Task<Done>> Stream { get; }

    /// <summary>
    ///     Stops the command early.
    /// </summary>
    public UniqueKillSwitch KillSwitch { get; }
}
