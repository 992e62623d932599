/*
 * A thread-safe producer/consumer collection that serves the lowest integer key first and keeps
 * first-in-first-out order within one key. A single lock guards the map of key to queue and the
 * running count. Reads copy items out under that lock, so callers always see a consistent state.
 */
using System.Collections;
using System.Collections.Concurrent;

namespace FinanceManagement.Core.Collections;

public class SimplePriorityQueue<TPriority, TValue> : IProducerConsumerCollection<KeyValuePair<int, TValue>>
{
    private readonly object _syncRoot = new object();
    /// <summary>
    /// SortedDictionary enumerates keys in ascending order. For example, with keys 1 and 3 holding
    /// items, TryTake returns the oldest item under key 1.
    /// </summary>
    private readonly SortedDictionary<int, Queue<TValue>> _queues = new SortedDictionary<int, Queue<TValue>>();
    /// <summary>
    /// Equals the total item count across all queues, so Count needn't sum them.
    /// </summary>
    private int _count;

    public bool TryAdd(KeyValuePair<int, TValue> item)
    {
        lock (_syncRoot)
        {
            // A key gets a queue on first use, and no queue is ever removed, even when it is
            // emptied.
            if (!_queues.TryGetValue(item.Key, out var queue))
            {
                queue = new Queue<TValue>();
                _queues.Add(item.Key, queue);
            }

            queue.Enqueue(item.Value);
            _count++;
            // There is no capacity limit, so adding always succeeds.
            return true;
        }
    }

    public bool TryTake(out KeyValuePair<int, TValue> item)
    {
        lock (_syncRoot)
        {
            foreach (var pair in _queues)
            {
                // Emptied queues stay in the map and are skipped here.
                if (pair.Value.Count > 0)
                {
                    item = new KeyValuePair<int, TValue>(pair.Key, pair.Value.Dequeue());
                    _count--;
                    return true;
                }
            }
        }

        // Reached only when every queue is empty.
        item = default;
        return false;
    }

    public int Count
    {
        get
        {
            lock (_syncRoot)
            {
                return _count;
            }
        }
    }

    void ICollection.CopyTo(Array array, int index)
    {
        ToArray().CopyTo(array, index);
    }

    public void CopyTo(KeyValuePair<int, TValue>[] destination, int destStartingIndex)
    {
        ToArray().CopyTo(destination, destStartingIndex);
    }

    public KeyValuePair<int, TValue>[] ToArray()
    {
        lock (_syncRoot)
        {
            // Builds items in take order, ascending key and then arrival order.
            var items = new List<KeyValuePair<int, TValue>>(_count);
            foreach (var pair in _queues)
            {
                foreach (var value in pair.Value)
                {
                    items.Add(new KeyValuePair<int, TValue>(pair.Key, value));
                }
            }

            return items.ToArray();
        }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    public IEnumerator<KeyValuePair<int, TValue>> GetEnumerator()
    {
        // Iterates over a snapshot, so adds or takes during enumeration don't affect it.
        foreach (var item in ToArray())
        {
            yield return item;
        }
    }

    public bool IsSynchronized => true;
    public object SyncRoot => _syncRoot;
}
