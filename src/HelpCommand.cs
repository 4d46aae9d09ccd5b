using System;
using System.Collections.Generic;

namespace Petabridge.Cmd
{
    /// <summary>
    /// Special command class - used for getting help about commands.
    /// </summary>
    public class HelpCommand : Command
    {
        public HelpCommand(string module, string name, IEnumerable<Tuple<string, string>> arguments) : base(module, name, arguments)
        {
        }
    }
}
