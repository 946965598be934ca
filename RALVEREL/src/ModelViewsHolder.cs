/*
 * Base for list item view holders that bind themselves to one model type.
 */
using Com.TheFallenGames.OSA.Core;

public abstract class ModelViewsHolder<TModel> : BaseItemViewsHolder
{
    public abstract void Bind(TModel model);
}
