/*
 * View model for a list of ring game types. It marks the current one, scrolls to it, and forwards
 * expand and shrink requests from its commands to the view. The constructor fills all items at
 * once from CreateRingItems, taking public or not from the given current item, then selects that
 * item.
 */
using System;
using System.Linq;
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;
using Loxodon.Framework.ViewModels;
using UnityEngine;

public class GameTypeListViewModel : ItemListViewModel<GameTypeListViewModel.GameTypeItemList>
{
    public class GameTypeItem : ObservableModel
    {
        public readonly GameTypeStageItem GameType;
        public readonly ObsProperty<bool> IsCurrent = new ObsProperty<bool>();

        /// <summary>
        /// The parameterless form holds a placeholder with no table type and no stage.
        /// </summary>
        public GameTypeItem()
        {
            GameType = new GameTypeStageItem(
                TableTypeId.none,
                LevelStage.none,
                false);
        }
        
        public GameTypeItem(GameTypeStageItem gameType)
        {
            GameType = gameType;
        }
    }

    public class GameTypeItemList : ViewModelBase3<GameTypeItem>
    {
        public GameTypeItemList(IServiceContainer container) : base(container, -1)
        {
        }
    }

    private GameTypeStageItem _current;
    
    public GameTypeStageItem Current
    {
        get => _current;
        set => Set(ref _current, value);
    }
    
    public readonly SimpleCommand<Transform> ClickExpandCommand;
    public readonly InteractionRequest<Transform> ExpandRequest;
    public readonly SimpleCommand ClickDimCommand;
    public readonly InteractionRequest ShrinkRequest;

    private void OnClickExpand(Transform obj)
    {
        ExpandRequest?.Raise(obj);
    }

    public void RaiseShrinkRequest()
    {
        ShrinkRequest?.Raise();
    }

    protected override GameTypeItemList CreateItemViewModel()
    {
        return new GameTypeItemList(_container);
    }

    public GameTypeListViewModel(GameTypeStageItem current, IServiceContainer container, long instanceId) : base(container, instanceId)
    {
        var gameTypes = GameTypeStageItem.CreateRingItems(current.IsPublic.Value);

        const int currentPosition = 0;

        var items = gameTypes.Select(x => new GameTypeItem(x)).ToArray();
        // All items are applied here, so they exist before SelectGameType walks Items.
        ApplyItemData(gameTypes.Count, currentPosition, items);
        
        SelectGameType(current);

        ExpandRequest = new InteractionRequest<Transform>(this);
        ShrinkRequest = new InteractionRequest(this);

        ClickExpandCommand = new SimpleCommand<Transform>(OnClickExpand);
        ClickDimCommand = new SimpleCommand(RaiseShrinkRequest);
    }

    /// <summary>
    /// Each item's IsCurrent becomes true only when IsSameAs matches the new current value, and
    /// then the list scrolls to it.
    /// </summary>
    public void SelectGameType(GameTypeStageItem gameType)
    {
        Current = gameType;
        for (var i = 0; i < Items.Count; ++i)
        {
            Items[i].Data.IsCurrent.Value = Items[i].Data.GameType.IsSameAs(_current);
        }

        RefreshList();
    }

    /// <summary>
    /// Index 0 is skipped because the list is applied at position 0. If several items match, the
    /// last scroll wins.
    /// </summary>
    private void RefreshList()
    {
        for (var i = 0; i < Items.Count; ++i)
        {
            if (i == 0)
                continue;
            if (!Items[i].Data.GameType.IsSameAs(_current))
                continue;
            
            ScrollToPosition(i);
        }
    }

    /// <summary>
    /// Left empty because every item is supplied up front in the constructor.
    /// </summary>
    protected override void LoadPageData(int oldPosition, int currentPosition)
    {
    }
}
