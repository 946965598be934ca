/// <summary>
/// Pairs one club jackpot user message with a UserProfile avatar built from it. The parameterized
/// constructor stores the given message and copies its avatar, membership and nickname into the
/// avatar once, so later edits to the message do not reach the avatar. Every Get method and both
/// properties return these same two instances, so callers share and can change one object instead
/// of receiving copies.
/// </summary>
public class JackpotUserProfile : ObservableModel
{
    private readonly PokerMessages.P_Club_Jackpot_User _jackpotUser = new PokerMessages.P_Club_Jackpot_User();
    
    public PokerMessages.P_Club_Jackpot_User GetJackpotUserForBinding()
    {
        return _jackpotUser;
    }
    
    public PokerMessages.P_Club_Jackpot_User GetJackpotUserForDisplay()
    {
        return _jackpotUser;
    }
    
    public PokerMessages.P_Club_Jackpot_User GetJackpotUserForSync()
    {
        return _jackpotUser;
    }
    
    private readonly UserProfile _avatar = new UserProfile(); 

    public UserProfile Avatar
    {
        get { return _avatar; }
    }

    public UserProfile GetAvatarModelForSync()
    {
        return _avatar;
    }
    public PokerMessages.P_Club_Jackpot_User GetJackpotUserForCache()
    {
        return _jackpotUser;
    }
    public UserProfile GetAvatarModelForDisplay()
    {
        return _avatar;
    }
    public PokerMessages.P_Club_Jackpot_User GetJackpotUserForExport()
    {
        return _jackpotUser;
    }
    public PokerMessages.P_Club_Jackpot_User JackpotUser
    {
        get
        {
            return _jackpotUser;
        }
    }

    /// <summary>
    /// Keeps the message and avatar created by the field initializers, and fills in no avatar
    /// fields.
    /// </summary>
    public JackpotUserProfile()
    {
    }

    public JackpotUserProfile(PokerMessages.P_Club_Jackpot_User jackpotUser)
    {
        // Replaces the initializer's instance, which is discarded; a null argument throws on the
        // next line.
        _jackpotUser = jackpotUser;
        Avatar.ProfileImageData = new ProfileImage(jackpotUser.avatar, jackpotUser.user_membership);
        // Reads through the JackpotUser property, which by now returns the message just stored.
        Avatar.NickName = JackpotUser.nickname;
    }
    
    public UserProfile GetAvatarModelForLookup()
    {
        return _avatar;
    }
    public PokerMessages.P_Club_Jackpot_User GetJackpotUserForRefresh()
    {
        return _jackpotUser;
    }
    public PokerMessages.P_Club_Jackpot_User GetJackpotUserForCompare()
    {
        return _jackpotUser;
    }

    public UserProfile GetAvatarModelForExport()
    {
        return _avatar;
    }

    public UserProfile GetAvatarModelForCache()
    {
        return _avatar;
    }

    public PokerMessages.P_Club_Jackpot_User GetJackpotUserForState()
    {
        return _jackpotUser;
    }

    public UserProfile GetAvatarModelForRefresh()
    {
        return _avatar;
    }

    public PokerMessages.P_Club_Jackpot_User GetJackpotUserForLookup()
    {
        return _jackpotUser;
    }
}
