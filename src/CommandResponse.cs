using System;
using System.Collections.Generic;
using Petabridge.Cmd.Validation;

namespace Petabridge.Cmd
{
    public class ErroredCommandResponse : CommandResponse
    {
        public ErroredCommandResponse(string msg, bool final = true) : this(msg, 0, final)
        {
        }

        public ErroredCommandResponse(string msg, long sessionId, bool final = true) : base(msg, sessionId, final)
        {
        }

        public override bool IsError => true;

        public override CommandResponse WithSessionId(long sessionId)
        {
            return new ErroredCommandResponse(Msg, sessionId, Final);
        }
    }

    /// <summary>
    /// Used for storing the results of running a command in a <see cref="ICommandPaletteHandler"/>
    /// </summary>
    public class CommandResponse
    {
        /// <summary>
        /// Empty command type
        /// </summary>
        public static readonly CommandResponse Empty = new CommandResponse("N/A");

        public static readonly Dictionary<string, string[]> EmptyStructuredData = new Dictionary<string, string[]>();

        public CommandResponse(string msg, bool final = true, IReadOnlyDictionary<string, string[]> structuredData = null)
        {
            Msg = msg;
            StructuredData = structuredData ?? EmptyStructuredData;
            Final = final;
            CommandType = CommandType.Text;
            SessionId = 0;
        }

        public CommandResponse(string msg, long sessionId, bool final = true,
            IReadOnlyDictionary<string, string[]> structuredData = null)
        {
            Msg = msg;
            StructuredData = structuredData ?? EmptyStructuredData;
            Final = final;
            CommandType = CommandType.Text;
            SessionId = sessionId;
        }

        public CommandType CommandType { get; }

        /// <summary>
        /// Text message the response should display to the console
        /// </summary>
        public string Msg { get; }

        /// <summary>
        /// Special data associated with the command response
        /// </summary>
        public IReadOnlyDictionary<string, string[]> StructuredData { get; }

        public bool Final { get; }

        /// <summary>
        /// The id of the session to return to.
        /// </summary>
        public long SessionId { get; }

        //special values can be output to the console but the users can't see them
        internal virtual bool IsSpecial => false;

        /// <summary>
        /// Flag indicating whether or not this <see cref="CommandResponse"/> represents an
        /// error of some kind. When a message's <see cref="IsError"/> is set to <c>true</c>,
        /// this indicates to any listeners that this particular <see cref="CommandResponse"/>
        /// should be treated as failed.
        /// </summary>
        /// <remarks>
        /// The full error message should typically be contained in <see cref="Msg"/>, but
        /// this command is here to help separate successful messages from the ones that
        /// encountered failures while having the <see cref="CommandType"/> remain the same.
        ///
        /// Also useful when supplying error details back to downstream listeners.
        /// </remarks>
        public virtual bool IsError => false;

        /// <summary>
        /// Creates a copy of the response with the specified session id
        /// </summary>
        public virtual CommandResponse WithSessionId(long sessionId)
        {
            return new CommandResponse(Msg, sessionId, Final, StructuredData);
        }

        public static CommandResponse FromValidationErrors(IEnumerable<ValidationError> errors)
        {
            var baseMsg = "ERR: could not execute command";
            foreach (var error in errors)
            {
                baseMsg += Environment.NewLine + error.ErrorMessage;
            }

            return new ErroredCommandResponse(baseMsg);
        }

        public static CommandResponse FromValidationErrors(IEnumerable<ValidationError> errors, long sessionId)
        {
            var baseMsg = "ERR: could not execute command";
            foreach (var error in errors)
            {
                baseMsg += Environment.NewLine + error.ErrorMessage;
            }

            return new ErroredCommandResponse(baseMsg, sessionId);
        }

        protected bool Equals(CommandResponse other)
        {
            return CommandType == other.CommandType && string.Equals(Msg, other.Msg) && Final.Equals(other.Final) &&
                   SessionId.Equals(other.SessionId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((CommandResponse) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (int) CommandType;
                hashCode = (hashCode*397) ^ (Msg != null ? Msg.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ Final.GetHashCode();
                hashCode = (hashCode*397) ^ SessionId.GetHashCode();
                return hashCode;
            }
        }

        public override string ToString()
        {
            return SessionId == 0
                ? $"[RESPONSE][FINAL={Final}]: {Msg}"
                : $"[RESPONSE][Session:{SessionId}][FINAL={Final}]: {Msg}";
        }
    }
}
