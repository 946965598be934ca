using System;
using UnityEngine.UI;

/// <summary>
/// Views holder of the membership list's overview row: shows the translation of the row's key.
/// </summary>
public class MembershipOverviewViewsHolder : ItemViewsHolderBase, IListItem
{
    private Text _text;

    public override void CollectViews()
    {
        base.CollectViews();
        _text = root.GetComponentInChildren<Text>();
    }

    void IListItem.Bind(TypeCacheBase cache, IModelSizeProvider sizeProvider)
    {
    }

    public override bool ResolveItemView(Type itemType)
    {
        return itemType == typeof(LocalizedKeyItem);
    }

    public void UpdateViewsHolder(LocalizedKeyItem model)
    {
        if (_text != null)
        {
            _text.text = Singleton2<LocalizationManager>.Instance.Translate(model.LocalizedStringKey);
        }
    }
}
