using System;
using System.Collections.Concurrent;

using Loxodon.Framework.Messaging;

public class CommandPool
{
    private Messenger _messenger;

    /// <summary>
    /// Any earlier subscription is dropped first, so a reused instance ends up bound only to this
    /// pool's messenger.
    /// </summary>
    public T Get<T>() where T : class, IMessengerSubscriber, new()
    {
        T instance = Take<T>();
        if (instance == null) return default(T);
        instance.UnregisterMessenger();
        instance.RegisterMessenger(_messenger);
        return instance;
    }

    private ConcurrentDictionary<Type, ConcurrentBag<IMessengerSubscriber>> _dict = new ConcurrentDictionary<Type, ConcurrentBag<IMessengerSubscriber>>();

    public CommandPool(Messenger messenger)
    {
        this._messenger = messenger;
    }

    private T Take<T>()
        where T : class, IMessengerSubscriber, new()
    {
        var t = typeof(T);
        if (!_dict.ContainsKey(typeof(T)))
        {
            // The first request for a type only creates its bag; the new instance joins the pool
            // only after Return.
            _dict.TryAdd(t, new ConcurrentBag<IMessengerSubscriber>());
            return new T();
        }
        if (!_dict[t].TryTake(out var viewModel))
        {
            return new T();
        }
        if (!(viewModel is T tViewModel)) return new T();

	    return tViewModel;
    }

    /// <summary>
    /// Gives a command that has run back to the pool. Its state (the table's gc key among it) stays until
    /// Get reuses it, so a callback it left behind, such as a message box's, still reads its own table.
    /// </summary>
    public void KillCommand<T>(T item)
        where T : class, IMessengerSubscriber
    {
        Return(item);
    }

    public void Return<T>(T item)
        where T : class, IMessengerSubscriber
    {
        var t = typeof(T);
        if (!_dict.ContainsKey(t))
        {
            _dict.TryAdd(t, new ConcurrentBag<IMessengerSubscriber>());
        }
        // Items are keyed by the static type T and stay registered until the next Get rebinds
        // them.
        _dict[t].Add(item);
    } 
}
