/// <summary>
/// ItemSizeProvider subtype that adds no members and keeps all inherited behaviour unchanged.
/// </summary>
public class EmptySupportItem : ItemSizeProvider
{
}
