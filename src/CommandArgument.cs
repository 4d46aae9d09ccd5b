using System;

namespace Petabridge.Cmd
{
    /// <summary>
    /// Used for describing the rules and semantics of different commands that are available
    /// in a <see cref="CommandDefinition"/>.
    /// </summary>
    public sealed class CommandArgument
    {
        private static readonly string[] EmptyDefaults = new string[0];

        public CommandArgument(string name, string[] switches, string description, bool mandatory = false, bool allowMultiple = false, bool isFlag = false, string[] defaultValues = null)
        {
            Name = name;
            Switch = new CommandSwitch(switches);
            Description = description;
            DefaultValues = defaultValues ?? EmptyDefaults;
            IsFlag = isFlag;
            Mandatory = mandatory;
            AllowMultiple = allowMultiple;
        }

        public bool Mandatory { get; }

        public string Name { get; }

        public CommandSwitch Switch { get; }

        public bool AllowMultiple { get; }

        public string Description { get; }
        public string[] DefaultValues { get; }

        /// <summary>
        /// If a value is treated as a "flag," then only its presence in the argument is
        /// evaluated and its value will be <see cref="string.Empty"/>
        /// </summary>
        public bool IsFlag { get; }

        private bool Equals(CommandArgument other)
        {
            return string.Equals(Name, other.Name) && Switch.Equals(other.Switch);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj is CommandArgument && Equals((CommandArgument) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (Name.GetHashCode()*397) ^ Switch.GetHashCode();
            }
        }
    }
}
