/*
 * Backs a table player's info panel: nickname, chip display, country, preflop stats, hand count
 * and note. SetPlayerInfo and SetPlayerInfoUnknownCountry fill the local values and ask the server
 * for the opponent's smart-box profile at most once per table stage, tracked in _recentStageNo.
 * The reply handler then fills the stats, hands and note. The ClearRecentStage methods and a
 * note-edit reply with a note reset that marker to -1, so the next Set call requests again.
 */
using System.Reflection;
using RALVEREL;

public class PlayerInfoViewModel : PanelViewModel
{
    private readonly HoldemTableViewModel _tableVm;
    private readonly PlayerProfile _userInfo;
    /// <summary>
    /// -1 means nothing has been fetched yet; it is compared with the table's StageNo to skip
    /// repeat requests.
    /// </summary>
    private long _recentStageNo = -1;

    public readonly ObsProperty<string> Nickname = new ObsProperty<string>(string.Empty);    
    public readonly ObsProperty<string> Hands = new ObsProperty<string>(string.Empty);
    public readonly ObsProperty<string> Note = new ObsProperty<string>(string.Empty);
    public readonly SmartHudViewModels.StatsViewModel.PreflopStats PreflopStats = new SmartHudViewModels.StatsViewModel.PreflopStats();
    public readonly ObsProperty<ITextFormatter> ChipDispData = new ObsProperty<ITextFormatter>(null);
    public readonly ObsProperty<string> Country = new ObsProperty<string>(string.Empty);

    /// <summary>
    /// The smart-box reply is subscribed by GCKey and the note-edit reply without a key; both
    /// handlers filter by the opponent's user number.
    /// </summary>
    public PlayerInfoViewModel(HoldemTableViewModel vmTable, PlayerProfile userData, Loxodon.Framework.Services.IServiceContainer context) : base(context, vmTable.GCKey)
    {
        _tableVm = vmTable;
        _userInfo = userData;
        _socketSubscriber
            .SubscribeGcWithKey<ClubPackets2.P_Profile_SmartBox_Opponent_RES>(GCKey, OnRecv_P_Profile_SmartBox_Opponent_RES)
            .Subscribe<ProfileMessages.P_Profile_Game_Player_Note_Edit_RES>(OnRecv_P_Profile_Game_Player_Note_Edit_RES);
    }

    public void SetPlayerInfo(ITextFormatter chipDispData)
    {
        Nickname.Value = _userInfo.NickName;
        ChipDispData.Value = chipDispData;
        if(RALVEREL.FSMonoSingleton<DataManager>.Instance.countryInfos.TryGetByCode(
            _userInfo.CountryCode, out var countryInfoNode))
        {
            Country.Value = countryInfoNode.Name;
        }
        else
        {
            Country.Value = Singleton2<LocalizationManager>.Instance.Translate("{0} %");
        }

        // Example: with StageNo 5, the first call sends because 5 != -1 and then stores 5; further
        // calls while the stage is still 5 send nothing.
        if (_tableVm.StageNo != _recentStageNo)
        {
            NetworkHub.Sender.GetProfileSmartBoxOpponent(GCKey, _userInfo.No);            
        }
        _recentStageNo = _tableVm.StageNo;
    }
    
    /// <summary>
    /// Each ClearRecentStage method does the same thing: it forces the next Set call to fetch
    /// again.
    /// </summary>
    public void ClearRecentStageFromStats()
    {
        _recentStageNo = -1;
    }

    public void ClearRecentStageFromNote()
    {
        _recentStageNo = -1;
    }

    public void ClearRecentStageFromEdit()
    {
        _recentStageNo = -1;
    }
    
    private void OnRecv_P_Profile_SmartBox_Opponent_RES(ClubPackets2.P_Profile_SmartBox_Opponent_RES recv)
    {
        // Replies about any other user are ignored, so this panel takes only its own opponent's
        // data.
        if (recv.opponent_user_no != _userInfo.No)
        {
            return;
        }

        // On a non-default error code, a popup is shown and the earlier stats and note stay as
        // they were.
        if (recv.err_cd != default)
        {
            ErrorPopups.ShowErrorCode(recv.err_cd, MethodBase.GetCurrentMethod().Name, -1, GCKey, "");
            return;
        }

        // Values are copied into the percent properties without conversion.
        PreflopStats.VPIP.Percent.Value = recv.session_stat.VpipBps;
        PreflopStats.PFR.Percent.Value = recv.session_stat.PerBps;
        PreflopStats.ATS.Percent.Value = recv.session_stat.AtsBps;
        PreflopStats.N3BET.Percent.Value = recv.session_stat.ThreeBetBps;
        PreflopStats.CBET.Percent.Value = recv.session_stat.cbet_bps;

        // The hand count is shown as a digit-grouped string.
        Hands.Value = NumberFormatting.ToGroupedString(recv.session_stat.hand_cnt);
        Note.Value = recv.note;
    }
    
    public void ClearRecentStageFromAvatar()
    {
        _recentStageNo = -1;
    }

    public void ClearRecentStageFromStage()
    {
        _recentStageNo = -1;
    }

    /// <summary>
    /// Same as SetPlayerInfo except for the fallback text when the country code is not found.
    /// </summary>
    public void SetPlayerInfoUnknownCountry(ITextFormatter chipDispData)
    {
        Nickname.Value = _userInfo.NickName;
        ChipDispData.Value = chipDispData;
        if(RALVEREL.FSMonoSingleton<DataManager>.Instance.countryInfos.TryGetByCode(
            _userInfo.CountryCode, out var countryInfoNode))
        {
            Country.Value = countryInfoNode.Name;
        }
        else
        {
            Country.Value = Singleton2<LocalizationManager>.Instance.Translate("label_country_unknown");
        }
        
        if (_tableVm.StageNo != _recentStageNo)
        {
            NetworkHub.Sender.GetProfileSmartBoxOpponent(GCKey, _userInfo.No);            
        }
        _recentStageNo = _tableVm.StageNo;
    }
    
    private void OnRecv_P_Profile_Game_Player_Note_Edit_RES(ProfileMessages.P_Profile_Game_Player_Note_Edit_RES recv)
    {
        if (recv.opponent_user_no != _userInfo.No)
        {
            return;
        }

        // If a note exists, only the marker is reset, so the next Set call fetches the note with
        // the stats; if not, the note is cleared locally at once.
        if (recv.exist_note_yn is true)
        {
            _recentStageNo = -1;
        }
        else
        {
            Note.Value = string.Empty;
        }
    }
}
