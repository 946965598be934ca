using Com.TheFallenGames.OSA.CustomAdapters.GridView;

/// <summary>
/// Grid cell whose root carries the view that shows the cell's item.
/// </summary>
public class CellViewsHolder2 : CellViewsHolder
{
    private IPanelView _view;

    public override void CollectViews()
    {
        base.CollectViews();
        _view = root.GetComponent<IPanelView>();
    }

    public void OnBind(object item)
    {
        if (_view != null)
        {
            _view.SetViewModel(item);
        }
    }
}
