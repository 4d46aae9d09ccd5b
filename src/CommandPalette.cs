using System.Collections.Generic;
using System.Linq;

namespace Petabridge.Cmd
{
    /// <summary>
    /// Dictionary of available commands that a specific module will accept, including their
    /// descriptions. 
    /// </summary>
    public sealed class CommandPalette
    {
        public CommandPalette(string moduleName, IEnumerable<CommandDefinition> commands)
        {
            ModuleName = moduleName;
            Commands = commands.ToDictionary(x => x.Name, x => x);
        }

        /// <summary>
        /// Name of the module this command sits in
        /// </summary>
        public string ModuleName { get; }

        /// <summary>
        /// Read-only dictionary of available commands
        /// </summary>
        public IReadOnlyDictionary<string, CommandDefinition> Commands { get; }


        private bool Equals(CommandPalette other)
        {
            return string.Equals(ModuleName, other.ModuleName) && Commands.Values.SequenceEqual(other.Commands.Values);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj is CommandPalette && Equals((CommandPalette) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = ModuleName.GetHashCode();
                hashCode = (hashCode*397) ^ Commands.Count;
                return hashCode;
            }
        }
    }
}
