/// <summary>
/// Asset categories 0 to 6, such as banners, clubs, splash and custom avatars.
/// </summary>
public enum AssetCategory
{
    Banner = 0,
    Brand = 1,
    Club = 2,
    AvatarCustom = 3,
    Common = 4,
    Splash = 5,
    SlotCasino = 6
}
