/*
 * Shows an in-game popup holding three game panels (satellite/system, club and casino), switched
 * by tab buttons so that just one panel is visible at a time. When it is shown, it reads
 * "gameProcessType" and an optional club number from _vParam to choose the opening tab. When no
 * club was requested, it fills the club panel from the ClubLobbyManager singleton instead.
 * ResDataInfo routes incoming packets by their runtime type, and the public Draw/Forward/Handle
 * methods let outside callers push list and detail data straight into the club or system panel.
 * Closing runs the club panel's own close handling before the base close.
 */
using tortenia;
using static ClubPackets3;
using static LiveTourPackets;
using static ProfileMessages;
using Lean.Gui;
using Loxodon.Framework.Services;
using Newtonsoft.Json.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class In_Game_Multi_Table_Popup : FullPopupMonoBehaviour
    {
        [SerializeField] private In_Game_Multi_Table_Club_Game_Panel _club_game_panel;
        [SerializeField] private In_Game_Multi_Table_System_Game_Panel _system_game_panel;
        [SerializeField] private In_Game_Multi_Table_Casino_Game_Panel _casino_game_panel;

        [SerializeField] private Button _onlineSatelliteButton;
        [SerializeField] private Button _clubGameButton;
        [SerializeField] private Button _casinoGameButton;

        /// <summary>
        /// Indexed as 0 = satellite, 1 = club, 2 = casino by the three tab handlers, so it needs at
        /// least three elements.
        /// </summary>
        [SerializeField] private GameObject[] _game_switch_tabs;
        [SerializeField] private GameObject _casinoGameTab;

        /// <summary>
        /// Runs base.Awake first, then wires each tab button to its handler once for the object's
        /// lifetime.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            _onlineSatelliteButton.onClick.AddListener(On_Clicked_Satellite);
            _clubGameButton.onClick.AddListener(On_Clicked_Club);
            _casinoGameButton.onClick.AddListener(On_Clicked_Casino);
        }

        /// <summary>
        /// When the lobby has any club, this resets the navigation index to 0 and points the club
        /// panel at the first club's club_no and union_no. With zero clubs it disables the club tab
        /// button so an empty club list can't be opened.
        /// </summary>
        private void Manage_Club_Game_State()
        {
            if (0 < Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataCount())
            {
                Singleton2<ClubLobbyManager>.Instance.LobbyNavigationIndex = 0;
                var clubData = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataByIndex(0);
                _club_game_panel.SetClubNo(clubData.club_no, clubData.union_no);
            }
            else
            {
                _clubGameButton.interactable = false;
            }
        }

        /// <summary>
        /// Returns early when the target panel is already visible, so repeat clicks do nothing.
        /// Otherwise it highlights tab 0 and leaves the system panel as the only active panel. The
        /// other two handlers follow the same pattern for their own index.
        /// </summary>
        private void On_Clicked_Satellite()
        {
            if (_system_game_panel.gameObject.activeSelf)
                return;
            
            _game_switch_tabs[0].SetActive(true);
            _game_switch_tabs[1].SetActive(false);
            _game_switch_tabs[2].SetActive(false);
            _club_game_panel.gameObject.SetActive(false);
            _system_game_panel.gameObject.SetActive(true);
            _casino_game_panel.gameObject.SetActive(false);
        }

        private void On_Clicked_Club()
        {
            if (_club_game_panel.gameObject.activeSelf)
                return;
            
            _game_switch_tabs[0].SetActive(false);
            _game_switch_tabs[1].SetActive(true);
            _game_switch_tabs[2].SetActive(false);
            _system_game_panel.gameObject.SetActive(false);
            _club_game_panel.gameObject.SetActive(true);
            _casino_game_panel.gameObject.SetActive(false);
        }

        private void On_Clicked_Casino()
        {
            if (_casino_game_panel.gameObject.activeSelf)
                return;
            
            _game_switch_tabs[0].SetActive(false);
            _game_switch_tabs[1].SetActive(false);
            _game_switch_tabs[2].SetActive(true);
            _club_game_panel.gameObject.SetActive(false);
            _system_game_panel.gameObject.SetActive(false);
            _casino_game_panel.gameObject.SetActive(true);
        }

        /// <summary>
        /// Picks the opening tab first and applies casino visibility afterwards, so the final
        /// casino check overrides whatever tab logic ran. It always returns true.
        /// </summary>
        public override bool ShowPopup()
        {
            if (TryGetComponent<AutoTopSpace>(out var autoTopSpace))
                autoTopSpace.TrySpacing(VisibilityMode.InGameOnly);

            var showSlotCasinoButton = ContextHelper.GetServiceContainer().Resolve<EventLobbyModel>().Model.ShowSlotCasinoButton;
            // Any integer that is neither Holdem nor SlotCasino falls through to the default
            // branch.
            var eGameType = (GameCategory)_vParam.GetInt("gameProcessType");

            switch (eGameType)
            {
                case GameCategory.Holdem:
                {
                    // Defaults to 0 when no club is given; only a positive number selects a
                    // specific club.
                    var selectedClubNo = BundleExtensions.GetClubNo(_vParam, 0);
                    if (0 < selectedClubNo)
                    {
                        // The union number falls back to 0 when ClubService has no model for the
                        // club. For example, club 1234 with no model gives SetClubNo(1234, 0), and
                        // the club tab opens. Manage_Club_Game_State is skipped on this path, so
                        // the club button's interactable state is left as it was.
                        Singleton2<ClubLobbyManager>.Instance.LobbyNavigationIndex = Singleton2<ClubLobbyManager>.Instance.FindClubIndex(selectedClubNo);
                        _club_game_panel.SetClubNo(selectedClubNo,
                            ContextHelper.GetServiceContainer().Resolve<ClubService>()
                                .GetClubModel(selectedClubNo)?.UnionNo.Value ?? 0);
                        On_Clicked_Club();
                    }
                    else
                    {
                        Manage_Club_Game_State();
                        On_Clicked_Satellite();
                    }

                    break;
                }
                // The club panel is still primed from the lobby. The casino tab opens only when
                // the event lobby model allows the slot casino button; otherwise the satellite tab
                // opens.
                case GameCategory.SlotCasino:
                {
                    Manage_Club_Game_State();

                    if (showSlotCasinoButton)
                        On_Clicked_Casino();
                    else
                        On_Clicked_Satellite();

                    break;
                }
                default:
                {
                    Manage_Club_Game_State();
                    On_Clicked_Satellite();
                    break;
                }
            }

            // With the flag off, both the casino panel and its tab are forced hidden whatever
            // branch ran above.
            if (!showSlotCasinoButton)
            {
                _casino_game_panel.gameObject.SetActive(false);
                _casinoGameTab.SetActive(false);
            }
            else
            {
                _casinoGameTab.SetActive(true);
            }

            return true;
        }
        
        public override PopupType2 PopupType => PopupType2.InGameMultiTable;

        /// <summary>
        /// Lets the club panel run its close handling before the base popup closes.
        /// </summary>
        public override void ClosePopup(bool ignoreAni = false)
        {
            _club_game_panel.OnClickClose();
            base.ClosePopup(ignoreAni);
        }

        /// <summary>
        /// Checks packet types in order and handles only the first match; unmatched packets are
        /// ignored. For a redraw packet, param_1 is cast to int and passed to the club panel's
        /// Refresh.
        /// </summary>
        public override void ResDataInfo(pk_encoder pkEncoder)
        {
            if (pkEncoder is P_View_Redraw_INFO redrawInfo)
            {
                _club_game_panel.Refresh((int)redrawInfo.param_1);
            }
            else if (pkEncoder is P_Club_RG_Detail_Start_RES clubRGDetailStartRES)
            {
                Draw_P_Club_RG_Detail_Start_RES(clubRGDetailStartRES);
            }
            else if (pkEncoder is P_MTT_State_Start_RES stateStartRES)
            {
                Draw_P_MTT_State_Start_RES(stateStartRES);
            }
            else if (pkEncoder is P_Club_Check_Password_RES passwordResponse)
            {
                Draw_P_Club_Check_Password_RES(passwordResponse);
            }
        }

        #region Club_get_Data

        /// <summary>
        /// Each forwarder in this region that checks for null drops a null packet silently before
        /// reaching the club panel.
        /// </summary>
        private void Draw_P_Club_RG_Detail_Start_RES(P_Club_RG_Detail_Start_RES pData)
        {
            if (pData == null) return;

            _club_game_panel.Draw_P_Club_RG_Detail_Start_RES(pData);
        }

        public void Draw_P_Club_RG_Detail_Update_INFO(P_Club_RG_Detail_Update_INFO pData)
        {
            if (pData == null) return;

            _club_game_panel.Draw_P_Club_RG_Detail_Update_INFO(pData);
        }

        public void Draw_P_Club_Game_List_Start_RES(P_Club_Game_List_Start_RES pData)
        {
            if (pData == null) return;

            _club_game_panel.Draw_P_Club_Game_List_Start_RES(pData);
        }

        /// <summary>
        /// Hands the packet to the same club-panel drawer as Draw_P_Club_Game_List_Start_RES.
        /// </summary>
        public void ForwardClubGameListStart(P_Club_Game_List_Start_RES pData)
        {
            if (pData == null) return;

            _club_game_panel.Draw_P_Club_Game_List_Start_RES(pData);
        }

        public void Draw_P_Club_Game_List_Update_INFO(P_Club_Game_List_Update_INFO pData)
        {
            if (pData == null) return;

            _club_game_panel.Draw_P_Club_Game_List_Update_INFO(pData);
        }
        
        public void Draw_P_Club_RG_Detail_Wait_List_Add_RES(P_Club_RG_Detail_Wait_List_Add_RES pData)
        {
            if (pData == null) return;

            _club_game_panel.Draw_P_Club_RG_Detail_Wait_List_Add_RES(pData);
        }

        public void Draw_P_Club_RG_Detail_Wait_List_Cancel_RES(P_Club_RG_Detail_Wait_List_Cancel_RES pData)
        {
            if (pData == null) return;

            _club_game_panel.Draw_P_Club_RG_Detail_Wait_List_Cancel_RES(pData);
        }

        public void ForwardClubWaitListAdd(P_Club_RG_Detail_Wait_List_Add_RES pData)
        {
            if (pData == null) return;

            _club_game_panel.Draw_P_Club_RG_Detail_Wait_List_Add_RES(pData);
        }

        /// <summary>
        /// Takes the wait-list add packet type and routes it to the same club-panel drawer as
        /// ForwardClubWaitListAdd.
        /// </summary>
        public void ForwardClubWaitListRemove(P_Club_RG_Detail_Wait_List_Add_RES pData)
        {
            if (pData == null) return;

            _club_game_panel.Draw_P_Club_RG_Detail_Wait_List_Add_RES(pData);
        }

        /// <summary>
        /// Unlike the club forwarders, this and the next method pass pData to the system panel
        /// without a null check.
        /// </summary>
        public void Draw_P_MTT_Lists_Start_RES(P_MTT_Lists_Start_RES pData)
        {
            _system_game_panel.Draw_P_MTT_Lists_Start_RES(pData);
        }

        public void Draw_P_MTT_Lists_Update_INFO(P_MTT_Lists_Update_INFO pData)
        {
            _system_game_panel.Draw_P_MTT_Lists_Update_INFO(pData);
        }

        /// <summary>
        /// The tournament state response goes to the club panel, not the system panel.
        /// </summary>
        public void Draw_P_MTT_State_Start_RES(P_MTT_State_Start_RES pData)
        {
            if (pData == null)
                return;

            _club_game_panel.Draw_P_MTT_State_Start_RES(pData);
        }

        #endregion

        /// <summary>
        /// Uses the system panel's ForwardStartRes rather than its Draw method, again without a
        /// null check.
        /// </summary>
        public void HandleMttListsStart(P_MTT_Lists_Start_RES pData)
        {
            _system_game_panel.ForwardStartRes(pData);
        }

        /// <summary>
        /// Pushes the update through the system panel's PushUpdateInfo, a separate path from
        /// Draw_P_MTT_Lists_Update_INFO.
        /// </summary>
        public void ForwardMttListsUpdate(P_MTT_Lists_Update_INFO pData)
        {
            _system_game_panel.PushUpdateInfo(pData);
        }

        public void Draw_P_Club_Main_Lobby_InGame_RES(P_Club_Main_Lobby_InGame_RES pData)
        {
            _club_game_panel.Draw_P_Club_Main_Lobby_InGame_RES(pData);
        }

        /// <summary>
        /// Reads club_data and user_data from pData directly, so callers must pass a non-null
        /// packet.
        /// </summary>
        public void Draw_P_Club_Lobby_View_Start_RES(P_Club_Lobby_View_Start_RES pData)
        {
            _club_game_panel.Draw_P_Club_Lobby_View_Start_RES(pData.club_data, pData.user_data);
        }

        private void Draw_P_Club_Check_Password_RES(P_Club_Check_Password_RES pData)
        {
            if (pData == null) return;

            _club_game_panel.Draw_P_Club_Check_Password_RES(pData);
        }
    }
}
