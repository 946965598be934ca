/// <summary>
/// Avatar panels of the avatar select popup and of sign-up; the names are the panel names the
/// tabs send.
/// </summary>
public enum AvatarPageState
{
    Default = 0,
    Custom = 1,
    Nft = 2,
}
