/*
 * Keeps the client-side state of several game features in step with server data and local events.
 * ClubViewModel subscribes to club socket responses, drops any whose club number is not its own,
 * and turns the rest into observable values for balance, jackpot use, role, union and time-zone
 * formatting. SoundEffectController maps numeric setting ids to sound events and forwards each
 * request to the shared sound service on one table channel. SoundPlayer wraps a single AudioSource
 * and stamps each playback with a timestamp token. BaseWebPanel binds a web view panel to its view
 * model, loads the bound URL on Start and asks subclasses to re-layout when the panel moves or
 * resizes.
 */
using System.Collections.Generic;
using RALVEREL;
using RALVEREL.Splash;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Events;

using System;
using UnityEngine.UI;
using System.Linq;
using Newtonsoft.Json;
using DG.Tweening;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;
using static ClubPackets;
using static ClubPackets3;

/// <summary>
/// Every handler here compares the response's club number with ClubNo and returns on a mismatch, so
/// each instance takes in only its own club's data.
/// </summary>
public class ClubViewModel : SocketViewModel, ISpeedSetter, IValidatable, IKeyedResource<int>, IDisposable
{
    //클럽 번호
    public readonly int ClubNo;
    public readonly ClubJackpotViewModel2 Jackpot;
    public readonly BalanceViewModel ClubChip;
    public readonly ClubTimeFormatter Converters;
    public readonly ClubNotificationViewModel Notification;
    /// <summary>
    /// A value of 0 is read in ApplyLobbyData as "not in a union".
    /// </summary>
    public readonly ObsProperty<int> UnionNo = new ObsProperty<int>(0);
    //클럽상태. ui변경의 용도로 쓰인다.
    public readonly ObsProperty<MembershipRole> ClubState = new ObsProperty<MembershipRole>(MembershipRole.Club);

    //역할 테이블에 있는 값이다. 추가될수도 있으니 enum은 아니다.
    public readonly ObsProperty<string> Role = new ObsProperty<string>(string.Empty);
    //UNION을 생성한 CLUB 이라면 true
    public  readonly ObsProperty<bool> IsUnionMaster = new ObsProperty<bool>(false);
    //Role에 따른 무제한 권한 부여 여부 용도: 마스터일때 갯수 표시를 다르게
    public readonly ObsProperty<bool> IsUnlimitedClubChip = new ObsProperty<bool>(false);
    //클럽칩을 요청할수있는가?
    public readonly ObsProperty<bool> IsRequestChip = new ObsProperty<bool>(false);

    public ClubViewModel(Messenger messenger, int clubNo, IServiceContainer container) : base(messenger, container)
    {
        this.ClubNo = clubNo;
        this.Converters = new ClubTimeFormatter(clubNo, this);
        Jackpot = new ClubJackpotViewModel2(messenger, clubNo, container);
        ClubChip = new BalanceViewModel(messenger, container, this);
        // Notification is fetched from SessionController rather than built here, and OnDisposed
        // disposes only Jackpot and ClubChip.
        var repo = container.Resolve<SessionController>();
        this.Notification = repo.GetViewModel(clubNo);

        // The lobby start response is routed to OnLobbyViewStartJackpotOnAlt, which passes true to
        // ApplyJackpotUse and then copies the balance and chip count.
        _socketSubscriber
            .Subscribe<P_Club_Lobby_View_Start_RES>(OnLobbyViewStartJackpotOnAlt)
            .Subscribe<P_Club_Get_Balance_RES>(GetClubBalanceResponse)
            .Subscribe<P_Club_Chip_Request_List_RES>(OnMemberChipHistory)
            .Subscribe<P_Club_Trade_Record_RES>(OnClubChipHistory)
            .Subscribe<P_Club_Member_Role_Change_INFO>(OnMemberRoleChanged);
    }

    /// <summary>
    /// Base disposal runs before the owned child view models are disposed.
    /// </summary>
    protected override void OnDisposed()
    {
        base.OnDisposed();
        Jackpot.Dispose();
        ClubChip.Dispose();
    }
    /// <summary>
    /// ClubNo serves as the key, so instances are looked up by club number.
    /// </summary>
    public int Key
    {
        get => ClubNo;
    }
    public int GetClubNo()
    {
        return ClubNo;
    }
    public override void ReleaseResources()
    {
        Jackpot.ReleaseResources();
        ClubChip.ReleaseResources();
    }
    public void SetSpeed(float speed)
    {
        Jackpot.SetSpeed(speed);
    }

    private void OnClubChipHistory(P_Club_Trade_Record_RES res)
    {
        // Only the time-zone offset is taken from a trade record, and only for a successful
        // response for this club.
        if (res.err_cd != ErrorCode2.no_error || this.ClubNo != res.club_no)
            return;

        SetConverterTimeZone(res.time_zone_minute);
    }

    private void OnMemberChipHistory(P_Club_Chip_Request_List_RES res)
    {
        if (res.err_cd != ErrorCode2.no_error)
            return;

        if (this.ClubNo != res.club_no)
            return;

        SetConverterTimeZone(res.time_zone_minute);
    }

    #region 임포트
    /// <summary>
    /// 잭팟으로 시작하는 경우
    /// </summary>
    public void OnLobbyViewStartJackpotOnAlt(P_Club_Lobby_View_Start_RES res)
    {
        if (this.ClubNo != res.club_data.club_no)
            return;

        // The second argument is true in this handler and in OnLobbyViewStartJackpotOn; it is
        // false only in OnLobbyViewStartJackpotOff.
        Jackpot.ApplyJackpotUse(res.use_jackpot, true);
        this.ClubChip.Balance.Value = res.user_data.club_balance;
        this.ClubChip.ClubChip.Value = res.user_data.club_chip;
    }
    public void OnLobbyViewStartJackpotOn(P_Club_Lobby_View_Start_RES res)
    {
        if (this.ClubNo != res.club_data.club_no)
            return;

        Jackpot.ApplyJackpotUse(res.use_jackpot, true);
        this.ClubChip.Balance.Value = res.user_data.club_balance;
        this.ClubChip.ClubChip.Value = res.user_data.club_chip;
    }
    public void OnLobbyViewStartJackpotOff(P_Club_Lobby_View_Start_RES res)
    {
        if (this.ClubNo != res.club_data.club_no)
            return;

        Jackpot.ApplyJackpotUse(res.use_jackpot, false);
        this.ClubChip.Balance.Value = res.user_data.club_balance;
        this.ClubChip.ClubChip.Value = res.user_data.club_chip;
    }
    #endregion

    /// <summary>
    /// The three setters pass the same minute offset to three different format variants of the
    /// converter. Which setter is called decides how times are shown.
    /// </summary>
    public void SetConverterTimeZoneMinute(short timeZone)
    {
        Converters.ApplyTimeFormatVariant5(timeZone);
    }
    public void SetConverterMinutes(short timeZone)
    {
        Converters.ApplyTimeFormatVariant12(timeZone);
    }
    public void SetConverterTimeZone(short timeZone)
    {
        Converters.ApplyTimeFormatVariant14(timeZone);
    }
    /// <summary>
    /// Copies the raw lobby fields first, then derives the state and permission flags from them.
    /// The derived lines read UnionNo and IsUnionMaster back after setting them, so this order must
    /// be kept.
    /// </summary>
    public void ApplyLobbyData(_s_club_lobby_data data)
    {
        Role.Value = data.role;
        ClubChip.ClubChip.Value = data.club_chip;
        ClubChip.Symbol.Value = data.curr_symbol;

        UnionNo.Value = data.union_no;
        IsUnionMaster.Value = data.is_union_master;
        // For example, union_no 0 gives Club whatever is_union_master holds; union_no 5 with
        // is_union_master true gives UnionMaster, and with false gives UnionMember.
        ClubState.Value = UnionNo.Value == 0 ? MembershipRole.Club : IsUnionMaster.Value ? MembershipRole.UnionMaster : MembershipRole.UnionMember;

        // Inside a union, unlimited chips need both a union-master club and a manager or master
        // role. Outside a union the role alone decides. A manager in a member club of union 5 gets
        // false; the same manager in a club with no union gets true.
        IsUnlimitedClubChip.Value = UnionNo.Value != 0 ? IsUnionMaster.Value && ClubPermissions.IsManagerOrMaster(Role.Value) : ClubPermissions.IsManagerOrMaster(Role.Value);
        Notification.IsMasterOrManager.Value = ClubPermissions.IsManagerOrMaster(Role.Value);
        // Requesting chips is allowed exactly when the role is not manager or master, which is the
        // inverse of the notification flag above.
        IsRequestChip.Value = !ClubPermissions.IsManagerOrMaster(Role.Value);

    }
    private void OnMemberRoleChanged(P_Club_Member_Role_Change_INFO res)
    {
        if (this.ClubNo != res.club_no)
            return;

        // Only Role changes here. IsUnlimitedClubChip, IsRequestChip and the notification flag
        // keep their old values until ApplyLobbyData runs again.
        Role.Value = res.role;
    }
    /// <summary>
    /// 새로고침을 통한 잔액확인 시
    /// </summary>
    private void GetClubBalanceResponse(P_Club_Get_Balance_RES res)
    {
        // Guards against a null or empty list and a null first entry before reading it. Only the
        // first entry is checked against ClubNo and used, so later entries are ignored.
        if (res.datas == null || res.datas.Count == 0 || res.datas[0] == null || this.ClubNo != res.datas[0].club_no)
            return;

        this.ClubChip.Balance.Value = res.datas[0].club_balance;

    }
}
/// <summary>
/// The property names are lower-case and stay as they are in the request object. The four setter
/// methods write the same two backing fields the properties use.
/// </summary>
public class ProductLogEntry : UserInfoRequest
{
    private string _productName = "";
    private string _log = "";
    public string product_id
    {
        get
        {
            return _productName;
        }
        set
        {
            _productName = value;
        }
    }

    public string log
    {
        get
        {
            return _log;
        }
        set
        {
            _log = value;
        }
    }

    /// <summary>
    /// Passes 8 to the UserInfoRequest base, then stores both values through the properties.
    /// </summary>
    public ProductLogEntry(string productName, string log) :base(8)
    {
        this.product_id = productName;
        this.log = log;
    }

    public void SetLogText(string value)
    {
        _log = value;
    }

    public void SetLogTextAlt(string value)
    {
        _log = value;
    }

    public void SetProductId(string value)
    {
        _productName = value;
    }

    public void SetLogTextSecond(string value)
    {
        _log = value;
    }
}
/// <summary>
/// Adds nothing to CommandQueueBase apart from a constructor that hands the pool to the base class.
/// </summary>
public class DefaultHost : CommandQueueBase
{
    public DefaultHost(CommandPool pool) : base(pool) { }
}
public class SoundEffectController : ISoundVolumeControl
{
    #region members
    /// <summary>
    /// Resolved from the OptionsManager singleton on each access instead of being cached.
    /// </summary>
    SoundService _sound => Singleton2<OptionsManager>.Instance.Sound;
    HoldemTableViewModel _tableInfo;

    /// <summary>
    /// Every API method indexes this with setting.id, so an id that is not in the table throws
    /// KeyNotFoundException.
    /// </summary>
    Dictionary<int, SoundService.SoundEvent> _dict;
    SoundService.SoundEvent[] _effects;
    #endregion

    #region API
    /// <summary>
    /// Like SetVolume, SetEffectVolumeAlt and FadeEffect, this stops the mapped event on this
    /// table's GCIndex with the given fade time.
    /// </summary>
    public void InGameBgm(SoundSetting setting, long fadeTime)
    {
        _sound.StopSoundOne(_dict[setting.id], _tableInfo.GCIndex, fadeTime);
    }
    /// <summary>
    /// GetEffectPosition, GetEffectLength and GetVolume make the same PlayInfoDataOne call for the
    /// mapped event and return its long result.
    /// </summary>
    public long GetEffectDuration(SoundSetting setting)
    {
        return _sound.PlayInfoDataOne(_dict[setting.id], _tableInfo.GCIndex);
    }
    public void SetVolume(SoundSetting setting, long fadeTime)
    {
        _sound.StopSoundOne(_dict[setting.id], _tableInfo.GCIndex, fadeTime);
    }
    public long GetEffectPosition(SoundSetting setting)
    {
        return _sound.PlayInfoDataOne(_dict[setting.id], _tableInfo.GCIndex);
    }
    #endregion

    #region Initialize

    public SoundEffectController(HoldemTableViewModel info)
    {
        // Paired ids can share events: 200 and 210 both map to cigarette_fire and cigarette_hoo,
        // and 400 and 410 both map to punch_ring and punch_warmup.
        _dict = new Dictionary<int, SoundService.SoundEvent>() {

            { 10, SoundService.SoundEvent.splash_aim },
            { 11, SoundService.SoundEvent.splash_launch },

            { 100, SoundService.SoundEvent.bucket_1_draw },
            { 101, SoundService.SoundEvent.bucket_1_water },

            { 110, SoundService.SoundEvent.bucket_3_draw },
            { 111, SoundService.SoundEvent.bucket_3_water },

            { 200, SoundService.SoundEvent.cigarette_fire },
            { 201, SoundService.SoundEvent.cigarette_hoo },

            { 210, SoundService.SoundEvent.cigarette_fire },
            { 211, SoundService.SoundEvent.cigarette_hoo },

            { 300, SoundService.SoundEvent.egg_1_draw },
            { 301, SoundService.SoundEvent.egg_1_pop },

            { 310, SoundService.SoundEvent.egg_3_draw },
            { 311, SoundService.SoundEvent.egg_3_pop },

            { 400, SoundService.SoundEvent.punch_ring },
            { 401, SoundService.SoundEvent.punch_warmup },
            { 402, SoundService.SoundEvent.punch_1_appear },

            { 410, SoundService.SoundEvent.punch_ring },
            { 411, SoundService.SoundEvent.punch_warmup },
            { 412, SoundService.SoundEvent.punch_3_appear },
        };

        this._tableInfo = info;
        // Built from the dictionary values, so shared events appear more than once. Of the 20
        // entries, cigarette_fire, cigarette_hoo, punch_ring and punch_warmup each appear twice.
        this._effects = _dict.Values.ToArray();
    }
    #endregion

    /// <summary>
    /// -1 matches SoundPlayer.InvalidToken; every token getter in this class returns that value.
    /// </summary>
    public int GetInvalidToken() { return -1; }

    public int InvalidToken { get => -1; }

    public int GetInvalidTokenAlt() { return -1; }

    public void SetEffectVolumeAlt(SoundSetting info, long fadeTime)
    {
        _sound.StopSoundOne(_dict[info.id], _tableInfo.GCIndex, fadeTime);
    }

    public int GetInvalidTokenSecond() { return -1; }

    public long GetEffectLength(SoundSetting setting)
    {
        return _sound.PlayInfoDataOne(_dict[setting.id], _tableInfo.GCIndex);
    }


    /// <summary>
    /// Stops each event in _effects with no fade, so an event listed twice is stopped twice.
    /// ResetVolume does exactly the same.
    /// </summary>
    public void StopAllEffects()
    {
        foreach (var item in _effects)
        {
            _sound.StopSoundOne(item, _tableInfo.GCIndex);
        }
    }

    public void FadeEffect(SoundSetting info, long fadeTime)
    {
        _sound.StopSoundOne(_dict[info.id], _tableInfo.GCIndex, fadeTime);
    }

    public int GetInvalidTokenThird() { return -1; }

    public int GetInvalidTokenFourth() { return -1; }

    public void ResetVolume()
    {
        foreach (var item in _effects)
        {
            _sound.StopSoundOne(item, _tableInfo.GCIndex);
        }
    }

    public long GetVolume(SoundSetting setting)
    {
        return _sound.PlayInfoDataOne(_dict[setting.id], _tableInfo.GCIndex);
    }
}
/// <summary>
/// Each play method stores the SoundInfo, sets up the source and records the provider's server time
/// as the token. That value stays in Token until the next play call.
/// </summary>
public class SoundPlayer
{
    public const int InvalidToken = -1;
    private readonly AudioSource _source;
    private long _token;
    private ITimestampProvider _tokenGenerator;
    private SoundManager.SoundInfo _currentInfo;

    public bool isPlaying => _source.isPlaying;

    /// <summary>
    /// _currentInfo is null until a play method has run, so this and Effect need an earlier play.
    /// </summary>
    public SoundService.SoundEvent GetCurrentEffect()
    {
        return _currentInfo.effect;
    }

    /// <summary>
    /// When ignoreMute is set, the source is unmuted before playing. Otherwise the current mute
    /// state is left alone. Assigning clip and calling Play replaces whatever the source was
    /// playing.
    /// </summary>
    public long PlayClip(SoundManager.SoundInfo info)
    {
        _currentInfo = info;
        if (_currentInfo.ignoreMute == true)
        {
            _source.mute = false;
        }
        _source.clip = _currentInfo.audioClip;
        _source.volume = _currentInfo.volume;
        _source.Play();
        _token = _tokenGenerator.GetServerTime();
        return _token;
    }

    public long Token => _token;

    /// <summary>
    /// Sets routing and flags once. Later mute changes come from the play methods and the SetMute
    /// variants.
    /// </summary>
    public SoundPlayer(AudioSource source, AudioMixerGroup mixerGroup, ITimestampProvider tokenGenerator, bool loop, bool ignoreListenerPause, bool mute)
    {
        _source = source;
        _source.outputAudioMixerGroup = mixerGroup;
        _tokenGenerator = tokenGenerator;
        _source.loop = loop;
        _source.ignoreListenerPause = ignoreListenerPause;
        _source.mute = mute;
    }

    public SoundService.SoundEvent Effect => _currentInfo.effect;

    public bool GetIsPlaying()
    {
        return _source.isPlaying;
    }

    /// <summary>
    /// A current sound with ignoreMute stays audible whatever is requested. Before any play,
    /// _currentInfo is null and the requested value is applied directly.
    /// </summary>
    public void SetMute(bool mute)
    {
        if (_currentInfo != null && _currentInfo.ignoreMute == true)
        {
            _source.mute = false;
            return;
        }

        _source.mute = mute;
    }

    /// <summary>
    /// Unlike the other play methods, this mutes the source when ignoreMute is set. When ignoreMute
    /// is false, the existing mute state is kept.
    /// </summary>
    public long PlayClipMuted(SoundManager.SoundInfo info)
    {
        _currentInfo = info;
        if (_currentInfo.ignoreMute == true)
        {
            _source.mute = true;
        }
        _source.clip = _currentInfo.audioClip;
        _source.volume = _currentInfo.volume;
        _source.Play();
        _token = _tokenGenerator.GetServerTime();
        return _token;
    }

    public void SetMuteAlt(bool v)
    {
        if (_currentInfo != null && _currentInfo.ignoreMute == true)
        {
            _source.mute = false;
            return;
        }

        _source.mute = v;
    }

    public void SetMuteSecond(bool v)
    {
        if (_currentInfo != null && _currentInfo.ignoreMute == true)
        {
            _source.mute = false;
            return;
        }

        _source.mute = v;
    }

    public bool GetIsPlayingAlt()
    {
        return _source.isPlaying;
    }

    public long PlayClipUnmuted(SoundManager.SoundInfo info)
    {
        _currentInfo = info;
        if (_currentInfo.ignoreMute == true)
        {
            _source.mute = false;
        }
        _source.clip = _currentInfo.audioClip;
        _source.volume = _currentInfo.volume;
        _source.Play();
        _token = _tokenGenerator.GetServerTime();
        return _token;
    }
    public long PlayClipAlt(SoundManager.SoundInfo info)
    {
        _currentInfo = info;
        if (_currentInfo.ignoreMute == true)
        {
            _source.mute = false;
        }
        _source.clip = _currentInfo.audioClip;
        _source.volume = _currentInfo.volume;
        _source.Play();
        _token = _tokenGenerator.GetServerTime();
        return _token;
    }

    public void Stop()
    {
        // Stop is called only while the source reports that it is playing.
        if (!_source.isPlaying) return;
        _source.Stop();
    }

    public long PlayOneShotClip(SoundManager.SoundInfo info)
    {
        _currentInfo = info;
        if (_currentInfo.ignoreMute == true)
        {
            _source.mute = false;
        }

        // PlayOneShot leaves _source.clip unchanged and takes the volume as a scale argument. The
        // token is still refreshed.
        _source.PlayOneShot(info.audioClip, _currentInfo.volume);

        _token = _tokenGenerator.GetServerTime();
        return _token;
    }

    public bool GetIsPlayingSecond()
    {
        return _source.isPlaying;
    }
}
namespace RALVEREL.WebView
{
    /// <summary>
    /// The URL and the selected panel come from the view model. Page, console, progress and close
    /// events go back to its commands through the bindings in BindRowFields.
    /// </summary>
    public abstract class BaseWebPanel<T> : PanelBase<T> where T : WebViewBase
    {
        protected const int MaxReloadCount = 3;
        protected int _currentReloadCount = 0;
        protected bool _isMute = false;
        protected bool _pageLoadFinished = false;

        protected UnityEvent OnCloseRequested = new UnityEvent();
        protected UnityEvent<string> OnChangeUrl = new UnityEvent<string>();
        protected UnityEvent<string> OnPostMessage = new UnityEvent<string>();
        protected UnityEvent OnPageFinished = new UnityEvent();
        protected UnityEvent<string> OnPageLoadFailed = new UnityEvent<string>();
        protected UnityEvent<WebViewLog> OnConsoleLog = new UnityEvent<WebViewLog>();
        protected UnityEvent<float> OnProgress = new UnityEvent<float>();

        /// <summary>
        /// Filled one way by the binding, and read once by Start. Later changes to it do not call
        /// LoadPage from this class.
        /// </summary>
        public string Url { get; set; }

        private Vector3 _memVector3;
        private Rect _memRect;

        public abstract void UpdateFrame();

        // The page's address and the selected backend come from the view model; the web view's events go back to it.
        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<T>, T> bindingSet)
        {
            base.BindRowFields(bindingSet);
            bindingSet.Bind(this).For(v => v.Url).To(vm => vm.Url).OneWay();
            bindingSet.Bind(this).For(v => v.SelectedPanel).To(vm => vm.SelectPanelName).OneWay();
            bindingSet.Bind(this).For(v => v.OnChangeUrl).To(vm => vm.OnUrlChangeCommand);
            bindingSet.Bind(this).For(v => v.OnPostMessage).To(vm => vm.OnPostMessageCommand);
            bindingSet.Bind(this).For(v => v.OnPageFinished).To(vm => vm.PageFinishedCommand);
            bindingSet.Bind(this).For(v => v.OnPageLoadFailed).To(vm => vm.PageLoadFailedCommand);
            bindingSet.Bind(this).For(v => v.OnConsoleLog).To(vm => vm.ConsoleLogCommand);
            bindingSet.Bind(this).For(v => v.OnProgress).To(vm => vm.OnProgressCommand);
            bindingSet.Bind(this).For(v => v.OnCloseRequested).To(vm => vm.ClosePopupCommand);
        }

        protected override void Start()
        {
            base.Start();

            // Loads the page only after base.Start has run.
            LoadPage(Url);
        }
        protected abstract void LoadPage(string URL);
        void Update()
        {
            // Calls UpdateFrame only when the world position or the rect size differs from the
            // cached values, so subclasses re-layout the web view on change and not every frame.
            if (_memVector3.Equals(transform.position) && _memRect.Equals(rectTransform.rect))
            {
                return;
            }

            // The cache is updated before UpdateFrame runs, so each change triggers exactly one
            // call.
            _memRect = rectTransform.rect;
            _memVector3 = transform.position;

            UpdateFrame();
        }

        bool _isInit = false; 
    }
}
