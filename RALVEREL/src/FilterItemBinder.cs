/*
 * Displays ClubGameFilter models in a list row by passing each model and the parent scroll's
 * expand state to the row's filter item component; on selection it also resizes the row height to
 * what the view reports.
 */
using Loxodon.Framework.Observables;
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Binding;
using RALVEREL;


public class FilterItemBinder : GameListHolderBase, IItemSelectable
{
    public Lobby_Club_Game_List_Scroll _parent;

    public override bool AcceptsDataType(System.Type dataType)
    {
        // Exact type match only, so subclasses of ClubGameFilter are rejected.
        return dataType == typeof(ClubGameFilter);
    }

    void IItemSelectable.OnItemSelected(TypeCacheBase model, IFilterView view)
    {
        root.GetComponent<Lobby_Club_Game_List_filter_Item>().UpdateViews(model as ClubGameFilter, (view as Lobby_Club_Game_List_Scroll).IsFilterExpand());
        // Width is kept and only the height changes.
        root.sizeDelta = new Vector2(root.sizeDelta.x, view.GetModelCurrentSize(model));
    }

    public override void UpdateViews2(TypeCacheBase model)
    {
        base.UpdateViews2(model);
        // _parent must be assigned before this runs.
        root.GetComponent<Lobby_Club_Game_List_filter_Item>().UpdateViews(model as ClubGameFilter, _parent.IsFilterExpand());
    }

}
