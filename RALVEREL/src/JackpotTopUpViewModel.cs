/// <summary>
/// Wraps one jackpot top-up history packet for display, copying its avatar, membership, country,
/// role, uid and nickname into a UserProfile that bindings can read through Avatar.
/// </summary>
public class JackpotTopUpViewModel : ObservableModel
{
    private readonly UserProfile _avatar = new UserProfile();
    private readonly ClubPackets.P_Club_Jackpot_Topup_History _topUpHistory = new ClubPackets.P_Club_Jackpot_Topup_History();

    public JackpotTopUpViewModel() { }

    public UserProfile Avatar => _avatar;

    public JackpotTopUpViewModel(ClubPackets.P_Club_Jackpot_Topup_History topUpHistory)
    {
        _topUpHistory = topUpHistory;
        Avatar.ProfileImageData = new ProfileImage(TopUpHistory.avatar, TopUpHistory.user_membership);

        Avatar.CountryCode = topUpHistory.country_code;
        Avatar.Role = topUpHistory.role;
        Avatar.Uid = topUpHistory.uid;
        Avatar.NickName = topUpHistory.nickname;
    }

    public ClubPackets.P_Club_Jackpot_Topup_History TopUpHistory => _topUpHistory;
}
