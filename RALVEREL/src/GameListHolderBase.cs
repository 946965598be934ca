/*
 * Abstract base for game list holders. Each subclass states which model type it accepts and may
 * override UpdateViews2, whose default does nothing; CollectViews adds no behavior beyond the
 * base.
 */
using System;
using Com.TheFallenGames.OSA.Core;

public abstract class GameListHolderBase : BaseItemViewsHolder
{
    public abstract bool AcceptsDataType(Type type);

    public virtual void UpdateViews2(TypeCacheBase model)
    {
    }

    public override void CollectViews()
    {
        base.CollectViews();
    }
}
