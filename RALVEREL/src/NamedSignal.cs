/*
 * Keeps a thread-shared table of callbacks and fans one argument object out to them. Every
 * connect-style method stores a handler under its GetHashCode value, every disconnect-style method
 * removes by that value, and every count method reads the table size, all under the single _lock.
 * Each emit method first puts the signal name and the emitting instance into the argument object
 * under its own pair of keys. Then, still holding the lock, it calls handlers over a snapshot of
 * the keys; two variants skip the first key. A handler's exception ends that emit and is logged.
 */
using System.Collections.Generic;
using System.Linq;

public class NamedSignal
{
    /// <summary>
    /// Guards every read and write of _slots. Monitor locks are reentrant, so a handler running
    /// inside an emit can connect or disconnect on the same thread without deadlock, while other
    /// threads wait until the emit ends.
    /// </summary>
    private readonly object _lock = new object();

    /// <summary>
    /// Maps a handler's hash code to the handler. Equal delegates (same method and target) share a
    /// hash code, so connecting the same method twice replaces the entry instead of adding a second
    /// call. Two unequal handlers that share a hash code also collide, and the later one replaces
    /// the earlier.
    /// </summary>
    private readonly Dictionary<int, SignalHandler> _slots = new Dictionary<int, SignalHandler>();

    /// <summary>
    /// EmitSignal writes these same two key strings as literals rather than through these
    /// constants.
    /// </summary>
    private const string ParamKeySignalName = "signalName";

    private const string ParamKeySignal = "signal";

    /// <summary>
    /// Set once by the constructor and written into the arguments of every emit; the constructor
    /// does not check it, so it can be null.
    /// </summary>
    private readonly string _name;

    /// <summary>
    /// Emits never pass null here, because they replace a null argument with a new empty HSVariant2
    /// first.
    /// </summary>
    public delegate void SignalHandler(HSVariant2 args = null);

    /// <summary>
    /// Null handlers are ignored. A handler added while an emit is running on the same thread is
    /// not called in that emit, because the emit iterates a key snapshot taken before the loop.
    /// </summary>
    public void ConnectWithMonitor(SignalHandler handler)
    {
        if (handler != null)
        {
            lock (_lock)
            {
                _slots[handler.GetHashCode()] = handler;
            }
        }
    }

    public void Connect(SignalHandler handler)
    {
        if (handler != null)
        {
            lock (_lock)
            {
                _slots[handler.GetHashCode()] = handler;
            }
        }
    }

    /// <summary>
    /// Removal is by hash code, not by reference: it drops whatever handler is stored under
    /// handler.GetHashCode(), and does nothing if that key is absent.
    /// </summary>
    public void Disconnect(SignalHandler handler)
    {
        if (handler != null)
        {
            lock (_lock)
            {
                _slots.Remove(handler.GetHashCode());
            }
        }
    }

    public void AddHandler(SignalHandler handler)
    {
        if (handler != null)
        {
            lock (_lock)
            {
                _slots[handler.GetHashCode()] = handler;
            }
        }
    }

    /// <summary>
    /// The name and this instance are written into args before the lock is taken, so they are
    /// already present when the first handler runs.
    /// </summary>
    public void EmitOpen(HSVariant2 args)
    {
        if (args == null)
        {
            args = new HSVariant2();
        }
        args.SetString("video/x-matroska", _name);
        args.Set("label_month_short_feb", this);
        lock (_lock)
        {
            try
            {
                // Copying the keys lets handlers add or remove entries during the loop without
                // breaking the enumeration; ContainsKey then skips any key an earlier handler
                // removed in the same emit.
                int[] array = Enumerable.ToArray(_slots.Keys);
                for (int i = 0; i < array.Length; i++)
                {
                    int key = array[i];
                    if (_slots.ContainsKey(key))
                    {
                        // Handlers run while _lock is held, so a slow handler blocks connects,
                        // disconnects and counts on other threads.
                        _slots[key]?.Invoke(args);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The try surrounds the whole loop, so the first throwing handler stops the
                // remaining ones; the exception is logged and not rethrown.
                Logger.LogWarning("msg_bbj_info_10", "membership_purchase_notes", null, ex, null, null, null, null, null, null);
            }
        }
    }

    public void EmitSkipFirst(HSVariant2 args)
    {
        if (args == null)
        {
            args = new HSVariant2();
        }
        args.SetText("label_trade_filter_all", _name);
        args.Set("label_calltime_condition_met", this);
        lock (_lock)
        {
            try
            {
                int[] array = Enumerable.ToArray(_slots.Keys);
                // Starting at 1 skips whichever key the snapshot lists first. Example: with three
                // slots, only the second and third run; with one slot, none run, yet the name and
                // instance are still written into args.
                for (int i = 1; i < array.Length; i++)
                {
                    int key = array[i];
                    if (_slots.ContainsKey(key))
                    {
                        _slots[key]?.Invoke(args);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogError("{0}d {1:00}:{2:00}:{3:00}", "", null, ex, null, null, null);
            }
        }
    }

    public void EmitLocked(HSVariant2 args)
    {
        if (args == null)
        {
            args = new HSVariant2();
        }
        args.SetString("label_reward_s_membership_90_3", _name);
        args.Set("00:00:00", this);
        lock (_lock)
        {
            try
            {
                int[] array = Enumerable.ToArray(_slots.Keys);
                for (int i = 0; i < array.Length; i++)
                {
                    int key = array[i];
                    if (_slots.ContainsKey(key))
                    {
                        _slots[key]?.Invoke(args);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogWarning("</size></color><b>", "vm", ex, _name, null, null, null);
            }
        }
    }

    /// <summary>
    /// The count is read under the lock but can be stale as soon as the lock is released.
    /// </summary>
    public int SlotCount()
    {
        lock (_lock)
        {
            return _slots.Count;
        }
    }

    public void EmitToAll(HSVariant2 args)
    {
        if (args == null)
        {
            args = new HSVariant2();
        }
        args.SetString(".pfx", _name);
        args.Set("", this);
        lock (_lock)
        {
            try
            {
                int[] array = Enumerable.ToArray(_slots.Keys);
                for (int i = 0; i < array.Length; i++)
                {
                    int key = array[i];
                    if (_slots.ContainsKey(key))
                    {
                        _slots[key]?.Invoke(args);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogError("v", "vm", ex, _name);
            }
        }
    }

    public void EmitSignal(HSVariant2 args)
    {
        if (args == null)
        {
            args = new HSVariant2();
        }
        args.SetText("signalName", _name);
        args.Set("signal", this);
        lock (_lock)
        {
            try
            {
                int[] array = Enumerable.ToArray(_slots.Keys);
                for (int i = 0; i < array.Length; i++)
                {
                    int key = array[i];
                    if (_slots.ContainsKey(key))
                    {
                        _slots[key]?.Invoke(args);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogError("FSSignal", "Emit failed {0}\n{1}", _name, ex);
            }
        }
    }

    public void RemoveHandler(SignalHandler handler)
    {
        if (handler != null)
        {
            lock (_lock)
            {
                _slots.Remove(handler.GetHashCode());
            }
        }
    }

    public void EmitFromIndex(HSVariant2 args)
    {
        if (args == null)
        {
            args = new HSVariant2();
        }
        args.SetText("user_no", _name);
        args.Set("{0}-{1}-{2}", this);
        lock (_lock)
        {
            try
            {
                int[] array = Enumerable.ToArray(_slots.Keys);
                // As in EmitSkipFirst, index 0 of the snapshot is never invoked.
                for (int i = 1; i < array.Length; i++)
                {
                    int key = array[i];
                    if (_slots.ContainsKey(key))
                    {
                        _slots[key]?.Invoke(args);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogWarning("Lobby/popup_instantiate_layer_PrivateGame_Password", "title_sort_filter", null, ex, null, null, null);
            }
        }
    }

    public int SlotCountMonitored()
    {
        lock (_lock)
        {
            return _slots.Count;
        }
    }

    public int SlotCountLocked()
    {
        lock (_lock)
        {
            return _slots.Count;
        }
    }

    public void ConnectSynced(SignalHandler handler)
    {
        if (handler != null)
        {
            lock (_lock)
            {
                _slots[handler.GetHashCode()] = handler;
            }
        }
    }

    public void DisconnectSynced(SignalHandler handler)
    {
        if (handler != null)
        {
            lock (_lock)
            {
                _slots.Remove(handler.GetHashCode());
            }
        }
    }

    public void DisconnectWithMonitor(SignalHandler handler)
    {
        if (handler != null)
        {
            lock (_lock)
            {
                _slots.Remove(handler.GetHashCode());
            }
        }
    }

    public int SlotCountSynced()
    {
        lock (_lock)
        {
            return _slots.Count;
        }
    }

    public NamedSignal(string name)
    {
        _name = name;
    }

    public void EmitAll(HSVariant2 args)
    {
        if (args == null)
        {
            args = new HSVariant2();
        }
        args.SetString("0", _name);
        args.Set("application/onenote", this);
        lock (_lock)
        {
            try
            {
                int[] array = Enumerable.ToArray(_slots.Keys);
                // The loop visits every key in the copied array.
                for (int i = 0; i < array.Length; i++)
                {
                    int key = array[i];
                    if (_slots.ContainsKey(key))
                    {
                        _slots[key]?.Invoke(args);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogWarning("{0} - {1}", "vm", ex, _name);
            }
        }
    }

    public int SlotCountWithMonitor()
    {
        lock (_lock)
        {
            return _slots.Count;
        }
    }

    public void AddSlot(SignalHandler handler)
    {
        if (handler != null)
        {
            lock (_lock)
            {
                _slots[handler.GetHashCode()] = handler;
            }
        }
    }
}
