using System.Collections;
using System.Collections.Generic;

namespace Petabridge.Cmd.Util
{
    /// <summary>
    /// A stack with a fixed capacity that discards the oldest item once capacity is reached.
    /// </summary>
    internal interface IFixedSizeStack<T> : IEnumerable<T>, ICollection
    {
        int Capacity { get; }

        T Peek();

        T Pop();

        void Push(T item);

        T[] ToArray();

        void Clear();
    }
}
