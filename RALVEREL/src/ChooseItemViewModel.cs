/*
 * Holds one selectable entry built from a player's nickname info: Initialize builds the profile
 * image from the avatar URL, avatar type and membership, and IsSelect starts false.
 */
using RALVEREL;
using RALVEREL.CyveRel.Avatar;
using Loxodon.Framework.Services;

public class ChooseItemViewModel : ViewModelBase3<PlayerNickInfo> {
    public ProfileImage ProfileImageData;
    public ObsProperty<bool> IsSelect = new ObsProperty<bool>(false);

    public ChooseItemViewModel(IServiceContainer container) : base(container, -1L) {
    }

    public override void Initialize(PlayerNickInfo data) {
        // The base call runs first, so the base type receives the data before the profile image is
        // built.
        base.Initialize(data);
        // Rebuilt on every ApplyModel from the nickname info's avatar URL, type and membership.
        ProfileImageData = new ProfileImage(new AvatarUpdateData() {
            avatarUrl = data.avatarUrl,
            avatarType = data.avatarType
        }, data.membership);
    }
}
