using System;

/// <summary>
/// Views holder of the membership list's title row (PanelLayoutConfig).
/// </summary>
public class SlotCasinoMembershipTitleItemViewsHolder : ItemViewsHolderBase, IListItem
{
    void IListItem.Bind(TypeCacheBase cache, IModelSizeProvider sizeProvider)
    {
    }

    public override bool ResolveItemView(Type itemType)
    {
        return itemType == typeof(PanelLayoutConfig);
    }
}
