/*
 * Holds one value of any type in a read-only property.
 */
namespace Petabridge.Cmd.Common.Util
{
    sealed class NoLogEnvelope<T>
    {
        public NoLogEnvelope(T msg)
        {
            Msg = msg;
        }

        public T Msg { get; }
    }
}
