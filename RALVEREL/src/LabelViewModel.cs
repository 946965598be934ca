/*
 * Holds a label's text, color and visibility as bindable properties. Each setter passes its
 * property name to the base Set helper, so views bound to that name can follow changes.
 */
using UnityEngine;
using Loxodon.Framework.Observables;

public class LabelViewModel : ObservableObject
{
    #region Fields

    private string _text        = string.Empty;
    /// <summary>
    /// Starts fully transparent until a color is assigned.
    /// </summary>
    private Color  _color       = Color.clear;
    private bool   _active;

    #endregion
    
    #region Property

    public string Text
    {
        get => _text;
        set => Set(ref _text, value, nameof(Text));
    }

    public bool Active
    {
        get => _active;
        set => Set(ref _active, value, nameof(Active));
    }

    public Color Color
    {
        get => _color;
        set => Set(ref _color, value, nameof(Color));
    }

    #endregion
}
