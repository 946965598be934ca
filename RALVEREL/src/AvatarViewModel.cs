/*
 * Keeps an avatar's name, role, id, country and profile image as observable properties that views
 * bind to. The properties are filled from a stored user profile, from one of three packet types,
 * or reset to empty, and views see each change. The two club packet overloads set all five fields
 * and take the image's membership from the packet, while the plain user packet sets only country
 * and image.
 */
using RALVEREL;
using Loxodon.Framework.Observables;

public class AvatarViewModel : ObservableObject
{
    private void ClearData()
    {
        NickName.Value = string.Empty;
        Role.Value = string.Empty;
        CountryCode.Value = string.Empty;
        Uid.Value = string.Empty;
        // The image is set to null here, while the other fields go back to the same empty string
        // their initializers give.
        ProfileImageData.Value = null;
    }
    
    public void SetData(PokerPackets2.P_CLUB_USER_DATA data)
    {
        NickName.Value = data.user_name;
        CountryCode.Value = data.country_code;
        Role.Value = data.role;
        Uid.Value = data.user_id;
        
        // The image is rebuilt from the packet itself together with its membership, so club views
        // get a tier-aware image.
        ProfileImageData.Value = new ProfileImage(data, data.user_membership);
    }
    
    public void SetData(PokerPackets2.P_CLUB_VIEW_USER_DATA data)
    {
        NickName.Value = data.user_name;
        CountryCode.Value = data.country_code;
        Role.Value = data.role;
        Uid.Value = data.user_id;
        
        ProfileImageData.Value = new ProfileImage(data, data.user_membership);
    }

    public AvatarViewModel()
    {
        // Field initializers have already set the strings to empty, so the only new effect of this
        // call is setting the image explicitly to null.
        ClearData();
    }

    public AvatarViewModel(UserProfile model)
    {
        NickName.Value = model.NickName;
        CountryCode.Value = model.CountryCode;
        Role.Value = model.Role;
        Uid.Value = model.Uid;
        // The profile's own image value is assigned as it is, and no new ProfileImage is built
        // from a membership tier.
        ProfileImageData.Value = model.ProfileImageData;
    }
    
    /// <summary>
    /// Initializers run before either constructor body, so the constructors only overwrite these
    /// starting values.
    /// </summary>
    public readonly ObsProperty<string> NickName = new ObsProperty<string>(string.Empty);
    public readonly ObsProperty<string> CountryCode = new ObsProperty<string>(string.Empty);
    public readonly ObsProperty<string> Role = new ObsProperty<string>(string.Empty);
    public readonly ObsProperty<string> Uid = new ObsProperty<string>(string.Empty);
    public readonly ObsProperty<ProfileImage> ProfileImageData = new ObsProperty<ProfileImage>();

    /// <summary>
    /// Only the country and image are updated; name, role and id keep their earlier values, and the
    /// image always uses no membership tier.
    /// </summary>
    public void SetData(PokerPackets2.P_User_Data data)
    {
        CountryCode.Value = data.country_code;
        
        ProfileImageData.Value = new ProfileImage(data, TicketTier.none);
    }
}
