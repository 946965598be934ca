/*
 * View model for a BlindLevelItem, built from a service container and passing -1 as its second
 * base argument.
 */
using System;
using Loxodon.Framework.Services;

public class ClickableItem : ViewModelBase3<BlindLevelItem>
{
    private readonly Action<BlindLevelItem> _onClickAction;

    public ClickableItem(IServiceContainer container) : base(container, -1L)
    {
    }
}
