using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Petabridge.Cmd.Common.Client;

public interface IPbmClient : IDisposable, IAsyncDisposable
{
    /// <summary>
    ///     Whether or not this client is available for further messages.
    /// </summary>
    bool IsAvailable { get; }

    /// <summary>
    ///     Returns a list of <see cref="CommandPalette" /> that are available for processing
    /// </summary>
    Task<IEnumerable<CommandPalette>> GetAvailablePalettes();

    /// <summary>
    ///     Execute a command in `system[module] command target args` format.
    /// </summary>
    /// <remarks>Uses a default timeout of 5s.</remarks>
    Task<CommandSession> ExecuteTextCommandAsync(string cliText);

    /// <summary>
    ///     Execute a command in `system[module] command target args` format.
    /// </summary>
    Task<CommandSession> ExecuteTextCommandAsync(string cliText, CancellationToken token);
    
    /// <summary>
    ///     Execute a parsed command in `system[module] command target args` format.
    /// </summary>
    /// <remarks>Uses a default timeout of 5s.</remarks>
    Task<CommandSession> ExecuteTextCommandAsync(Command cliText);

    /// <summary>
    ///     Execute a parsed command in `system[module] command target args` format.
    /// </summary>
    Task<CommandSession> ExecuteTextCommandAsync(Command cliText, CancellationToken token);

    /// <summary>
    ///     Used to wait until the client has been remotely shut down or has disposed itself
    /// </summary>
    Task WhenClosed { get; }

    /// <summary>
    ///     Gracefully closes the connection to the Petabridge.Cmd host.
    /// </summary>
    Task CloseAsync();
}
