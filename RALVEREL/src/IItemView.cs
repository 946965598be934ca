/*
 * Adds to IPanelView a view type, its RectTransform, OSA parameters, rebuild marking and a hook
 * before destruction.
 */
using Com.TheFallenGames.OSA.Core;
using UnityEngine;

public interface IItemView : IPanelView
{
    int ViewType { get; }
    RectTransform rectTransform { get; }

    void SetParams(BaseParams parameters);
    void MarkForRebuild();
    void UnmarkForRebuild();

    void OnBeforeDestroy();
}
