/*
 * Pairs a string event value with the key modifiers that came with it.
 */
using Vuplex.WebView;

public class KeyModifierEventArgs : EventArgs<string>
{
    public readonly KeyModifier Modifiers;

    public KeyModifierEventArgs(string value, KeyModifier modifiers) : base(value)
    {
        Modifiers = modifiers;
    }
}
