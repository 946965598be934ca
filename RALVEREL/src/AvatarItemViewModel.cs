/*
 * Wraps an AvatarEntry for a list item, holding an observable selection flag that starts false and
 * a ProfileImage built from the entry on each Initialize.
 */
using Loxodon.Framework.Services;

public class AvatarItemViewModel : ViewModelBase3<AvatarEntry>
{
    public RALVEREL.ObsProperty<bool> IsSelect = new RALVEREL.ObsProperty<bool>(false);
    public RALVEREL.ObsProperty<ProfileImage> ProfileImageData = new RALVEREL.ObsProperty<ProfileImage>();

    public AvatarItemViewModel(IServiceContainer container) : base(container, -1L)
    {
    }

    public override void Initialize(AvatarEntry entry)
    {
        base.Initialize(entry);
        // base.Initialize runs first; the image is always built with the default avatar kind and a
        // default TicketTier, whatever the entry holds.
        ProfileImageData.Value = new ProfileImage(new RALVEREL.CyveRel.Avatar.AvatarUpdateData
        {
            avatarUrl = entry.url,
            avatarId = entry.avatarId,
            avatarType = AvatarKind.def
        }, default(TicketTier));
    }
}
