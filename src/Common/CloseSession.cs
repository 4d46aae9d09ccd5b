namespace Petabridge.Cmd.Common
{
    /// <summary>
    /// Message that indicates the client connection should be closed by the server. The connection, not the server.
    /// </summary>
    public sealed class CloseSession
    {
        public CloseSession(long sessionId)
        {
            SessionId = sessionId;
        }

        public long SessionId { get; }

        private bool Equals(CloseSession other)
        {
            return SessionId == other.SessionId;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj is CloseSession && Equals((CloseSession)obj);
        }

        public override int GetHashCode()
        {
            return SessionId.GetHashCode();
        }
    }
}
