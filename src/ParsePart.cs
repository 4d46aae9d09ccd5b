namespace Petabridge.Cmd;

/// <summary>
///     Represents the sections of a Petabridge.Cmd command.
/// </summary>
public enum ParsePart
{
    /// <summary>
    /// The module component i.e [cluster]
    /// </summary>
    Module, 
    
    /// <summary>
    /// The `command` component i.e `status` in `cluster.status mycluster`
    /// </summary>
    Command,
        
    /// <summary>
    /// The ` mycluster` component of the command text. 
    /// </summary>
    CommandArgument,
    
    /// <summary>
    /// Used when <see cref="CommandArgument"/> supports values. i.e. within ```cluster.status -host `` Or ``cluster.script -file `C:\Temp\cluster.script`  ``
    /// </summary>
    CommandArgumentValue,
    
    /// <summary>
    /// Used when we're unable to parse the input text.
    /// </summary>
    Unknown 
}
