/*
 * Takes packet-handler commands from a shared pool and queues them in one of three places: a local
 * host, a second host, or a command group keyed by id. Every enqueue path gets a command, lets it
 * process the packet, and returns it to the pool if processing fails. A grouped command is queued
 * only if its group already exists. Groups are created only by GetOrCreate, through
 * CompleteRequest, SetTableId or SetCurrentTable. The query methods use different bounds on the id
 * and different results for a missing group, so check each one before substituting it for another.
 */
using System;
using System.Linq;
using tortenia;

using Loxodon.Framework.Observables;
using Loxodon.Framework.Messaging;

public class CommandSystem
{
  private CommandPool _pkCommandPool;
  private DefaultHost _localContainer;
  private DefaultHost _lsContainer;
  private CommandGroup.CommandGroupSet _gsContainerGroup;
  public void OnChangeDarkPanel(long groupId, bool flag)
  {
    // Negative ids are ignored. An id whose group does not exist changes nothing.
    if (groupId < 0) return;

    CommandGroup group;
    if (_gsContainerGroup.TryGetGroup(groupId, out group))
    {
      group.SetFlag(flag);
    }
  }

  public void RemoveGroup(long groupId)
  {
    _gsContainerGroup.Remove(groupId);
  }

    public void Excute<TCmd>(PacketObject packet) where TCmd : MessageHandlerBase, new()
  {
    var command = _pkCommandPool.Get<TCmd>();
    if (command == null) { return; }
    // A command that fails ProcessPacket goes back to the pool and is never queued.
    if (!command.ProcessPacket(packet)) { _pkCommandPool.Return(command); return; }


    _lsContainer.Enqueue(command);
  }

  public bool AllGroupCommandsMatch(long groupId, Func<MessageHandlerBase, bool> predicate)
  {
    CommandGroup group;
    // Ids below 1 and missing groups return true, the same as an empty group for which every
    // predicate holds.
    if (groupId < 1 || !_gsContainerGroup.TryFindGroup(groupId, out group)) { return true; }
    return group.All(predicate);
  }

  public void LocalApp_ExitApplication(long groupId)
  {
    _gsContainerGroup.Destroy(groupId);
  }

  public void LocalCommand<TCmd>(PacketObject packet) where TCmd : MessageHandlerBase, new()
  {
    var command = _pkCommandPool.Get<TCmd>();
    if (command == null) { return; }
    if (!command.ProcessPacket(packet)) { _pkCommandPool.Return(command); return; }

    _localContainer.Enqueue(command);
  }

  public bool IsGroupIdle(long groupId)
  {
    // Id 0 returns false here. Any positive id that has no group counts as idle. IsGroupReady is
    // identical.
    if (groupId < 1) { return false; }
    CommandGroup group;
    return !_gsContainerGroup.TryFindGroup(groupId, out group) || group.IsEmpty();
  }

  public CommandSystem(Messenger messenger)
  {
    _pkCommandPool = new CommandPool(messenger);
    _localContainer = new DefaultHost(_pkCommandPool);
    _lsContainer = new DefaultHost(_pkCommandPool);
    _gsContainerGroup = new CommandGroup.CommandGroupSet(_pkCommandPool);
  }

  public void Excute<TCmd>(PacketObject packet, long groupId) where TCmd : MessageHandlerBase, new()
  {
    var command = _pkCommandPool.Get<TCmd>();
    if (command == null) { return; }
    // The command receives its group id before it processes the packet.
    command.OnTick(groupId);
    if (!command.ProcessPacket(packet)) { _pkCommandPool.Return(command); return; }

    CommandGroup group;
    if (_gsContainerGroup.TryGetGroup(groupId, out group))
    {
      group.Enqueue(command);
    }
    else
    {
      // With no group for this id, the processed command is returned to the pool and its packet is
      // dropped.
      _pkCommandPool.Return(command);
    }
  }

  public bool IsGroupReady(long groupId)
  {
    if (groupId < 1) { return false; }
    CommandGroup group;
    return !_gsContainerGroup.TryFindGroup(groupId, out group) || group.IsEmpty();
  }

  public bool AnyGroupCommandMatches(long groupId, Func<MessageHandlerBase, bool> predicate)
  {
    CommandGroup group;
    // Negative ids and missing groups give false. Id 0 is still checked.
    if (groupId < 0 || !_gsContainerGroup.TryGetGroup(groupId, out group)) { return false; }
    return group.Any(predicate);
  }

  public void ClearGroup(long groupId)
  {
    _gsContainerGroup.Clear(groupId);
  }

  public void FlushGroup(long groupId)
  {
    if (groupId < 0) return;

    CommandGroup group;
    if (_gsContainerGroup.TryGetGroup(groupId, out group))
    {
      group.Flush();
    }
  }

  public void upcoming_packet_play_end(long groupId, bool paused)
  {
    if (groupId < 0) return;

    CommandGroup group;
    if (_gsContainerGroup.TryGetGroup(groupId, out group))
    {
      // Sets the paused state on an existing group. Negative ids are ignored.
      group.SetPaused(paused);
    }
  }

  public bool IsGroupActive(long groupId)
  {
    if (groupId < 0) { return false; }
    CommandGroup group;
    // Unlike IsGroupIdle, the group must exist, and id 0 is allowed. For example, id 7 with no
    // group gives false here but true from IsGroupIdle.
    return _gsContainerGroup.TryGetGroup(groupId, out group) && group.IsEmpty();
  }

  public bool IsGroupInactive(long groupId)
  {
    // Negative ids count as inactive. Otherwise the group must be found and empty.
    if (groupId < 0) { return true; }
    CommandGroup group;
    return _gsContainerGroup.TryFindGroup(groupId, out group) && group.IsEmpty();
  }

  /// <summary>
  /// Releases everything in all three containers. ResetContainers does the same, while
  /// ResetAllContainers and BeginRound call Reset instead.
  /// </summary>
  public void ClearPending()
  {
    _localContainer.ReleaseAll();
    _lsContainer.ReleaseAll();
    _gsContainerGroup.ReleaseAll();
  }

  public void RegisterGroupTypes(long groupId, Type type, params Type[] types)
  {
    // Accepts id 0, whereas RegisterGroupType requires id 1 or above. Both register the first type
    // and then each type in the optional array.
    if (groupId < 0) return;

    CommandGroup group;
    if (_gsContainerGroup.TryGetGroup(groupId, out group))
    {
      group.RegisterTypes(type);
      if (types != null)
      {
        foreach (var t in types) { group.RegisterTypes(t); }
      }
    }
  }

  public void ResetAllContainers()
  {
    _localContainer.Reset();
    _lsContainer.Reset();
    _gsContainerGroup.Reset();
  }

  public void ResetContainers()
  {
    _localContainer.ReleaseAll();
    _lsContainer.ReleaseAll();
    _gsContainerGroup.ReleaseAll();
  }

  public bool IsGroupActiveStrict(long groupId)
  {
    if (groupId < 1) { return false; }
    CommandGroup group;
    return _gsContainerGroup.TryFindGroup(groupId, out group) && group.IsEmpty();
  }

  public void BeginRound()
  {
    _localContainer.Reset();
    _lsContainer.Reset();
    // Groups are reset through ResetGroups here, but through Reset in ResetAllContainers.
    _gsContainerGroup.ResetGroups();
  }

  public bool GroupHasType(long groupId, Type type)
  {
    if (groupId < 0) { return false; }
    CommandGroup group;
    return _gsContainerGroup.TryGetGroup(groupId, out group) && group.HasType(type);
  }

  public void RegisterGroupType(long groupId, Type type, Type[] types)
  {
    if (groupId < 1) return;

    CommandGroup group;
    if (_gsContainerGroup.TryGetGroup(groupId, out group))
    {
      group.RegisterTypes(type);
      if (types != null)
      {
        foreach (var t in types) { group.RegisterTypes(t); }
      }
    }
  }

  public bool GroupLacksType(long groupId, Type type)
  {
    if (groupId < 0) { return true; }
    CommandGroup group;
    // Negative ids and missing groups both report the type as lacking.
    return !_gsContainerGroup.TryGetGroup(groupId, out group) || group.LacksType(type);
  }

  /// <summary>
  /// Both this method and SetSqueezing set the same group flag as OnChangeDarkPanel.
  /// </summary>
  public void BlockClick(long groupId, bool flag) { OnChangeDarkPanel(groupId, flag); }

  public void SetSqueezing(long groupId, bool flag) { OnChangeDarkPanel(groupId, flag); }

  /// <summary>
  /// A table's commands are queued once its group exists: the first answer of its game server, or
  /// the table id being set, creates it.
  /// </summary>
  public void CompleteRequest(long groupId) { _gsContainerGroup.GetOrCreate(groupId); }

  public void SetTableId(long groupId) { _gsContainerGroup.GetOrCreate(groupId); }

  public void SetCurrentTable(long groupId) { _gsContainerGroup.GetOrCreate(groupId); }

  public void ExecuteByKey(long groupId, Func<MessageHandlerBase, bool> predicate)
  {
    CommandGroup group;
    if (_gsContainerGroup.TryGetGroup(groupId, out group))
    {
      group.Execute(predicate);
    }
  }

  /// <summary>
  /// Runs the queued commands once a frame: the local and lobby queues, then each table group that
  /// is not blocked.
  /// </summary>
  public void Clear()
  {
    // CanPlay does the work on each call. Each empty loop drains one queue until CanPlay returns
    // false.
    while (_localContainer.CanPlay()) { }
    while (_lsContainer.CanPlay()) { }
    foreach (var group in _gsContainerGroup.Groups)
    {
      while (group.CanPlay()) { }
    }
  }
}
