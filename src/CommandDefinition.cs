/*
 * Validates and stores one command's name and description, and indexes its arguments two ways: by
 * every switch that selects them and by argument name. Construction throws on a null or empty name
 * or description, a name containing whitespace, or a null argument sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Petabridge.Cmd
{
    public sealed class CommandDefinition
    {
        internal const string BuiltIn = "BuiltIn";
        /// <summary>
        /// Matches any single whitespace character, so a name such as "list nodes" is rejected.
        /// </summary>
        internal static Regex WhiteSpaceDetector = new Regex("\\s");

        public CommandDefinition(string name, string description, IEnumerable<CommandArgument> arguments)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException(nameof(name), "name cannot be null or empty");
            if (string.IsNullOrEmpty(description))
                throw new ArgumentNullException(nameof(description), "description cannot be null or empty");
            if (WhiteSpaceDetector.IsMatch(name))
                throw new ArgumentException("Illegal command name [" + name + "]; Command names are not allowed to have whitespace in them.");
            if (arguments == null)
                throw new ArgumentNullException(nameof(arguments), "arguments cannot be null");

            Name = name;
            Description = description;

            // Keyed by switch, so an argument with switches "-n" and "--name" appears under both
            // keys; when two arguments share a switch, the later one in the sequence replaces the
            // earlier entry.
            var byArgUsage = new Dictionary<string, CommandArgument>();
            // Keyed by argument name, so each argument appears once; a repeated name keeps the
            // last argument given.
            var byArgName = new Dictionary<string, CommandArgument>();
            foreach (var argument in arguments)
            {
                byArgName[argument.Name] = argument;
                foreach (var s in argument.Switch.Switches)
                {
                    byArgUsage[s] = argument;
                }
            }

            Arguments = byArgUsage;
            ArgumentsByName = byArgName;
            Type = CommandType.Text;
        }

        public string Name { get; }

        public string Description { get; }

        public CommandType Type { get; }

        public IReadOnlyDictionary<string, CommandArgument> Arguments { get; }

        public IReadOnlyDictionary<string, CommandArgument> ArgumentsByName { get; }


        private bool Equals(CommandDefinition other)
        {
            return string.Equals(Name, other.Name) && string.Equals(Description, other.Description) && Arguments.SequenceEqual(other.Arguments);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj is CommandDefinition && Equals((CommandDefinition) obj);
        }

        /// <summary>
        /// Combines only name and description, which definitions that are equal under Equals also
        /// share, so equal definitions always hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = Name.GetHashCode();
                hashCode = (hashCode*397) ^ Description.GetHashCode();
                return hashCode;
            }
        }
    }
}
