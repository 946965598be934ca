using System;
using System.Collections.Generic;
using Loxodon.Framework.Services;

/// <summary>
/// The smart HUD box view models of one table, one per player, kept while the table lives so a
/// reopened box shows the stats it already has.
/// </summary>
public class SmartHudBoxContainerModel : IDisposable
{
    private readonly HoldemTableViewModel _tableVm;
    private readonly IServiceContainer _container;
    private readonly Dictionary<long, PlayerInfoViewModel> _boxes = new Dictionary<long, PlayerInfoViewModel>();

    public SmartHudBoxContainerModel(HoldemTableViewModel tableVm, IServiceContainer container)
    {
        _tableVm = tableVm;
        _container = container;
    }

    /// <summary>
    /// The player's box, made on first use.
    /// </summary>
    public PlayerInfoViewModel GetBoxVM(PlayerProfile profile)
    {
        PlayerInfoViewModel box;
        if (!_boxes.TryGetValue(profile.No, out box))
        {
            box = new PlayerInfoViewModel(_tableVm, profile, _container);
            _boxes.Add(profile.No, box);
        }
        return box;
    }

    /// <summary>
    /// A fresh box for the player, replacing (and disposing) the one kept before.
    /// </summary>
    public PlayerInfoViewModel GetNewBoxVM(PlayerProfile profile)
    {
        PlayerInfoViewModel old;
        if (_boxes.TryGetValue(profile.No, out old))
        {
            old.Dispose();
            _boxes.Remove(profile.No);
        }
        return GetBoxVM(profile);
    }

    public void Dispose()
    {
        foreach (PlayerInfoViewModel box in _boxes.Values)
            box.Dispose();
        _boxes.Clear();
    }
}
