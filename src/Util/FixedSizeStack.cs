/*
 * Keeps the most recent items in a fixed-size array used as a ring. _head is the slot of the
 * newest item and _size is how many items are valid. A push past capacity overwrites the oldest
 * slot, so only the newest Capacity items remain. Reads walk backward from _head with wrap-around,
 * so ToArray, the enumerator and CopyTo all return items newest first. When the stack is empty,
 * Peek and Pop return default(T), which cannot be told apart from a stored default value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Petabridge.Cmd.Util
{
    /// <summary>
    /// A stack with a fixed capacity that discards the oldest item
    /// in the stack once capacity is reached. The newest items are
    /// always pushed/popped to/from the top/head.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class FixedSizeStack<T> : IFixedSizeStack<T> {
        public const int DEFAULT_CAPACITY = 10;
        /// <summary>
        /// The number of valid items, from 0 to Capacity. Slots outside this range keep old values
        /// but are never read.
        /// </summary>
        protected int _size;
        /// <summary>
        /// The index of the newest item. It is only meaningful while _size &gt; 0.
        /// </summary>
        protected int _head;
        protected T[] _buffer;

        /// <summary>
        /// Constructor using the default capacity of 10
        /// </summary>
        public FixedSizeStack() : this(DEFAULT_CAPACITY)
        {
        }

        /// <summary>
        /// Constructor taking capacity as input
        /// </summary>
        /// <param name="capacity">Capacity, default is 10</param>
        public FixedSizeStack(int capacity)
        {
            // Rejecting zero keeps every later "% Capacity" from dividing by zero.
            if (capacity <= 0)
                throw new ArgumentOutOfRangeException("capacity", "capacity must be greater than 0");

            this.Capacity = capacity;
            this._size = 0;
            this._head = 0;
            this._buffer = new T[capacity];
        }

        /// <summary>
        /// Returns the fixed capacity of the stack
        /// </summary>
        public int Capacity { get; }

        /// <summary>
        /// Peek the last item.
        /// </summary>
        public virtual T Peek()
        {
            #pragma warning disable CS8601 // Possible null reference assignment.
            var item = default(T);
            #pragma warning restore CS8601 // Possible null reference assignment.
            // Checks Count rather than the buffer, because slots left over from popped items still
            // hold values.
            if(this.Count > 0)
                return this._buffer[this._head];
            
            return item;
            
        }
        
        /// <summary>
        /// Pop the last item.
        /// </summary>
        public virtual T Pop()
        {
            #pragma warning disable CS8601 // Possible null reference assignment.
            var item = default(T);
            #pragma warning restore CS8601 // Possible null reference assignment.
            if (this.Count > 0)
            {
                item = this._buffer[this._head];
                // Moves _head back one slot with wrap-around. The "+ Capacity" step is needed
                // because C# % keeps the sign. With Capacity 3 and head 0, -1 % 3 is -1, then (-1
                // + 3) % 3 = 2.
                this._head = (((this._head - 1) % this.Capacity) + this.Capacity) % this.Capacity;
                this._size--;
            }
            return item;
        }

        /// <summary>
        /// Push an item.
        /// </summary>
        public virtual void Push(T item)
        {
            // The head does not move when the stack is empty, so the first item goes into the
            // current head slot. With capacity 3, pushing a, b, c fills slots 0 to 2. Pushing d
            // moves the head to 0 and overwrites a, and _size stays 3, so ToArray gives d, c, b.
            if (this._size > 0)
                this._head = (this._head + 1) % this.Capacity;
            this._buffer[this._head] = item;
            if (this.Count < this.Capacity)
                this._size++;
        }
        
        /// <summary>
        /// Copy items into a new array to return. The items are in FILO order.
        /// </summary>
        public virtual T[] ToArray()
        {
            var items = new T[this._size];
            var size = this._size;
            var head = this._head;
            for(var i = 0; i < size; i++)
                items[i] = this._buffer[((head - i) % this.Capacity + this.Capacity) % this.Capacity];
            return items;
        }

        /// <summary>
        /// Clear the buffer
        /// </summary>
        public virtual void Clear()
        {
            // Resets only the counters. The next Push writes to slot 0 and old values are simply
            // overwritten later.
            this._size = 0;
            this._head = 0;
        }
        
        /// <summary>
        /// Iterate the stack from the most recently added item to oldest
        /// </summary>
        public virtual IEnumerator<T> GetEnumerator()
        {
            var head = this._head;
            for (var i = 0; i < this._size; i++)
                yield return this._buffer[(((head - i) % this.Capacity) + this.Capacity) % this.Capacity];
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        public virtual void CopyTo(T[] array, int index, int count)
        {
            // Reads from a copy of the ring, and count is clamped to _size. The destination is not
            // bounds-checked, so an array that is too short throws partway through.
            var buffer = new T[this.Capacity];
            var head = 0;
            var size = 0;
            this._buffer.CopyTo(buffer, 0);
            head = this._head;
            size = this._size;
            if (count > size)
                count = size;
            for (var i = 0; i < count; i++)
            {
                array[index] = buffer[((head - i) % this.Capacity + this.Capacity) % this.Capacity];
                ++index;
            }
        }
        public virtual void CopyTo(T[] array)
        {
            this.CopyTo(array, 0);
        }
        public virtual void CopyTo(T[] array, int index)
        {
            this.CopyTo(array, index, this.Count);
        }
        public virtual void CopyTo(Array array, int index)
        {
            // The cast requires an array of exactly T, and any other array type throws
            // InvalidCastException.
            this.CopyTo((T[])array, index);
        }

        public virtual int Count
        {
            get
            {
                return this._size;
            }
        }
        public virtual object SyncRoot { get; private set; }
        public virtual bool IsSynchronized
        {
            get
            {
                return false;
            }
        }
    }
}
