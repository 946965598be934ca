/*
 * UI panel bound to a tab, shown or hidden, and given a view model.
 */
using UnityEngine;

public interface IUiPanel
{
    RALVEREL.UITab Tab { get; }

    string PanelName { get; }

    GameObject gameObject { get; }

    void ShowPanel();
    void HidePanel();
    void SetViewModel(object viewModel);
}
