/// <summary>
/// none (0) means no avatar kind has been set. def is the first real kind.
/// </summary>
public enum AvatarKind : byte
{
    none = 0,
    def = 1,
    special = 2,
    custom = 3,
    nft = 4
}
