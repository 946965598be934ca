/// <summary>
/// Exposes the key used to look up localized text.
/// </summary>
public interface ILocalizable
{
    string LocKey { get; }
}
