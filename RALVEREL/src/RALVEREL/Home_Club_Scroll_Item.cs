/*
 * Shows one club's summary in a scroll list from the lobby data that ClubLobbyManager holds for a
 * stored club number. SetItemData stores the number and fills the texts, image, union mark and
 * role icon. While the item is enabled, it listens for the UpdateClubName signal and redraws the
 * name and role icon only when the signal is for its own club. The enter and share buttons look up
 * the same club number again when they are clicked, so they always use the manager's current data
 * instead of values cached in the item.
 */
#region

using UnityEngine;
using UnityEngine.UI;

#endregion

namespace RALVEREL
{

    [DisallowMultipleComponent]
    public class Home_Club_Scroll_Item:UIMonoBehaviour
    {

        
        [SerializeField] private Text _club_name_text;
        [SerializeField] private Text _club_user_count_text;
        [SerializeField] private ClubImage _club_image;
        [SerializeField] private Text _club_id_text;
        [SerializeField] private Text _club_game_count_text;
        [SerializeField] private Image _club_role_image;
        [SerializeField] private GameObject _union_mark_image;
        [SerializeField] private Button _buttonEnter;
        [SerializeField] private Button _buttonShare;
        
        private int _clubNo;
        [SerializeField] private GameObject _role_icon_obj;
        
        
        /// <summary>
        /// Adds or removes the name-update handler. OnEnable and OnDisable call this in pairs, so
        /// an inactive item gets no signals.
        /// </summary>
        private void RegisterEvents(bool register)
        {
            EventRouter.Register(register, SignalNames.UpdateClubName, OnUpdateClubName);
        }
        /// <summary>
        /// The buttons are wired once and skipped when they are not assigned in the inspector, so a
        /// prefab without a share button still works.
        /// </summary>
        private void Awake()
        {
            if (UnityExtensions.IsValid(_buttonEnter))
            {
                _buttonEnter.onClick.AddListener(OnClickEnter);
            }

            if (UnityExtensions.IsValid(_buttonShare))
            {
                _buttonShare.onClick.AddListener(OnClickShare);
            }
        }
        public void SetItemData(int clubNo)
        {
            // The number is stored before the lookup, so the button handlers and the signal filter
            // target this club even when no data exists yet.
            _clubNo = clubNo;
        
        
        
            var data = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(_clubNo);
            // When there is no data, every field keeps the values it showed before.
            if (data == null) return;
        
            if (UnityExtensions.IsValid(_club_id_text)) _club_id_text.text = NumberFormatting.FormatMemberId(data.club_id, null);
            if (UnityExtensions.IsValid(_club_game_count_text)) _club_game_count_text.text = NumberFormatting.FormatGrouped(data.club_game_cnt);
            if (UnityExtensions.IsValid(_club_user_count_text)) _club_user_count_text.text = NumberFormatting.FormatGrouped(data.players);
            if (UnityExtensions.IsValid(_club_image)) _club_image.SetClubImage(_clubNo, data.club_img);
            // The union mark is shown only for a positive union number, so 0 hides it.
            if (UnityExtensions.IsValid(_union_mark_image)) _union_mark_image.SetActive(data.union_no > 0);
            
            // The club name is set only inside ChangeClubRoleIcon, which also serves the rename
            // signal.
            ChangeClubRoleIcon(data);
        }
        private void OnEnable()
        {
            RegisterEvents(true);
        }
        private void ChangeClubRoleIcon(ClubPackets._s_club_lobby_data data)
        {
            if (data == null)
                return;
        
            // The role icon object is visible for every role except plain player.
            UnityExtensions.SetActiveIfChanged(_role_icon_obj, !ClubPermissions.IsPlayer(data.role));
        
            _club_name_text.text = data.club_name;
            // The sprite changes only when the role has a non-blank icon name; otherwise the
            // previous sprite stays.
            if (!string.IsNullOrWhiteSpace(ClubPermissions.GetRoleIconName(data.role, "")))
            {
                _club_role_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance
                                                                                 .GetNAtlasSprite("NoCompress",
                                                                                                  ClubPermissions.GetRoleIconName(data.role, ""));
            }
        
        }

        private void OnUpdateClubName(HSVariant2 param)
        {
            // A parameter without a club number gives 0, which matches no item unless one was set
            // to club 0.
            var clubno = BundleExtensions.GetClubNo(param, 0);
        
            if (_clubNo != clubno)  
                return;
    
            // Fresh data is read from the manager; a null result is ignored by ChangeClubRoleIcon.
            ClubPackets._s_club_lobby_data data = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(clubno);
    
            ChangeClubRoleIcon(data);
        }

        #region 클럽 초대

            private void OnClickShare()
            {
                 ClubPackets._s_club_lobby_data data = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(_clubNo);

                 if (data != null)
                 {
                     // The last argument tells the share helper whether the user is a super agent
                     // in this club, based on the club info rather than the lobby data.
                     DLinkShareHelper.ShareClubLink(data.club_name, data.club_id, ClubPermissions.IsSuperAgent(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubNo)));
                 }
            }
        #endregion

        private void OnDisable()
        {
            RegisterEvents(false);
        }

        private void OnClickEnter()
        {
            ClubPackets._s_club_lobby_data data = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(_clubNo);
            if (data == null) return;

            // The union number is passed along so the lobby view opens in the right union context.
            Singleton2<GameViewRegistry>.Instance.GetPageController().ShowClubLobbyView(_clubNo, data.union_no);
        }
    }

}
