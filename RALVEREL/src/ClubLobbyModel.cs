/*
 * Holds the club lobby's current club record, the current user's record and the club's jackpot
 * model, and derives layout heights from whether the jackpot is on. The lobby-start loaders
 * (ReloadLobbyWithUser through LoadLobbyStartData) each store the response's club and user data,
 * then resolve the jackpot model from ClubService by the response's club number. Balance and
 * notice updates patch the stored records in place and do nothing until a record has been loaded.
 * The Compute*Height methods read the jackpot state through IsJackpotEnabled, so before any loader
 * has run they return the no-jackpot values.
 */
using Loxodon.Framework.Services;

public class ClubLobbyModel : TypeCacheBase
{
    public ClubPackets._s_club_info club_data
    {
		get;
		set;
    }

	public ClubPackets._s_club_user_info user_data
	{
		get;
		set;
	}

	/// <summary>
	/// Jackpot model of the club from the last lobby-start response; it is null until a loader
	/// runs, and IsJackpotEnabled treats null as jackpot off.
	/// </summary>
	private ClubJackpotViewModel2 _bbjModel;

	public void SetClubData(ClubPackets._s_club_info info)
	{
		club_data = info;
	}

	public void SetClubInfo(ClubPackets._s_club_info info)
	{
		club_data = info;
	}

	public ClubPackets._s_club_info GetClubInfo()
	{
		return club_data;
	}

	public void SetUserData(ClubPackets._s_club_user_info info)
	{
		user_data = info;
	}

	public void SetUserInfo(ClubPackets._s_club_user_info info)
	{
		user_data = info;
	}

	public ClubPackets._s_club_user_info GetUserInfo()
	{
		return user_data;
	}

    /// <summary>
    /// Returns false while no jackpot model is loaded, otherwise the model's UseJackpot flag.
    /// </summary>
    public bool IsJackpotEnabled()
    {
		if (_bbjModel == null) { return false; }
        return _bbjModel.UseJackpot;
    }

    /// <summary>
    /// Club and user data are stored first, then the jackpot model is looked up by
    /// response.club_data.club_no; a response with null club_data throws at that lookup after both
    /// stored records have already been replaced.
    /// </summary>
    public void ReloadLobbyWithUser(ClubPackets3.P_Club_Lobby_View_Start_RES response)
    {
        club_data = response.club_data;
        SetUserData(response.user_data);
		_bbjModel = ContextHelper.GetServiceContainer().Resolve<ClubService>().GetClubModel(response.club_data.club_no).Jackpot;
	}
    public void ReloadLobbyFromStart(ClubPackets3.P_Club_Lobby_View_Start_RES response)
    {
	    SetClubData(response.club_data);
	    SetUserData(response.user_data);
		_bbjModel = ContextHelper.GetServiceContainer().Resolve<ClubService>().GetClubModel(response.club_data.club_no).Jackpot;
    }
    public void InitializeClubAndUser(ClubPackets3.P_Club_Lobby_View_Start_RES response)
    {
	    club_data = response.club_data;
	    SetUserData(response.user_data);
		_bbjModel = ContextHelper.GetServiceContainer().Resolve<ClubService>().GetClubModel(response.club_data.club_no).Jackpot;
    }
    public void InitializeFromLobbyStartSetters(ClubPackets3.P_Club_Lobby_View_Start_RES response)
    {
	    SetClubInfo(response.club_data);
	    SetUserInfo(response.user_data);
		_bbjModel = ContextHelper.GetServiceContainer().Resolve<ClubService>().GetClubModel(response.club_data.club_no).Jackpot;
    }
    public void ApplyLobbyStartResponse(ClubPackets3.P_Club_Lobby_View_Start_RES response)
    {
	    club_data = response.club_data;
	    user_data = response.user_data;
		_bbjModel = ContextHelper.GetServiceContainer().Resolve<ClubService>().GetClubModel(response.club_data.club_no).Jackpot;
    }
    public void LoadLobbyStartData(ClubPackets3.P_Club_Lobby_View_Start_RES response)
    {
	    club_data = response.club_data;
	    user_data = response.user_data;
		_bbjModel = ContextHelper.GetServiceContainer().Resolve<ClubService>().GetClubModel(response.club_data.club_no).Jackpot;
	}

    /// <summary>
    /// Does nothing when no user record is loaded; otherwise copies the packet's club_balance and
    /// club_chip into the stored user record in place, so any holder of that same record sees the
    /// change.
    /// </summary>
    public void ApplyBalanceWithUserCheck(ClubPackets.P_Club_Balance balance)
    {
	    if (user_data == null) { return; }
	    user_data.club_balance = balance.club_balance;
	    GetUserInfo().club_chip = balance.club_chip;
    }
    /// <summary>
    /// Same null guard and in-place copy of balance and chips as ApplyBalanceWithUserCheck.
    /// </summary>
    public void ApplyBalanceToUserInfo(ClubPackets.P_Club_Balance balance)
    {
        if (user_data == null) { return; }
        user_data.club_balance = balance.club_balance;
        user_data.club_chip = balance.club_chip;
    }

    public void UpdateUserBalance(ClubPackets.P_Club_Balance balance)
	{
        if (user_data == null) { return; }
        user_data.club_balance = balance.club_balance;
        user_data.club_chip = balance.club_chip;
	}

    /// <summary>
    /// Reads the record through GetUserInfo for the guard and for each write; that getter returns
    /// the same stored record.
    /// </summary>
    public void ApplyUserBalance(ClubPackets.P_Club_Balance balance)
    {
        if (GetUserInfo() == null) { return; }
        GetUserInfo().club_balance = balance.club_balance;
        GetUserInfo().club_chip = balance.club_chip;
    }

    /// <summary>
    /// Ignored until club data has been loaded; otherwise overwrites the stored club record's
    /// notice in place.
    /// </summary>
    public void SetClubNotice(string test)
    {
        if (club_data == null) { return; }
        club_data.club_notice = test;
    }

    /// <summary>
    /// Open: 909, plus 1240 with jackpot (2149). Closed: 1349, plus 611 with jackpot (1960).
    /// </summary>
    public float ComputeFooterHeight(bool isOpen)
    {
        bool useJackpot = IsJackpotEnabled();
        float d = 0;

        if (isOpen)
        {
            d = 909;
            if (useJackpot)
            {
                d += 1240;
            }
            return d;
        }

        float h = 1349;
        if (useJackpot)
        {
            h += 611;
        }
        return h;
    }

    /// <summary>
    /// Open: 167, or 167 + 873 = 1040 with jackpot. Closed: 1697, or 1697 + 1207 = 2904 with
    /// jackpot.
    /// </summary>
    public float ComputeBannerHeight(bool isOpen)
    {
        bool useJackpot = IsJackpotEnabled();
        float d = 0;

        if (isOpen)
        {
            d = 167;
            if (useJackpot)
            {
                d += 873;
            }
            return d;
        }

        float h = 1697;
        if (useJackpot)
        {
            h += 1207;
        }
        return h;
    }

    /// <summary>
    /// Open: 237, or 405 with jackpot. Closed: 413, or 581 with jackpot; both states add the same
    /// 168.
    /// </summary>
    public float ComputeTableHeight(bool isOpen)
    {
        bool useJackpot = IsJackpotEnabled();
        float d = 0;

        if (isOpen)
        {
            d = 237;
            if (useJackpot)
            {
                d += 168;
            }
            return d;
        }

        float h = 413;
        if (useJackpot)
        {
            h += 168;
        }
        return h;
    }

    /// <summary>
    /// Open: 1206, or 1206 + 813 = 2019 with jackpot. Closed: 1288, or 1288 + 1600 = 2888 with
    /// jackpot.
    /// </summary>
    public float ComputeListHeight(bool isOpen)
    {
        bool useJackpot = IsJackpotEnabled();
        float d = 0;

        if (isOpen)
        {
            d = 1206;
            if (useJackpot)
            {
                d += 813;
            }
            return d;
        }

        float h = 1288;
        if (useJackpot)
        {
            h += 1600;
        }
        return h;
    }
}
