/*
 * Observable stage state holding show, on and end flags that all start false, and a text value
 * that starts empty.
 */
using RALVEREL;
using Loxodon.Framework.Observables;

public class StageModel : ObservableObject
{
    public readonly ObsProperty<bool> IsShow = new ObsProperty<bool>(false);

    public readonly ObsProperty<bool> IsOn = new ObsProperty<bool>(false);
    public readonly ObsProperty<bool> IsEnd = new ObsProperty<bool>(false);
    public readonly ObsProperty<string> Text = new ObsProperty<string>(string.Empty);
}
