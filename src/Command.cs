using System;
using System.Collections.Generic;
using System.Linq;

namespace Petabridge.Cmd
{
    /// <summary>
    /// Used for storing specialized request into the user's command console
    /// </summary>
    public class Command
    {
        /// <summary>
        /// Empty command type
        /// </summary>
        public static readonly Command Empty = new Command("none", "none", new List<Tuple<string, string>>());

        public Command(string module, string name, IEnumerable<Tuple<string, string>> arguments)
        {
            Module = module;
            Name = name;
            Arguments = arguments.ToList();
        }

        /// <summary>
        /// Name of the module that's processing this command
        /// </summary>
        public string Module { get; }

        /// <summary>
        /// Name of the verb we're using with this command
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Arguments that were passed in with this command
        /// </summary>
        public IReadOnlyList<Tuple<string, string>> Arguments { get; }

        private bool Equals(Command other)
        {
            return string.Equals(Module, other.Module) && string.Equals(Name, other.Name) &&
                   new HashSet<Tuple<string, string>>(Arguments).SetEquals(other.Arguments);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            var cast = obj as Command;

            return cast != null && Equals(cast);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = Module.GetHashCode();
                hashCode = (hashCode*397) ^ Name.GetHashCode();
                hashCode = (hashCode*397) ^ Arguments.Distinct().Aggregate(0, (h, a) => h ^ a.GetHashCode());
                return hashCode;
            }
        }

        public override string ToString()
        {
            return ToString(false);
        }

        public string ToString(bool includeArgs)
        {
            if (!includeArgs) return $"{Module}.{Name}";
            var argString = string.Join(",", Arguments.Select(x => x.Item1 + "=" + x.Item2));
            return $"{Module}.{Name}([{argString}])";
        }

        internal InvokeCommand WithSessionId(long sessionId)
        {
            return new InvokeCommand(sessionId, this);
        }
    }
}
