/*
 * Wraps a Queue of MessageHandlerBase behind one lock object, so producers and consumers on
 * different threads can share it. Every read or write of the queue happens inside that lock. All
 * enqueue methods reject null, so the queue never holds null and a read item is never null. Peek
 * and dequeue methods come in three forms: plain Try, which returns false when empty; OrEmpty,
 * which returns true when empty; and IfMultiple, which acts only when two or more items are
 * queued. The array methods return copies taken under the lock.
 */
using System.Collections.Generic;

public class ThreadSafeQueue
{
    public bool TryPeekIfMultiple(out MessageHandlerBase item)
    {
        item = null;

        lock (_lockObj)
        {
            // Needs at least two queued items, so the last item stays in place.
            if (_queue.Count <= 1) return false;
            item = _queue.Peek();
        }

        // Because no null is ever enqueued, this is true whenever an item was read.
        return item != null;
    }

    public bool TryPeek(out MessageHandlerBase item) {
        item = null;

        lock (_lockObj)
        {
            if (_queue.Count <= 0) return false;
            item = _queue.Peek();
        }

        return item != null;
    }

    /// <summary>
    /// The value may be out of date as soon as the lock is released.
    /// </summary>
    public int Count
    {
        get
        {
            lock (_lockObj)
            {
                return _queue.Count;
            }
        }
    }

    /// <summary>
    /// The single lock that guards every access to _queue.
    /// </summary>
    private readonly object _lockObj = new object();
    public ThreadSafeQueue()//construct
    {

    }

    private Queue<MessageHandlerBase> _queue = new Queue<MessageHandlerBase>();

    public bool TryPeekOrEmpty(out MessageHandlerBase item) {
        item = null;

        lock (_lockObj)
        {
            // When empty, this returns true with item null, so true means "empty or read"; the
            // caller tells the two apart by checking item.
            if (_queue.Count <= 0) return true;
            item = _queue.Peek();
        }

        return item != null;
    }

    public bool TryDequeue(out MessageHandlerBase item)
    {
        item = null;

        lock (_lockObj)
        {
            if (_queue.Count <= 0) return false;
            item = _queue.Dequeue();
        }

        return item != null;
    }

    public bool TryEnqueue(MessageHandlerBase item)
    {
        // Rejecting null keeps the queue free of nulls, which the Try methods' return values rely
        // on.
        if (item == null)
            return false;

        lock (_lockObj)
            _queue.Enqueue(item);

        return true;
    }

    public MessageHandlerBase[] SnapshotItems()
    {
        lock (_lockObj)
        {
            // ToArray copies the items in dequeue order, so callers can iterate without holding
            // the lock.
            return _queue.ToArray();
        }
    }

    public bool TryEnqueueMonitor(MessageHandlerBase item)
    {
        if (item == null) return false;

        lock (_lockObj) _queue.Enqueue(item);

        return true;
    }

    public bool TryDequeueOrEmpty(out MessageHandlerBase item)
    {
        item = null;

        lock (_lockObj)
        {
            // As with TryPeekOrEmpty, an empty queue gives true with item null.
            if (_queue.Count <= 0) return true;
            item = _queue.Dequeue();
        }

        return item != null;
    }

    public void Clear()
    {
        lock (_lockObj)
        {
            _queue.Clear();
        }
    }
    public bool TryDequeueIfMultiple(out MessageHandlerBase item) {
        item = null;

        lock (_lockObj)
        {
            if (_queue.Count <= 1) return false;
            // Removes the head only when another item stays behind.
            item = _queue.Dequeue();
        }

        return item != null;
    }

    public void ClearQueue() {
        lock (_lockObj)
        {
            _queue.Clear();
        }
    }

    public MessageHandlerBase[] ToItemArray() {
        lock (_lockObj)
        {
            return _queue.ToArray();
        }
    }

    public bool TryEnqueueLock(MessageHandlerBase item) {
        if (item == null) return false;

        lock (_lockObj) _queue.Enqueue(item);

        return true;
    }

    public bool TryPeekLocked(out MessageHandlerBase item) {
        item = null;

        lock (_lockObj)
        {
            if (_queue.Count <= 0) return false;
            item = _queue.Peek();
        }

        return item != null;
    }

    public MessageHandlerBase[] CopyToArray() {
        lock (_lockObj)
        {
            return _queue.ToArray();
        }
    }

    public bool TryPeekSafe(out MessageHandlerBase item) {
        item = null;

        lock (_lockObj)
        {
            if (_queue.Count <= 0) return false;
            item = _queue.Peek();
        }

        return item != null;
    }
}
