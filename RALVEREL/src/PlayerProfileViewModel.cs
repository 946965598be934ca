/*
 * Backs a player profile popup at a table, covering label selection, chat and avatar blocking, a
 * note with a length counter, and a kick-out request. The constructor builds one item for the
 * player's current label plus LabelCount selectable items numbered from 1. Clicking a selectable
 * item toggles the selected number and schedules a network edit. The edit response then confirms
 * or reverts that number, and a save-labels response re-reads the text and colors of every item.
 * Block toggles write per-user option flags and show a confirmation message.
 */
using System;
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using UnityEngine;
using UnityEngine.Events;

public class PlayerProfileViewModel : PanelViewModel
{
    /// <summary>
    /// Sets how many selectable label items the constructor builds, numbered 1 through LabelCount.
    /// </summary>
    public const int LabelCount = 10;
        
    readonly PlayerProfile _userInfo;
    readonly UserProfile _avatar;
    bool _avatarBlocked;
    bool _chatBlocked;
    public readonly ObsProperty<bool> KickOutEnabled = new ObsProperty<bool>();
    public readonly SimpleCommand KickOutCommand;
    public readonly SimpleCommand ClickNoteCommand;

    /// <summary>
    /// A single label choice that exposes its name, text color and gradient for binding and reports
    /// its own number through onClick when clicked.
    /// </summary>
    public class ProfileLabelItem : ObservableObject
    {
        /// <summary>
        /// Starting at -1 means that assigning any other number in the constructor counts as a
        /// change, so UpdateLabelView runs once during construction.
        /// </summary>
        int _num = -1;
        public readonly ObsProperty<string> Name = new ObsProperty<string>();
        public readonly ObsProperty<Color> InnerText = new ObsProperty<Color>(Color.white);
        public readonly ObsProperty<MPUIKIT.GradientEffect> GradientEffect = new ObsProperty<MPUIKIT.GradientEffect>();
        public readonly SimpleCommand ClickCommand;
        public readonly UnityEvent<int> onClick = new UnityEvent<int>();

        readonly string _originName;

        public ProfileLabelItem(int num)
        {
            Num = num;
            ClickCommand = new SimpleCommand(OnClick);
        }

        public int Num
        {
            get => _num;
            set
            {
                if (Set(ref _num, value))
                {
                    UpdateLabelView();
                }
            }
        }

        void OnClick()
        {
            onClick?.Invoke(_num);
        }

        public void UpdateLabelView()
        {
            // Label numbers start at 1 while the lookup is zero-based, so number 1 reads the label
            // at index 0.
            Name.Value = FSMonoSingleton<DataManager>.Instance.get_profile_label(_num - 1);
            InnerText.Value = ColorPalettes.SOColor.GetLabelTagInnerTextColor(_num);
            GradientEffect.Value = ColorPalettes.SOColor.GetLabelTagGradient(_num);
        }
    }
        
    public readonly ProfileLabelItem SelectedLabel;
    public readonly ObservableList<ProfileLabelItem> Labels = new ObservableList<ProfileLabelItem>();

    public PlayerProfileViewModel(PlayerProfile userInfo, UserProfile avatar, HoldemTableViewModel tableVm, Loxodon.Framework.Services.IServiceContainer container, long gcKey) : base(container, gcKey)
    {
        _userInfo = userInfo;
        _avatar = avatar;
        // This item starts from the player's saved LabelNum, and clicking it opens the label edit
        // popup for the current number rather than sending an edit.
        SelectedLabel = new ProfileLabelItem(_userInfo.LabelNum);
        SelectedLabel.onClick.AddListener(num => {
            Singleton2<PopupManager3>.Instance.ShowProfileEditLabel(TableExtensions.GetTablePopupById(GCKey), GCKey, _userInfo.No, num);
        });
        for (int i = 0; i < LabelCount; i++)
        {
            var item = new ProfileLabelItem(i + 1);
            item.onClick.AddListener(num =>
            {
                SendEditLabel(tableVm, num);
            });
            Labels.Add(item);
        }
            
        // Both block flags are read from the option settings by user number when the model is
        // created, and the setters raise change notifications for any bound toggles.
        ChatBlocked = Singleton2<OptionsManager>.Instance.Setting.IsPrefixedCFlagSet(_userInfo.No);
        AvatarBlocked = Singleton2<OptionsManager>.Instance.Setting.HasPrefixedAFlag(_userInfo.No);
        KickOutEnabled.Value = Singleton2<ClubLobbyManager>.Instance.HasManagePermission(tableVm.ClubNo, tableVm.CanMakeUnionGame());
        KickOutCommand = new SimpleCommand(kickOut);
        ClickNoteCommand = new SimpleCommand(ClickNote);
                
        // The edit response settles the pending label change, and the save-labels response only
        // refreshes how the labels are displayed.
        _socketSubscriber
            .Subscribe<ProfileMessages.P_Profile_Game_Player_Label_Edit_RES>(Recv_EditLabel)
            .Subscribe<ProfileMessages.P_Profile_Save_Labels_RES>(Recv_P_Profile_Save_Labels_RES_DisplayOnly);     
    }

    public bool AvatarBlocked
    {
        get => _avatarBlocked;
        set => Set(ref _avatarBlocked, value);
    }

    public bool ChatBlocked
    {
        get => _chatBlocked;
        set => Set(ref _chatBlocked, value);
    }

    public string NoteOrigin = string.Empty;
        
    string _note = string.Empty;
    readonly CooldownActionRunner _delayedExecutor = new CooldownActionRunner(1f);
    public readonly ObsProperty<string> LengthDisplay = new ObsProperty<string>(string.Empty);
    /// <summary>
    /// The counter is rebuilt on every assignment, even when the value is unchanged. A null or
    /// empty note counts as 0 characters, and the limit shown is fixed at 1000, formatted with
    /// "N0".
    /// </summary>
    public string Note
    {
        get => _note;
        set
        {
            Set(ref _note, value);
            int length = 0;
            if (!string.IsNullOrEmpty(_note))
            {
                length = _note.Length;
            }
            LengthDisplay.Value = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_text_count"), length.ToString("N0"), 1000.ToString("N0"));
        }
    }

    public void ToggleChatBlock(bool blocked)
    {
        Singleton2<OptionsManager>.Instance.Setting.SetPrefixedCFlag(_userInfo.No, blocked);            
        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(
            blocked ? Singleton2<LocalizationManager>.Instance.Translate("msg_chat_block_on") : Singleton2<LocalizationManager>.Instance.Translate("msg_chat_block_off"), MessageBoxKind.Confirm, -1L);
    }

    public void ToggleAvatarBlock(bool blocked)
    {
        Singleton2<OptionsManager>.Instance.Setting.SetPrefixedAFlag(_userInfo.No, blocked);            
        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(
            blocked ? Singleton2<LocalizationManager>.Instance.Translate("msg_chat_avatar_on") : Singleton2<LocalizationManager>.Instance.Translate("msg_chat_avatar_off"), MessageBoxKind.Confirm, -1L);
        // If a relay connection is available, a ReloadBlockAvatar request carrying this user's
        // number is sent through it; otherwise, the local ShowPlayerUserInfo call handles the
        // refresh.
        INetworkClient relay;
        if (NetworkBridge.TryGetRelay(out relay))
        {
            var req = new LobbyPacketIds.ReloadBlockAvatar();
            req.user_no = _userInfo.No;
            relay.Serialize(req, false);
        }
        else
        {
            Singleton2<OptionsManager>.Instance.Setting.ShowPlayerUserInfo(GCKey, _userInfo.No);
        }
    }

    void kickOut()
    {
        Singleton2<PopupManager3>.Instance.ShowLoading(true, true, string.Empty, true, 11f);
        NetworkHub.Sender.CheckClubMenuPermission(GCKey, "p9");
    }

    void ClickNote()
    {
        Singleton2<PopupManager3>.Instance.ShowSmartHudNoteEdit(_userInfo.NickName, _userInfo.No, Note, GCKey);
    }

    void SendEditLabel(HoldemTableViewModel tableVm, int num)
    {
        if (tableVm != null)
        {
            // The pending number is stored on the profile before the table view is asked to
            // redisplay this user's label.
            _userInfo.TempLabelNum = num;
            if (UnityExtensions.IsValid(tableVm.View))
            {
                tableVm.View.DisplayLabelInfo(_userInfo.No);
            }
        }
        // Clicking the label that is already selected clears it to 0, and clicking any other label
        // selects it. For example, with 3 selected, clicking 3 gives 0 and clicking 5 gives 5.
        SelectedLabel.Num = SelectedLabel.Num == num ? 0 : num;
        // The lambda reads SelectedLabel.Num when it runs, not the num passed in, so it sends
        // whatever selection is current at that moment. Values from 0 to LabelCount fit within the
        // byte cast.
        _delayedExecutor.ScheduleAction(() =>
        {
            NetworkHub.Sender.EditProfileGamePlayerLabel(GCKey, _userInfo.No, (byte)SelectedLabel.Num);
        });
    }

    void Recv_EditLabel(ProfileMessages.P_Profile_Game_Player_Label_Edit_RES res)
    {
        // The pending number is cleared whatever the result. On an error, the selection falls back
        // to the saved LabelNum; otherwise, it takes the label_num from the server.
        _userInfo.TempLabelNum = -1;
        if (res.err_cd != ErrorCode2.no_error)
        {
            SelectedLabel.Num = _userInfo.LabelNum;
            return;
        }
        SelectedLabel.Num = res.label_num;
    }

    void Recv_P_Profile_Save_Labels_RES_DisplayOnly(ProfileMessages.P_Profile_Save_Labels_RES res)
    {
        // Only the names and colors are re-read here, so no item's number changes.
        SelectedLabel.UpdateLabelView();
        foreach (ProfileLabelItem item in Labels)
        {
            item.UpdateLabelView();
        }
    }
}
