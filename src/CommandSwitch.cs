/*
 * Wraps the set of switch strings that select one argument and answers membership and overlap
 * queries against other switch sets. Equality and hashing ignore the order in which switches were
 * given.
 */
using System.Collections.Generic;
using System.Linq;

namespace Petabridge.Cmd
{
    /// <summary>
    /// Set of switches that a specific set of <see cref="CommandArgument"/>s
    /// will respond to.
    /// </summary>
    public sealed class CommandSwitch
    {
        public static readonly CommandSwitch Empty = new CommandSwitch(new string[0]);
        private readonly HashSet<string> _switches;

        /// <summary>
        /// The set removes duplicates, so ["-a", "-a"] becomes one switch.
        /// </summary>
        public CommandSwitch(IEnumerable<string> switches) : this(new HashSet<string>(switches))
        {
        }

        /// <summary>
        /// The given set is stored as is, so later changes the caller makes to it show through.
        /// </summary>
        public CommandSwitch(HashSet<string> switches)
        {
            _switches = switches;
        }

        /// <summary>
        /// All of the commands that the command parser will match with this particular
        /// <see cref="CommandArgument"/>.
        /// </summary>
        public ICollection<string> Switches => _switches;

        public bool Contains(string s)
        {
            return Switches.Contains(s);
        }

        public IEnumerable<string> Overlap(CommandSwitch other)
        {
            // Returns the switches present in both sets; CommandDefinitionBuilder treats any
            // result as a clash.
            return Switches.Intersect(other.Switches);
        }

        private bool Equals(CommandSwitch other)
        {
            return _switches.SetEquals(other.Switches);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj is CommandSwitch && Equals((CommandSwitch) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 17;
                foreach (var @switch in Switches)
                {
                    // Each switch hash is XORed with 13 and multiplied into the total; because
                    // multiplication is commutative, the set's iteration order does not change the
                    // result.
                    hashCode *= 13 ^ @switch.GetHashCode();
                }
                return hashCode;
            }

        }
    }
}
