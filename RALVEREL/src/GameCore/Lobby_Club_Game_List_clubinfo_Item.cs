/*
 * Drives one club's info panel in the lobby: name, room number, notice, chip balances, player and
 * table counts, leaderboard and union buttons, club image, jackpot banner and previous/next
 * navigation. A panel is filled in one of two ways. SetDisp takes a full ClubLobbyModel, while
 * PrevDisp first blanks the panel and then shows cached lobby data for a club. While the component
 * is enabled, event signals update parts of the panel from the stored _clubInfoModel, which is the
 * state all handlers share. Most handlers return early while that model has no club_data. The
 * banner view model belongs to this component and is disposed when replaced or destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using tortenia;
using RALVEREL;

namespace RALVEREL
{
    public class Lobby_Club_Game_List_clubinfo_Item : MonoBehaviour
    {	
		/// <summary>
		/// Index 0 acts as "previous" and index 1 as "next" (see UpdateNavigationBtn). A non-empty
		/// array must hold at least two buttons.
		/// </summary>
		[SerializeField] private Button[] _club_navigation_btns           = null;
		[SerializeField] private GameObject _club_name_change_button_obj      = null;
		[SerializeField] private Text _club_name_text                  = null;
        [SerializeField] private Text _club_room_no_text                  = null;
		[SerializeField] private UIClub _clubImg               	= null;
		[SerializeField] private Text _club_manage_chips_text          = null;
		[SerializeField] private Text _my_club_chips_text              = null;
		[SerializeField] private Text _total_player_text               = null;
		[SerializeField] private Text _total_table_text                = null;
		[SerializeField] private Button  _union_button_obj             = null;        
		[SerializeField] private GameObject _club_leaderboard_button_obj      = null;
		[SerializeField] private UnityEngine.UI.InputField	_club_message_input      = null;
		[SerializeField] private GameObject	_club_message_view      	= null;
		[SerializeField] private Text	_club_message_view_text      	= null;
        [SerializeField] private GameObject _club_manage_chip_obj        = null;
		/// <summary>
		/// SetMakeBanner uses this without a null check, so it must be assigned.
		/// </summary>
		[SerializeField, Header("Commands")] private BBJBanner _bbjBanner     = null;//배너

		/// <summary>
		/// Owned here. It is disposed before a replacement is built and in OnDestroy.
		/// </summary>
		private ClubActionButton _bannerViewModel;
		/// <summary>
		/// Club number the current banner view model was built for. It starts at -1, before any
		/// banner exists.
		/// </summary>
		private int _banner_club_no = -1;


		private void OnDestroy()
		{
			if (_bannerViewModel != null)
				_bannerViewModel.Dispose();

		}


		/// <summary>
		/// Starts as an empty model, so handlers that check club_data before SetDisp runs find it
		/// null and return.
		/// </summary>
		private ClubLobbyModel _clubInfoModel = new ClubLobbyModel();
		public bool               _multiview_scroll_yn       = true;
        /// <summary>
        /// Set by PrevDisp and SetDisp. The leaderboard popup, banner, club image, membership grade
        /// and leaderboard-flag lookup all key off this value, not off the model.
        /// </summary>
        private int               _club_no           = -1;
        /// <summary>
        /// Raised by OnValueChangedNotice and cleared by SetDisp or after a submit attempt. A
        /// notice is only sent while it is true.
        /// </summary>
        private bool              _is_input_change   = false;

		/// <summary>
		/// 구독클리어
		/// </summary>
        private void ReleaseSubscribe()
		{
			if(_bannerViewModel != null)
				_bannerViewModel.Dispose();

		}

		/// <summary>
		/// Removes the same four handlers that OnEnable registers, so a hidden panel stops reacting
		/// to signals.
		/// </summary>
		private void OnDisable()
		{	
			SetEventSignal(false);
		}


        /// <summary>
        /// Handler for ClubGetBalance, registered via SetEventSignal. It reads balances from the
        /// stored model rather than from args, so it shows whatever values that model currently
        /// holds.
        /// </summary>
        public void OnSignal_Lobby_Club_View(HSVariant2 args)
		{
			if (_clubInfoModel.club_data == null)
			{
				return;
			}


			Debug.Log("Slot_OnSignal_Lobby_Club_View");


			// Role comes from ClubLobbyManager's club info, not from user_data.role. Plain players
			// never see the manage-chip row.
			if(ClubPermissions.IsPlayer(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubInfoModel.club_data.club_no)))
			{
				this._club_manage_chip_obj.SetActive(false);
			}
			else
			{
				this._club_manage_chip_obj.SetActive(true);
				if(this._club_manage_chips_text != null)
				{
					if(_clubInfoModel.user_data == null)
					{
						_club_manage_chips_text.text = "";
					}
					else
					{
						// With union club permission the localized "unlimited" label replaces the
						// number; otherwise club_balance is formatted for this club.
						_club_manage_chips_text.text = Singleton2<ClubLobbyManager>.Instance.HasUnionClubPermission(_clubInfoModel.club_data.club_no) ? Singleton2<LocalizationManager>.Instance.Translate("label_club_chip_unlimited") : NumberFormatting.FormatClubChip(_clubInfoModel.club_data.club_no, _clubInfoModel.user_data.club_balance, ScalingMode.Auto);
					}
				}
			}

			// 나의 클럽 칩량 갱신
			if(this._my_club_chips_text != null)
			{
				if(_clubInfoModel.user_data == null)
				{
					_my_club_chips_text.text = "";
				}
				else
				{
					// Personal chips (club_chip) are shown for every role, including players.
					_my_club_chips_text.text = NumberFormatting.FormatClubChip(_clubInfoModel.club_data.club_no, _clubInfoModel.user_data.club_chip, ScalingMode.Auto);
				}
			}
		}


		// 유니온 목록 요청
        public void onClickUnion()
        {
			if (_clubInfoModel.club_data == null)
			{
				return;
			}
			NetworkHub.Sender.GetClubUnionClubListAll(_clubInfoModel.club_data.club_no);
		}

		public void OpenClubDetail()
		{
			Singleton2<PopupManager3>.Instance.ShowLeaderboardPopup(_club_no);
		}

        public void OnClickLeaderBoard()
		{
			Singleton2<PopupManager3>.Instance.ShowLeaderboardPopup(_club_no);
		}

		/// <summary>
		/// Blanks every text but leaves the editing controls visible (name-change button, notice
		/// input, manage-chip row), while hiding the leaderboard and union buttons.
		/// _club_message_view, its text and _club_manage_chip_obj are not null-checked here and
		/// must be assigned.
		/// </summary>
		private void ClearClubInfo()
		{
			if(this._club_name_change_button_obj != null)
			{
				this._club_name_change_button_obj.SetActive(true);
			}
			if(this._club_name_text != null)
			{
				this._club_name_text.text = string.Empty;
			}
			if(this._club_room_no_text != null)
			{
				this._club_room_no_text.text = string.Empty;
			}
			if(this._club_message_input != null)
			{
				this._club_message_input.gameObject.SetActive(true);
				this._club_message_view.SetActive(true);
				this._club_message_view_text.text = string.Empty;
			}
			this._club_manage_chip_obj.SetActive(true);
			if(this._club_manage_chips_text != null)
			{
				this._club_manage_chips_text.text = string.Empty;
			}
			if(this._my_club_chips_text != null)
			{
				this._my_club_chips_text.text = string.Empty;
			}
			if(this._total_player_text != null)
			{
				this._total_player_text.text = string.Empty;
			}
			if(this._total_table_text != null)
			{
				this._total_table_text.text = string.Empty;
			}
            if (this._club_leaderboard_button_obj != null)
            {
                this._club_leaderboard_button_obj.SetActive(false);
            }
            if (this._union_button_obj != null)
			{
				this._union_button_obj.gameObject.SetActive(false);
			}
		}

		// 클럽 정보 세팅
		private void ResetClubInfo()
		{
			if(this._club_name_change_button_obj != null)
			{
				this._club_name_change_button_obj.SetActive(false);
			}
			if(this._club_name_text != null)
			{
				this._club_name_text.text = string.Empty;
			}
			if(this._club_room_no_text != null)
			{
				this._club_room_no_text.text = string.Empty;
			}
			if(this._club_message_input != null)
			{
				this._club_message_input.gameObject.SetActive(false);
				this._club_message_view.SetActive(true);
				this._club_message_view_text.text = string.Empty;
			}
			this._club_manage_chip_obj.SetActive(false);
			if(this._club_manage_chips_text != null)
			{
				this._club_manage_chips_text.text = string.Empty;
			}
			if(this._my_club_chips_text != null)
			{
				this._my_club_chips_text.text = string.Empty;
			}
			if(this._total_player_text != null)
			{
				this._total_player_text.text = string.Empty;
			}
			if(this._total_table_text != null)
			{
				this._total_table_text.text = string.Empty;
			}

            if (this._club_leaderboard_button_obj != null)
            {
                this._club_leaderboard_button_obj.SetActive(false);
            }

            if (this._union_button_obj != null)
			{
				this._union_button_obj.gameObject.SetActive(false);
			}
			
		}

		/// <summary>
		/// args carry a club number (default 0) and an "is_leaderboard_icon" flag. Signals for a
		/// different club than the one shown are ignored.
		/// </summary>
		public void OnSignalClubLeaderboardBtn(HSVariant2 args)
        {
            if (_clubInfoModel.club_data == null)
            {
                return;
            }
            int club_no = BundleExtensions.GetClubNo(args, 0);
            bool island_icon = args.IsTrue("is_leaderboard_icon");

            if (_clubInfoModel.club_data.club_no != club_no)
            {
                return;
            }

            if (this._club_leaderboard_button_obj != null)
            {
                this._club_leaderboard_button_obj.SetActive(island_icon);
            }
        }


        /// <summary>
        /// OnEnable calls this with true and OnDisable with false, using the same four handlers, so
        /// each registration has a matching call on disable.
        /// </summary>
        private void SetEventSignal(bool enable)
        {
			EventRouter.Register(enable, SignalNames.ClubLobbyViewUpdateINFO, OnSignal_ClubLobbyUpdate_Lobby_Club_View);
			EventRouter.Register(enable, SignalNames.ClubGetBalance, OnSignal_Lobby_Club_View);
            EventRouter.Register(enable, SignalNames.UpdateClubImage, OnSignalClubImage);
            EventRouter.Register(enable, SignalNames.ClubLeaderboardButton, OnSignalClubLeaderboardBtn);
		}

		/// <summary>
		/// Same signals as SetEventSignal, except ClubGetBalance goes to OnSignalClubBalance
		/// instead of OnSignal_Lobby_Club_View.
		/// </summary>
		private void SetEventSignal_Lobby_Club_List_View(bool enable)
		{
			EventRouter.Register(enable, SignalNames.ClubLobbyViewUpdateINFO, OnSignal_ClubLobbyUpdate_Lobby_Club_View);
			EventRouter.Register(enable, SignalNames.ClubGetBalance, OnSignalClubBalance);
			EventRouter.Register(enable, SignalNames.UpdateClubImage, OnSignalClubImage);		
            EventRouter.Register(enable, SignalNames.ClubLeaderboardButton, OnSignalClubLeaderboardBtn);			
		}		

        /// <summary>
        /// 이전 데이터로 보여준다
        /// </summary>
        /// <param name="club_no"></param>
        public void PrevDisp(int club_no, bool is_first = false)
		{
			// Blank and hide edit controls first, so anything the cached data lacks (notice,
			// manage chips) stays empty.
			ResetClubInfo();

			// Must be set before Set_P_Club_Lobby_View_Update_INFO and SetMakeBanner, which read
			// _club_no for the leaderboard flag, union button, image and banner.
			_club_no = club_no;


			// When no cached data exists, the panel stays blank apart from the banner and
			// navigation buttons.
			ClubPackets._s_club_lobby_data prev_data = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(club_no);
			if(prev_data != null)
				Set_P_Club_Lobby_View_Update_INFO(prev_data);
			// The jackpot flag comes from whatever model SetDisp last stored, while the banner
			// itself is built for the new _club_no.
			SetMakeBanner(_clubInfoModel.IsJackpotEnabled());
			UpdateNavigationBtn(is_first);
        }

		public void UpdateNavigationBtn(bool is_first = false)
		{
			if (_club_navigation_btns == null || _club_navigation_btns.Length == 0)
				return;

            // is_first disables both directions regardless of the navigation index.
            if (is_first)
            {
				_club_navigation_btns[0].interactable = false;
				_club_navigation_btns[1].interactable = false;
				return;
			}

			// Example: with LobbyNavigationIndex 0 and 3 lobby entries, "previous" is off and
			// "next" is on (1 < 3). At index 2, "next" is off because 3 < 3 is false.
			_club_navigation_btns[0].interactable = (0 < Singleton2<ClubLobbyManager>.Instance.LobbyNavigationIndex);
			_club_navigation_btns[1].interactable = (Singleton2<ClubLobbyManager>.Instance.LobbyNavigationIndex + 1) < Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataCount();
		}

		// 데이터 세팅
		public void SetDisp(ClubLobbyModel clubinform_data)
		{
            // The model is stored even when club_data is null, and the method then returns without
            // touching the display, so the screen keeps showing the previous club.
            _clubInfoModel = clubinform_data;
            if (_clubInfoModel.club_data == null)
            {
                return;
            }
            _club_no = clubinform_data.club_data.club_no;
            // New data discards any pending notice edit.
            _is_input_change = false;

			if (_clubInfoModel.user_data != null)
			{
				// Managers and masters get the name-change button. When user_data is null the
				// button keeps its previous state.
				bool is_mine = ClubPermissions.IsManagerOrMaster(_clubInfoModel.user_data.role);
				// 클럽 이름 변경 버튼
				if (this._club_name_change_button_obj != null)
				{
					this._club_name_change_button_obj.SetActive(is_mine);
				}
			}


			// 클럽 이름
			if (this._club_name_text != null)
			{
				// Club name is fitted to a maximum width of 450.
				UiTextHelpers.SetTextWithMaxWidth(_club_name_text, _clubInfoModel.club_data.club_name, 450);
			}
			// 클럽 방 번호
			if (this._club_room_no_text != null)
			{
				this._club_room_no_text.text = NumberFormatting.FormatMemberId(_clubInfoModel.club_data.club_id, null);
			}
			// 클럽 공지
            if (this._club_message_input != null && _clubInfoModel.user_data != null)
            {
				if(ClubPermissions.IsManagerOrMaster(_clubInfoModel.user_data.role))
				{
					this._club_message_input.gameObject.SetActive(true);
                    this._club_message_view.SetActive(false);
					this._club_message_input.text = _clubInfoModel.club_data.club_notice;
				}
				else
				{
					this._club_message_input.gameObject.SetActive(false);
					this._club_message_view.SetActive(true);
                    this._club_message_view_text.text = _clubInfoModel.club_data.club_notice;
                }
            }
            // Same manage-chip rules as OnSignal_Lobby_Club_View, so a full redraw and a balance
            // signal produce the same text.
            if (ClubPermissions.IsPlayer(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubInfoModel.club_data.club_no)))
			{
				this._club_manage_chip_obj.SetActive(false);
			}
			else
			{
				this._club_manage_chip_obj.SetActive(true);
                if (this._club_manage_chips_text != null)
                {
					if(_clubInfoModel.user_data == null)
					{
						_club_manage_chips_text.text = "";
					}
					else
					{
						// 관리 칩량 ( 무한으로 표시 )
						_club_manage_chips_text.text = Singleton2<ClubLobbyManager>.Instance.HasUnionClubPermission(_clubInfoModel.club_data.club_no) ? Singleton2<LocalizationManager>.Instance.Translate("label_club_chip_unlimited") : NumberFormatting.FormatClubChip(_clubInfoModel.club_data.club_no, _clubInfoModel.user_data.club_balance, ScalingMode.Auto);
					}
                }
            }

			// 나의 클럽 칩량
			if(this._my_club_chips_text != null)
			{
				if(_clubInfoModel.user_data == null)
				{
					_my_club_chips_text.text = string.Empty;
				}
				else
				{
					_my_club_chips_text.text = NumberFormatting.FormatClubChip(_clubInfoModel.club_data.club_no, _clubInfoModel.user_data.club_chip, ScalingMode.Auto);
				}
			}

			// 클럽 인원
			if(this._total_player_text != null)
			{
				this._total_player_text.text = _clubInfoModel.club_data.players.ToString();
			}
			// 클럽 게임수
			if(this._total_table_text != null)
			{
				this._total_table_text.text = _clubInfoModel.club_data.club_game_cnt.ToString();
			}
            // 클럽 리더보드 버튼
            if (this._club_leaderboard_button_obj != null)
            {
                bool value = false;
                // A club missing from the DataManager dictionary leaves value false, so the
                // leaderboard button is hidden.
                if (DataManager.Instance._club_leaderboard_button_yn.ContainsKey(_club_no))
                {
                    DataManager.Instance._club_leaderboard_button_yn.TryGetValue(_club_no, out value);
                }
                this._club_leaderboard_button_obj.SetActive(value);
            }


            // 유니온 버튼
            if (this._union_button_obj != null)
			{
				bool is_union_btn = false;
				// Shown only when ClubLobbyManager ranks the user as manager or master and the
				// club's union number is non-zero. Example: a master of a club with union number 0
				// sees no union button.
				if (ClubPermissions.IsManagerOrMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubInfoModel.club_data.club_no)))
				{
					is_union_btn = Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_clubInfoModel.club_data.club_no) != 0;
				}
				this._union_button_obj.gameObject.SetActive(is_union_btn);
			}
			// Rebuilds the banner view model only if _club_no changed. SetClubImage with no
			// argument falls back to club_data.club_img.
			SetMakeBanner(_clubInfoModel.IsJackpotEnabled());
			SetClubImage();
			UpdateNavigationBtn();
		}

		// 네비게이션용 데이터
		private void Set_P_Club_Lobby_View_Update_INFO(ClubPackets._s_club_lobby_data data)
		{
			if(this._club_name_change_button_obj != null)
			{
				this._club_name_change_button_obj.SetActive(ClubPermissions.IsManagerOrMaster(data.role));
			}

            // 클럽 이름
            if (this._club_name_text != null)
            {
                UiTextHelpers.SetTextWithMaxWidth(_club_name_text, data.club_name, 450);
            }
            // 클럽 방 번호
            if (this._club_room_no_text != null)
            {
                this._club_room_no_text.text = NumberFormatting.FormatMemberId(data.club_id, null);
            }


			// 나의 칩량
			if(this._my_club_chips_text != null)
			{
				this._my_club_chips_text.text = NumberFormatting.FormatClubChip(data.club_no, data.club_chip, ScalingMode.Auto);
			}
			// 클럽 인원
			if(this._total_player_text != null)
			{
				this._total_player_text.text = data.players.ToString();
			}
			// 클럽 게임수
			if(this._total_table_text != null)
			{
				this._total_table_text.text = data.club_game_cnt.ToString();
			}
            // 리더보드
            if (this._club_leaderboard_button_obj != null)
            {
                bool value = false;
                if (DataManager.Instance._club_leaderboard_button_yn.ContainsKey(_club_no))
                {
                    DataManager.Instance._club_leaderboard_button_yn.TryGetValue(_club_no, out value);
                }
                this._club_leaderboard_button_obj.SetActive(value);
            }

            // 유니온 버튼
            if (this._union_button_obj != null)
			{
				bool is_union_btn = false;
				if (ClubPermissions.IsManagerOrMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_club_no)))
				{
					is_union_btn = Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_club_no) != 0;
				}
				this._union_button_obj.gameObject.SetActive(is_union_btn);
			}
			// Passes the cached image directly, so the stored model's club_img is not consulted
			// unless this value is empty.
			SetClubImage(data.club_img);
		}


		/// <summary>
		/// Registered for ClubGetBalance only through SetEventSignal_Lobby_Club_List_View. It reads
		/// through the GetClubInfo and GetUserInfo accessors instead of the fields.
		/// </summary>
		public void OnSignalClubBalance(HSVariant2 args)
		{
			if (_clubInfoModel.GetClubInfo() == null)
			{
				return;
			}


			Debug.Log("PUT");

			if(ClubPermissions.IsPlayer(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubInfoModel.GetClubInfo().club_no)))
			{
				this._club_manage_chip_obj.SetActive(true);
			}
			else
			{
				this._club_manage_chip_obj.SetActive(true);
				if(this._club_manage_chips_text != null)
				{
					if(_clubInfoModel.user_data == null)
					{
						_club_manage_chips_text.text = "popup_instantiate_fullscreen_W_Contact_US";
					}
					else
					{
						_club_manage_chips_text.text = Singleton2<ClubLobbyManager>.Instance.HasUnionClubPermission(_clubInfoModel.GetClubInfo().club_no) ? Singleton2<LocalizationManager>.Instance.Translate("target_user_no") : NumberFormatting.FormatClubChip(_clubInfoModel.club_data.club_no, _clubInfoModel.GetUserInfo().club_balance, ScalingMode.Auto);
					}
				}
			}

			// 나의 클럽 칩량 갱신
			if(this._my_club_chips_text != null)
			{
				if(_clubInfoModel.GetUserInfo() == null)
				{
					_my_club_chips_text.text = "atu_set2";
				}
				else
				{
					_my_club_chips_text.text = NumberFormatting.FormatClubChip(_clubInfoModel.club_data.club_no, _clubInfoModel.GetUserInfo().club_chip, ScalingMode.Auto);
				}
			}
		}


		/// <summary>
		/// The "update" entry must hold a P_Club_Lobby_View_Update_INFO, and nothing happens
		/// without it. Counts are shown and also written back into the stored model, so a later
		/// redraw from the model keeps them.
		/// </summary>
		public void OnSignal_ClubLobbyUpdate_Lobby_Club_View(HSVariant2 args)
		{
			if(args.ContainsKey("update"))
			{
				ClubPackets3.P_Club_Lobby_View_Update_INFO data = (ClubPackets3.P_Club_Lobby_View_Update_INFO)args.Get("update");
				// Unity's implicit bool on the Text is false for both null and destroyed objects.
				if(this._total_player_text)
				{
					this._total_player_text.text = data.players.ToString();
				}
				if(this._total_table_text)
				{
					this._total_table_text.text = data.club_game_cnt.ToString();
				}
				if(_clubInfoModel != null && _clubInfoModel.club_data != null)
				{
					this._clubInfoModel.club_data.players = data.players;
					this._clubInfoModel.club_data.club_game_cnt = data.club_game_cnt;
				}
			}
		}

		public void Draw_P_Club_Main_Lobby_InGame_RES(ClubPackets3.P_Club_Main_Lobby_InGame_RES data)
		{

		}

		/// <summary>
		/// Stores the new image name in the model before redrawing, so later SetClubImage calls
		/// without an argument keep showing it.
		/// </summary>
		public void OnSignalClubImage(HSVariant2 args)
        {
            if (_clubInfoModel.club_data == null)
            {
                return;
            }
            int club_no = BundleExtensions.GetClubNo(args, 0);

			if(_clubInfoModel.club_data.club_no != club_no)
			{
				return;
			}
			_clubInfoModel.club_data.club_img = args.GetText("name");

            SetClubImage();
        }



		/// <summary>
		/// 클럽 대표이미지 갱신
		/// </summary>
		/// <param name="_img_url"></param>		
		private void SetClubImage(string _img_url = "")
		{


			if (this._clubImg != null)
			{
				this._clubImg.SetMembershipGrade(Singleton2<ClubLobbyManager>.Instance.GetMemberShip(_club_no));
			}



			if (string.IsNullOrEmpty(_img_url))
			{
                _img_url = (_clubInfoModel.club_data == null) ? "" : _clubInfoModel.club_data.club_img;
			}

			if (string.IsNullOrEmpty(_img_url))
			{
				return;
			}


			if(this._clubImg != null)
			{
				this._clubImg.SetClubImg(_club_no, _img_url);
			}
		}


        // 클럽 로비 체크 공지사항
        public void OnValueChangedNotice()
		{
			// Marks the notice as edited so that a later submit may send it.
			_is_input_change = true;
		}

		/// <summary>
		/// Sends EditClubNotice only when club and user data exist, the text differs from the
		/// stored notice, the user is a manager or master, and an edit was flagged. The early
		/// returns leave _is_input_change set.
		/// </summary>
		public void SubmitNoticeChange()
		{
            if (_clubInfoModel.club_data == null)
            {
                return;
            }
            if (_clubInfoModel.user_data == null)
			{
				return;
			}

			// _club_message_input is read without a null check and must be assigned.
			if (_clubInfoModel.GetClubInfo().club_notice == _club_message_input.text)
			{
				return;
			}

			if (ClubPermissions.IsManagerOrMaster(_clubInfoModel.GetUserInfo().role) && _is_input_change)
			{
                NetworkHub.Sender.EditClubNotice(_clubInfoModel.GetClubInfo().club_no, _club_message_input.text);
            }
			_is_input_change = false;
		}


		// 클럽 로비 엔드 공지사항
		public void OnValueEndNotice()
		{
            if (_clubInfoModel.club_data == null)
            {
                return;
            }
            if (_clubInfoModel.user_data == null)
			{
				return;
			}
			if (_clubInfoModel.club_data.club_notice == _club_message_input.text)
			{
				return;
			}

			if (ClubPermissions.IsManagerOrMaster(_clubInfoModel.user_data.role) && _is_input_change)
			{
                NetworkHub.Sender.EditClubNotice(_clubInfoModel.club_data.club_no, _club_message_input.text);
            }
			_is_input_change = false;
		}

		public void OnSignalInsuranceImage(HSVariant2 args)
        {
			if (_clubInfoModel.club_data == null)
			{
				return;
			}
			int club_no = BundleExtensions.GetClubNo(args, 1);

			if (_clubInfoModel.GetClubInfo().club_no != club_no)
			{
				return;
			}
			_clubInfoModel.club_data.club_img = args.GetString("insurance");
            SetClubImage("label_ticket_day1s");
        }	

		/// <summary>
		/// Redraws the image on enable, so a panel shown again reflects the model's current club
		/// image.
		/// </summary>
		private void OnEnable()
		{
			SetEventSignal(true);
			SetClubImage();
		}



		/// <summary>
		/// The view model is built for the _club_no current at the call, and rebuilt when the club
		/// changes.
		/// </summary>
		private void SetMakeBanner(bool enable)
        {
            //초기화
            if (_bannerViewModel == null || _banner_club_no != _club_no)
            {
				if (_bannerViewModel != null)
					_bannerViewModel.Dispose();
				_bannerViewModel = new ClubActionButton(_club_no, ContextHelper.GetServiceContainer(), -1L);
				_banner_club_no = _club_no;
			}

            _bbjBanner.SetActive(enable);
            if (enable)
            {
                _bbjBanner.SetViewModel(_bannerViewModel);
            }
        }
    }

}
