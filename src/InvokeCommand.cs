namespace Petabridge.Cmd
{
    /// <summary>
    /// Internal message to invoke a command with a specified session id
    /// </summary>
    internal sealed class InvokeCommand : Command
    {
        public InvokeCommand(long sessionId, Command command)
            : base(command.Module, command.Name, command.Arguments)
        {
            SessionId = sessionId;
            Command = command;
        }

        public long SessionId { get; }

        public Command Command { get; }

        private bool Equals(InvokeCommand other)
        {
            return base.Equals(other) && SessionId == other.SessionId && Command.Equals(other.Command);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
            var cast = obj as InvokeCommand;
            return cast != null && Equals(cast);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"/> is suitable for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = base.GetHashCode();
                hashCode = (hashCode*397) ^ SessionId.GetHashCode();
                hashCode = (hashCode*397) ^ Command.GetHashCode();
                return hashCode;
            }
        }

        public override string ToString()
        {
            return Command.ToString();
        }
    }
}
