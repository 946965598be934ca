/*
 * Keeps a typed enum property, Panel, and the base string SelectPanelName in step. Changing either
 * one updates the other through the two handlers wired in the constructor.
 */
using System;
using System.ComponentModel;
using RALVEREL;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;

public abstract class PanelHostBase<TPanelType> : PanelViewModel where TPanelType : struct, Enum
{
    public readonly ObsProperty<TPanelType> Panel;

    protected PanelHostBase(IServiceContainer container, long id = -1L) : base(container, id)
    {
        Panel = new ObsProperty<TPanelType>();
        PropertyChanged += OnPanelPropertyChanged;
        Panel.ValueChanged += OnPanelValueChanged;
    }

    protected virtual void OnPanelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "SelectPanelName")
        {
            // Enum.Parse throws if the name matches no member of TPanelType.
            Panel.Value = (TPanelType)Enum.Parse(typeof(TPanelType), SelectPanelName);
        }
    }

    private void OnPanelValueChanged(object sender, EventArgs e)
    {
        SelectPanelName = Panel.ToString();
    }
}
