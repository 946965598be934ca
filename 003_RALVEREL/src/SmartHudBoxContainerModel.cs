using System.Collections.Generic;
using Loxodon.Framework.Services;

/// <summary>
/// The smart HUD boxes of the other players at one table: one box view model a player, kept while
/// the table lives so that a box shown again keeps its stats and note.
/// </summary>
public class SmartHudBoxContainerModel
{
    private readonly HoldemTableViewModel _tableVm;
    private readonly IServiceContainer _container;
    private readonly Dictionary<long, PlayerInfoViewModel> _boxes = new Dictionary<long, PlayerInfoViewModel>();

    public SmartHudBoxContainerModel(HoldemTableViewModel tableVm, IServiceContainer container)
    {
        _tableVm = tableVm;
        _container = container;
    }

    public PlayerInfoViewModel GetBoxVM(PlayerProfile profile)
    {
        if (!_boxes.TryGetValue(profile.No, out var box))
        {
            box = new PlayerInfoViewModel(_tableVm, profile, _container);
            _boxes.Add(profile.No, box);
        }
        return box;
    }

    public void Dispose()
    {
        foreach (var box in _boxes.Values)
        {
            box.Dispose();
        }
        _boxes.Clear();
    }
}
