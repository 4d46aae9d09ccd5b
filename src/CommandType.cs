namespace Petabridge.Cmd;

/// <summary>
/// The types of response that can be sent from a <see cref="ICommandPaletteHandler"/> for a given <see cref="Command"/>.
/// </summary>
public enum CommandType
{
    Text,
    Tabular,
    Metric
}
