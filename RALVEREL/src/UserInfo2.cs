/*
 * Plain data holder for the signed-in user's account, balance, membership, avatar and session
 * fields, with no behavior of its own.
 */
using RALVEREL.CyveRel.Avatar;

public class UserInfo2
{
    public bool _processed_lock;

    public string _otp_login_session_key = string.Empty;

    public string _email = string.Empty;

    public string _country_code = string.Empty;

    public string _user_ID = "";

    public string _nickname = string.Empty;

    public string _nft_wallet_address;

    public long _userNo;

    /// <summary>
    /// Seven balance slots are allocated up front, so any index used must be between 0 and 6.
    /// </summary>
    public ClubPackets._s_balance[] _balances = new ClubPackets._s_balance[7];

    public MembershipInfo2 _subscription_info;

    public string _restoreAvatarImageName = string.Empty;

    public UserAccount.E_GGPASS_ACCOUNT_TYPE _ggpass_account_type;

    /// <summary>
    /// Both sequence counters start at -1 until they are set.
    /// </summary>
    public int _jewel_seq = -1;

    public int _ticketCount_seq = -1;

    public ApiClient.AccountApi.AvatarListApi.AvatarListResponse AvatarList;

    public AvatarUpdateData _avatarData = new AvatarUpdateData();
}
