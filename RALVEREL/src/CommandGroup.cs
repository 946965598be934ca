using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The command queue of one table (keyed by its gc key): holds the table's commands while it is blocked
/// (one state, set by the dark panel, a squeeze or a playing animation and cleared by any of them: the
/// run-it popup's message clears what its packet set), and keeps the handler types registered for it.
/// </summary>
public class CommandGroup : CommandQueueBase
{
    private bool _flag;
    private readonly HashSet<Type> _types = new HashSet<Type>();

    public CommandGroup(CommandPool pool) : base(pool) { }

    public void SetFlag(bool flag) { _flag = flag; }

    public void SetPaused(bool paused) { _flag = paused; }

    public bool IsBlocked() { return _flag; }

    protected override bool TryDequeue()
    {
        return !IsBlocked() && base.TryDequeue();
    }

    public bool IsEmpty() { return _queueSync.Count == 0; }

    public bool All(Func<MessageHandlerBase, bool> predicate) { return _queueSync.SnapshotItems().All(predicate); }

    public bool Any(Func<MessageHandlerBase, bool> predicate) { return _queueSync.SnapshotItems().Any(predicate); }

    public void RegisterTypes(Type type) { _types.Add(type); }

    public bool HasType(Type type) { return _types.Contains(type) || _queueSync.SnapshotItems().Any(c => c.GetType() == type); }

    public bool LacksType(Type type) { return !HasType(type); }

    /// <summary>
    /// Runs every queued command now, blocked or not.
    /// </summary>
    public void Flush()
    {
        MessageHandlerBase command;
        while (_queueSync.TryDequeue(out command))
        {
            ReleaseCommand(command);
        }
    }

    /// <summary>
    /// Runs the queued commands that match, in order, and keeps the others queued.
    /// </summary>
    public void Execute(Func<MessageHandlerBase, bool> predicate)
    {
        var items = _queueSync.SnapshotItems();
        _queueSync.Clear();
        foreach (var command in items)
        {
            if (predicate(command))
            {
                ReleaseCommand(command);
            }
            else
            {
                _queueSync.TryEnqueueLock(command);
            }
        }
    }

    public void ResetGroup()
    {
        ResetQueue();
        _flag = false;
        _types.Clear();
    }

    public class CommandGroupSet
    {
        private readonly CommandPool _pool;
        private readonly Dictionary<long, CommandGroup> _groups = new Dictionary<long, CommandGroup>();

        public CommandGroupSet(CommandPool pool) { _pool = pool; }

        public IEnumerable<CommandGroup> Groups { get { lock (_groups) { return _groups.Values.ToArray(); } } }

        public CommandGroup GetOrCreate(long groupId)
        {
            lock (_groups)
            {
                CommandGroup group;
                if (!_groups.TryGetValue(groupId, out group))
                {
                    group = new CommandGroup(_pool);
                    _groups.Add(groupId, group);
                }
                return group;
            }
        }

        public bool TryGetGroup(long groupId, out CommandGroup group)
        {
            lock (_groups) { return _groups.TryGetValue(groupId, out group); }
        }

        public bool TryFindGroup(long groupId, out CommandGroup group)
        {
            return TryGetGroup(groupId, out group);
        }

        public void Remove(long groupId)
        {
            lock (_groups) { _groups.Remove(groupId); }
        }

        public void Destroy(long groupId)
        {
            CommandGroup group;
            if (TryGetGroup(groupId, out group))
            {
                group.ReleaseAll();
                Remove(groupId);
            }
        }

        public void Clear(long groupId)
        {
            CommandGroup group;
            if (TryGetGroup(groupId, out group))
            {
                group.ReleaseAll();
            }
        }

        public void ReleaseAll()
        {
            foreach (var group in Groups) { group.ReleaseAll(); }
        }

        public void Reset()
        {
            foreach (var group in Groups) { group.ReleaseAll(); }
            lock (_groups) { _groups.Clear(); }
        }

        public void ResetGroups()
        {
            foreach (var group in Groups) { group.ResetGroup(); }
        }
    }
}
