/// <summary>
/// none (0) means no avatar kind has been set. def is the first real kind.
/// </summary>
public enum AvatarKind : byte
{
    none = 0,
    def = 1,
    special = 2,
    custom = 3,
    nft = 4,
    /// <summary>
    /// The code names this kind, but no file shows its number. Until the server's number is known
    /// it stands far above every known kind, so no real answer matches it.
    /// </summary>
    vip = 200,
}
