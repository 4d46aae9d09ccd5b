/*
 * Steps forward through a list without end, wrapping from the last element back to the first, and
 * can also step back toward the start. The position is a single index that starts at -1, so
 * MoveNext must succeed before Current is read.
 */
using System.Collections;
using System.Collections.Generic;

namespace Petabridge.Cmd.Util
{
    /// <summary>
    /// Circular iterator class that supports iterating over enumerables
    /// in a circular fashion.
    /// NOTE: This class is explicit about forward and backward iterating,
    /// there is no IEnumerator.Reset to prevent accidental reset.
    /// Call reset programmatically if needed.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal sealed class CircularIterator<T> : IEnumerator<T>
    {
        IList<T> _collection;
        /// <summary>
        /// -1 means "before the first element", so the first MoveNext lands on index 0.
        /// </summary>
        int _count = -1;

        public CircularIterator(IList<T> collection)
        {
            _collection = collection;
        }

        public void Dispose()
        {
            _collection = null;
        }

        public bool MoveNext()
        {
            if (_collection != null && _collection.Count > 0)
            {
                // Wraps around. With 3 items the index goes -1, 0, 1, 2, 0, and so on. This never
                // returns false for a non-empty list, so a caller looping on it must stop by
                // itself.
                _count = ++_count % _collection.Count;
                return true;
            }
            return false;
        }

        public void Reset()
        {
            _count = -1;
        }

        public T Current => _collection[_count];

        object IEnumerator.Current => Current;

        public bool MoveBack()
        {
            // Requires the index to be above 0, so stepping back stops at the first element
            // instead of wrapping. From index 2 it goes to 1, then 0, then returns false.
            if (_collection != null && _collection.Count > 0 && _count > 0)
            {
                _count = --_count % _collection.Count;
                return true;
            }
            return false;
        }
    }
}
