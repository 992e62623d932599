/*
 * Collection that orders values by integer key, lowest first and equal keys in insertion order,
 * held in one list kept sorted. TryAdd places each item by its key, and TryTake removes the front,
 * so copies and enumeration show items in that order.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace FinanceManagement.Core.Collections
{
    public class SimplePriorityQueue<TPriority, TValue> : IProducerConsumerCollection<KeyValuePair<int, TValue>>
    {
        private readonly List<KeyValuePair<int, TValue>> _queue = new();

        public bool TryAdd(KeyValuePair<int, TValue> item)
        {
            // Inserts after the last key not above the new one: keys 1,3,5 plus a new 3 gives
            // 1,3,3,5 with the new 3 placed after the old one. With no such key, FindLastIndex
            // gives -1, so the item goes to index 0.
            var index = _queue.FindLastIndex(x => x.Key <= item.Key) + 1;
            _queue.Insert(index, item);
            return true;
        }

        public bool TryTake(out KeyValuePair<int, TValue> item)
        {
            return TryDequeue(out item);
        }

        private bool TryDequeue(out KeyValuePair<int, TValue> item)
        {
            // An empty queue yields the default value and false instead of throwing.
            if (_queue.Count == 0)
            {
                item = default;
                return false;
            }

            item = _queue[0];
            _queue.RemoveAt(0);
            return true;
        }

        public int Count => _queue.Count;

        #region IProducerConsumerCollection<T> Members

        void ICollection.CopyTo(Array array, int index) => CopyTo((KeyValuePair<int, TValue>[])array, index);

        public void CopyTo(KeyValuePair<int, TValue>[] destination, int destStartingIndex)
        {
            _queue.CopyTo(destination, destStartingIndex);
        }

        public KeyValuePair<int, TValue>[] ToArray()
        {
            return _queue.ToArray();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public IEnumerator<KeyValuePair<int, TValue>> GetEnumerator()
        {
            foreach (var i in _queue) yield return i;
        }

        /// <summary>
        /// No internal locking is done, and SyncRoot is the queue itself.
        /// </summary>
        public bool IsSynchronized => false;

        public object SyncRoot => this;

        #endregion
    }
}
