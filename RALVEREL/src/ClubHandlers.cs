/*
 * Handles the server's club-lobby responses and notices: each nested handler derives from
 * PacketSender for one packet type and overrides CanProcess to read the received `packet`. Most
 * handlers check `err_cd` first and route failures to ErrorPopups.ShowErrorCode, tagged with the
 * handler's method name and sometimes a club number. On success they update cached club data in
 * ClubLobbyManager, redraw whichever UI is present (the in-game multi-table popup, the club lobby
 * view or the main lobby page), and broadcast EventRouter signals for other listeners. Several
 * branch on AppEnvironment.IsGameProcess() so that only data is applied in the game process and
 * popups are left alone. Some also call the base Run() after their own work, and handlers with no
 * override keep the base behaviour.
 */
using System.Reflection;
using UnityEngine;
using pk = ClubPackets3;
using pkint = ClubPackets;
using RALVEREL;
using tortenia;

public static partial class ClubHandlers
{
	#region 클럽로비 Rest
	
	/// <summary>
	/// In the game process a successful chip list is applied and errors are dropped silently;
	/// outside it the chip list is applied, the multi-table popup is redrawn if open, and errors
	/// are shown.
	/// </summary>
	public class MainLobbyInGameResHandler : PacketSender<pk.P_Club_Main_Lobby_InGame_RES>
	{
		protected override bool CanProcess()
		{
			if(AppEnvironment.IsGameProcess())
			{
				if(ErrorCode2.no_error == packet.err_cd)
					Singleton2<ClubLobbyManager>.Instance.ApplyClubLobbyChip(packet.list);
			} else
			{
				if(ErrorCode2.no_error == packet.err_cd)
				{
					Singleton2<ClubLobbyManager>.Instance.ApplyClubLobbyChip(packet.list);
							
					var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InGameMultiTable) as In_Game_Multi_Table_Popup;
					if(null != popup)
					{
						popup.Draw_P_Club_Main_Lobby_InGame_RES(packet);
					}
				} else
				{
					ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name);
				}			
			}
			
			return true;
		}
	}
	
	/// <summary>
	/// The club list is applied only when the packet says it was requested; Run() is called on both
	/// process paths.
	/// </summary>
	public class MainLobbyStartHandler : PacketSender<pk.P_Club_Main_Lobby_Start_RES>
    {
		protected override bool CanProcess()
		{
			if(AppEnvironment.IsGameProcess())
			{
				if (true == packet.is_requset_club_list)
				{
					Singleton2<ClubLobbyManager>.Instance.ApplyClubLobbyList_v3(packet.list);
				}
			} else
			{
				if(true == packet.is_requset_club_list)
				{
					// Read before ApplyClubLobbyList_v3 so RefreshMainLobby learns whether the
					// lobby was initialised before this packet arrived.
					bool first_init = !Singleton2<ClubLobbyManager>.Instance._initialized;

					Singleton2<ClubLobbyManager>.Instance.ApplyClubLobbyList_v3(packet.list);
					Singleton2<GameViewRegistry>.Instance.GetPageController().RefreshMainLobby(first_init);
					Singleton2<GameViewRegistry>.Instance.GetPageController().LobbyCareerPanelSetting();
				}
				
				// Runs even when no club list came with the packet, so the table lock list is
				// refreshed on every lobby start outside the game process.
				Singleton2<TableManager>.Instance.ApplyLockList(true);

			}
			Run();
			return true;
		}
    }
    
    /// <summary>
    /// Patches counts into cached lobby entries in place; only union number, game count and players
    /// are copied, and any other cached fields stay as they were.
    /// </summary>
    public class MainLobbyUpdateInfoHandler : PacketSender<pk.P_Club_Main_Lobby_Update_INFO>
    {
		protected override bool CanProcess()
		{
			foreach(var info in packet.list)
			{
				var lbData = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(info.club_no);
				// Clubs the client has not cached are skipped rather than added.
				if(null == lbData)
					continue;
				
				lbData.union_no = info.union_no;
				lbData.club_game_cnt = info.club_game_cnt;
				lbData.players = info.players;
			}
						
			// Called once after the loop, even when the list is empty or every entry was skipped.
			Singleton2<GameViewRegistry>.Instance.GetPageController().UpdateMainLobby();
			return true;
		}
    }

    /// <summary>
    /// No override, so this response gets only the inherited PacketSender behaviour.
    /// </summary>
    public class MainLobbyEndHandler : PacketSender<pk.P_Club_Main_Lobby_End_RES>
    {
    }

    public class ClubCreateBeforeHandler : PacketSender<pk.P_Club_Create_Before_RES>
    {
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
			
			// The club tab panel may not exist, for example before the main lobby has built it, so
			// a null panel just skips the data hand-off.
			var panel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetMainLobbyPanel(LobbyTab.club);
			if(null != panel)
			{
				panel.GetComponent<Home_Club_Panel>().ResDataInfo(packet);
			}
			return true;
		}
    }

    public class ClubCreateHandler : PacketSender<pk.P_Club_Create_RES>
    {
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
			
			if(ErrorCode2.no_error != packet.err_cd)
			{
				// On failure the result of ShowErrorCode is returned instead of true, and the
				// cache and popups are left untouched.
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_info.club_no);
			}

			// The new club is cached in both processes, but closing the create popup and showing
			// the completion popup happen only outside the game process.
			Singleton2<ClubLobbyManager>.Instance.ApplyClubInfo(packet.club_info);
			if(!AppEnvironment.IsGameProcess())
			{
				{
					Lobby_Create_Club_Popup popup;
					if(Singleton2<PopupManager3>.Instance.TryGetPopup<Lobby_Create_Club_Popup>(PopupType2.ClubCreate, out popup))
					{
						popup.OnClickClose();
					}
				}
				Singleton2<PopupManager3>.Instance.ShowClubCreateComplete(packet.club_info.club_no);
			}
			return true;
		}
    }

    /// <summary>
    /// Unlike the first create step, this handler does not hide the network wait indicator.
    /// </summary>
    public class ClubCreateStep2Handler : PacketSender<pk.P_Club_Create_Step2_RES>
    {
		protected override bool CanProcess()
		{
			if(ErrorCode2.no_error == packet.err_cd)
			{
				Singleton2<PopupManager3>.Instance.ShowClubCreateComplete(packet.club_info.club_no);
			} else
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_info.club_no);

			return true;
		}
    }

    public class ClubJoinSearchHandler : PacketSender<pk.P_Club_Join_Search_RES>
    {
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
			// Three outcomes: no_error_value_1 only tells an open search popup the search was
			// rejected; any other error reopens the search popup if needed and then shows the
			// error; a clean result opens the join popup from the packet.
			if (ErrorCode2.no_error_value_1 == packet.err_cd)
			{
				{
					var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubSearch) as Lobby_Search_Club_Popup;
					if(null != popup)
					{
						popup.OnRejectSearch();
					}
				}
			} else
			if(ErrorCode2.no_error != packet.err_cd)
			{
				var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubSearch) as Lobby_Search_Club_Popup;
				// The search popup is reopened with the last searched id and referrer id when it
				// is missing or no longer valid, so the user can retry after dismissing the error.
				if(null == popup || false == popup.IsValid())
				{
					Singleton2<PopupManager3>.Instance.ShowClubSearchPopup(Singleton2<ClubLobbyManager>.Instance.RecentSearchId, Singleton2<ClubLobbyManager>.Instance.RecentSearchReferrerId);
				}
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name);
			} else
			{
				Singleton2<PopupManager3>.Instance.OpenJoinClubPopup(packet);
			}
			
			return true;
		}
    }

    public class ClubJoinHandler : PacketSender<pk.P_Club_Join_RES>
    {
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
			
			{
				if(ErrorCode2.no_error != packet.err_cd)
				{
					ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name);
				} else
				{
					// A success with no open join popup changes nothing on screen.
					var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubJoin) as Lobby_Join_Club_Popup;
					if(null != popup)
					{
						popup.Draw_P_Club_Join_RES(packet);
					}
				}
			}
			return true;
		}
    }

    public class ClubJoinApproveInfoHandler : PacketSender<pk.P_Club_Join_Approve_INFO>
    {
		protected override bool CanProcess()
		{
			// The packet's contents are not read; an approval notice only triggers a new
			// main-lobby start request with arguments 0, 0 and true.
			NetworkHub.Sender.StartMainLobby(0, 0, true);
			return true;
		}
    }
    
    public class ClubJoinInfoHandler : PacketSender<pk.P_Club_Join_INFO>
    {
		protected override bool CanProcess()

		{
			Run();
			return true;
		}
    }

	public class ClubNoticeEditHandler: PacketSender<pk.P_Club_Notice_Edit_RES>
	{
		protected override bool CanProcess()
		{
			// Failure is judged by sign: only negative codes count as errors, so zero and any
			// positive code fall through to the success path.
			if(0 > (int)packet.err_cd)
			{
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
				return true;
			}

			Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_change_has_been_saved"), MessageBoxKind.Confirm);
			Singleton2<ClubLobbyManager>.Instance.UpdateClubLogoImgURL(packet.club_no, packet.club_notice);
			return true;
		}
	}

    public class ClubNameEditHandler : PacketSender<pk.P_Club_Name_Edit_RES>
    {
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
			// Name and image edits come back in one response; each block below applies only when
			// its field is non-empty, so a name-only edit leaves the cached image alone and sends
			// no image signal.
			if(ErrorCode2.no_error != packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
			} else
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_change_complete"), MessageBoxKind.Confirm);

				if(false == string.IsNullOrEmpty(packet.club_name))
				{
					var club_lb_data = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(packet.club_no);
					if(null != club_lb_data)
					{
						club_lb_data.club_name = packet.club_name;
					}

					// The signal is dispatched even when the club is not in the lobby cache, so
					// listeners still refresh by club number.
					EventRouter.Dispatch(SignalNames.UpdateClubName, BundleExtensions.SetClubNo(new HSVariant2(), packet.club_no));
				}

				if(false == string.IsNullOrEmpty(packet.club_img))
				{
					var club_lb_data = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(packet.club_no);
					if(null != club_lb_data)
					{
						club_lb_data.club_img = packet.club_img;
						// The preview image is copied together with the main image, even if the
						// preview field is empty.
						club_lb_data.club_img_prev = packet.club_img_prev;
					}

					EventRouter.Dispatch(SignalNames.UpdateClubImage, BundleExtensions.SetClubNo(new HSVariant2(), packet.club_no).SetText("name", packet.club_img));
				}
				
				{
					var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ChangeClub) as Lobby_Club_Change_Logo_Name_Popup;
					if(null != popup)
					{
						popup.Disp_P_Club_Name_Edit_RES(packet);
					}
				}				

				// Runs after the cache and popup updates so the lobby redraw reads the new values.
				Singleton2<GameViewRegistry>.Instance.GetPageController().UpdateMainLobby();

				return true;
			}
		}
    }

    public class ClubLogoEditHandler : PacketSender<pk.P_Club_Logo_Edit_RES>
    {
		protected override bool CanProcess()
		{
			// This response does not hide the network wait indicator, unlike the name edit.
			if(ErrorCode2.no_error != packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
			}

			Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_change_complete"), MessageBoxKind.Confirm);

			{
				var club_lbsdata = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(packet.club_no);
				if(null != club_lbsdata)
				{
					// All four image fields are overwritten as received, with no empty-value
					// check, unlike the name-edit handler.
					club_lbsdata.club_img = packet.img;
					club_lbsdata.club_img_prev = packet.img_prev;

					club_lbsdata.club_cover_img = packet.cover_img;
					club_lbsdata.club_cover_img_prev = packet.cover_img_prev;
				}
			}

			{
				var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ChangeClub) as Lobby_Club_Change_Logo_Name_Popup;
				if(null != popup)
				{
					popup.Disp_P_Club_Logo_Edit_RES(packet);
				}
			}

			// The signal carries the new logo image in its "name" field, matching the image signal
			// sent by the name-edit handler.
			EventRouter.Dispatch(SignalNames.UpdateClubImage, BundleExtensions.SetClubNo(new HSVariant2(), packet.club_no).SetText("name", packet.img));

			Singleton2<GameViewRegistry>.Instance.GetPageController().UpdateMainLobby();

			return true;
		}
    }

    #endregion

    #region 클럽로비 게임홀(퀵리스트)

	// 최초 시작.
	public class ClubLobbyViewStartHandler : PacketSender<pk.P_Club_Lobby_View_Start_RES>
    {
		/// <summary>
		/// For a club number the server no longer knows, the client first leaves the club lobby
		/// (QuitClubLobby(0)) and then shows the error.
		/// </summary>
		protected override bool CanProcess()
		{
			if(ErrorCode2.no_error != packet.err_cd)
			{
				if(ErrorCode2.ls_mst_club_no_not_found == packet.err_cd)
				{
					var main_lobby = Singleton2<GameViewRegistry>.Instance.GetPageController();
					if(null != main_lobby)
					{
						main_lobby.QuitClubLobby(0);
					}
				}

				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			// Lobby data is applied and Run() is called before any UI is drawn, so drawing code
			// sees the new state.
			Singleton2<ClubLobbyManager>.Instance.ApplyClubLobbyView_v3(packet);

			Run();
			// The same is_inbox_noti flag is passed for both inbox arguments.
			RALVEREL.FSMonoSingleton<DataManager>.Instance.Alert_SetInbox(packet.club_data.club_no, packet.user_data.is_inbox_noti, packet.user_data.is_inbox_noti);

			// When the multi-table popup is open it alone is drawn and the method returns here, so
			// the leaderboard button state and leaderboard-end notices below are handled only when
			// the popup is closed.
			var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InGameMultiTable) as In_Game_Multi_Table_Popup;
			if(null != popup)
			{
				popup.Draw_P_Club_Lobby_View_Start_RES(packet);
				return true;
			} else
			{
				EventRouter.Dispatch(SignalNames.ClubLobbyViewUpdateINFO, new HSVariant2().Set("list", packet));
			}

			{
				// The per-club leaderboard button flag is stored before the signal goes out, so
				// listeners that read the dictionary see the new value.
				DictionaryExtensions.AddOrUpdate(RALVEREL.FSMonoSingleton<DataManager>.Instance._club_leaderboard_button_yn, packet.club_data.club_no, packet.is_leaderboard_icon);

				EventRouter.Dispatch(SignalNames.ClubLeaderboardButton, BundleExtensions.SetClubNo(new HSVariant2(), packet.club_data.club_no).SetBool("is_leaderboard_icon", packet.is_leaderboard_icon));
			}

			// Each leaderboard-end notice becomes a queued club popup-notice action instead of an
			// immediate popup; two entries in the list queue two result popups.
			for(int i = 0; i < packet.leaderboard_end_notify_list.Count; ++i)
			{
				// Copied into a loop-local variable so each lambda captures its own notice and not
				// a shared loop value.
				var leaderboardEndNotify = packet.leaderboard_end_notify_list[i];
				Singleton2<LobbyController>.Instance.GetClubById(packet.club_data.club_no).AddSorted(new KeyedAction(PopupNoticeType.club_popupnotice, () =>
				{
					Singleton2<PopupManager3>.Instance.ShowLeaderboardResult(packet.club_data.club_no, leaderboardEndNotify);
				}));
			}

			return true;
		}
    }

    public class ClubLobbyViewUpdateHandler : PacketSender<pk.P_Club_Lobby_View_Update_INFO>
    {
		protected override bool CanProcess()
		{
			// The cached counts change first, then the alert signal and then the view signal with
			// the "update" key, so both listeners read fresh counts.
			Singleton2<ClubLobbyManager>.Instance.UpdateClubCounts(packet.club_no, packet.union_no, packet.players, packet.club_game_cnt);
			
			EventRouter.Dispatch(SignalNames.UpdateAlert, BundleExtensions.SetClubNo(new HSVariant2(), packet.club_no));
			EventRouter.Dispatch(SignalNames.ClubLobbyViewUpdateINFO, new HSVariant2().Set("update", packet));
			
			return true;
		}
    }

	/// <summary>
	/// No override, so this response gets only the inherited PacketSender behaviour.
	/// </summary>
	public class ClubLobbyViewEndHandler : PacketSender<pk.P_Club_Lobby_View_End_RES>
    {
    }

	public class ClubGameListStartHandler : PacketSender<pk.P_Club_Game_List_Start_RES>
    {
		protected override bool CanProcess()
		{
			if(ErrorCode2.no_error != packet.err_cd)
			{
				// The error is shown, but drawing below still runs with the same packet whatever
				// err_cd holds.
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
			}

			var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InGameMultiTable) as In_Game_Multi_Table_Popup;
			if(null != popup)
			{
				popup.Draw_P_Club_Game_List_Start_RES(packet);
			} else
			{
				// The null-conditional chain makes this a no-op when there is no page controller
				// or club lobby view.
				Singleton2<GameViewRegistry>.Instance.GetPageController()?.GetClubLobbyView()?.Draw_P_Club_Game_List_Start_RES(packet);
			}

			return true;
		}
    }

    public class ClubGameListUpdateHandler : PacketSender<pk.P_Club_Game_List_Update_INFO>
    {
		protected override bool CanProcess()
		{
			// Failed list updates are ignored without a popup, and neither the popup nor the lobby
			// view is drawn.
			if(ErrorCode2.no_error != packet.err_cd)
			{
				// 실패했을 경우 조용히 넘기자.
				return true;
			}

			var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InGameMultiTable) as In_Game_Multi_Table_Popup;
			if(null != popup)
			{
				popup.Draw_P_Club_Game_List_Update_INFO(packet);
			} else
			{
				Singleton2<GameViewRegistry>.Instance.GetPageController()?.GetClubLobbyView()?.Draw_P_Club_Game_List_Update_INFO(packet);
			}

			return true;
		}
    }

    /// <summary>
    /// No override, so this response gets only the inherited PacketSender behaviour.
    /// </summary>
    public class ClubGameListEndHandler : PacketSender<pk.P_Club_Game_List_End_RES>
    {
    }

    #endregion

    #region 클럽로비 게임홀(테이블정보)

	// 각각의 게임홀 참석/상세 클릭.
	public class ClubRgDetailStartHandler : PacketSender<pk.P_Club_RG_Detail_Start_RES>
    {
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
			// The error code is switched on as an int, so the cases compare the enum's integer
			// values.
			switch((int)packet.err_cd)
			{
			case (int)ErrorCode2.ls_gs_table_locked:
				{
					// A locked table opens the private-table entry popup with the club number, 0,
					// and the table number instead of showing an error.
					Singleton2<PopupManager3>.Instance.ShowPrivateRenreVelwordPopup(packet.club_no, 0, packet.table_no);
				}
				break;
			case (int)ErrorCode2.no_error:
				{
					// Private tables have their table number registered with
					// ClubPermissions.KeyRegistry before the response is forwarded, so anything
					// handling it later finds the entry.
					if(true == packet.private_yn)
						ClubPermissions.KeyRegistry.Register(0, packet.table_no);

					Singleton2<GameViewRegistry>.Instance.ForwardClubLobbyResponse(packet);
					
					// Forwards the packet to InGameMultiTable popups through InvokeOnPopups, after
					// the view registry has been given it.
					Singleton2<PopupManager3>.Instance.InvokeOnPopups<pk.P_Club_RG_Detail_Start_RES>((popup, pk) =>
					{
						popup.ResDataInfo(pk);
					}, packet, PopupType2.InGameMultiTable);
				}
				break;
			default:
				{
					ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name);
				}
				break;
			}

			return true;
		}
    }

	// (유저 조인/워칭/좌석예약/상태/베팅결과 등등..)
	public class ClubRgDetailUpdateHandler : PacketSender<pk.P_Club_RG_Detail_Update_INFO>
    {
		protected override bool CanProcess()
		{
			// Unlike the list handlers, both the club lobby view and the multi-table popup are
			// drawn when both exist.
			Singleton2<GameViewRegistry>.Instance.GetPageController()?.GetClubLobbyView()?.Draw_P_Club_RG_Detail_Update_INFO(packet);
			
			var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InGameMultiTable) as In_Game_Multi_Table_Popup;
			if(null != popup)
			{
				popup.Draw_P_Club_RG_Detail_Update_INFO(packet);
			}
			return true;
		}
    }

    public class ClubRgDetailEndHandler : PacketSender<pk.P_Club_RG_Detail_End_RES>
    {
		protected override bool CanProcess()
		{
			if(ErrorCode2.no_error != packet.err_cd)
			{
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}
			return true;
		}
    }

    public class ClubRgWaitListAddHandler : PacketSender<pk.P_Club_RG_Detail_Wait_List_Add_RES>
    {
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
			// The switch is on the enum itself here, unlike the detail-start handler.
			switch(packet.err_cd)
			{
			case ErrorCode2.ls_gs_buyin_insufficient_chip:	// 잔액 부족
				{
					// Insufficient chips open a balance popup showing the current balance and the
					// table's minimum buy-in instead of a generic error.
					Singleton2<PopupManager3>.Instance.OpenInsufficientBalancePopup(packet.club_no, packet.balance, packet.min_buyin);
				}
				break;
			case ErrorCode2.no_error:
				{
					// On success the lobby view is told through a signal with the "add_res" key,
					// and an open multi-table popup is also drawn; the two are not exclusive.
					EventRouter.Dispatch(SignalNames.ClubLobbyViewUpdateINFO, new HSVariant2().Set("add_res", packet));
					var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InGameMultiTable) as In_Game_Multi_Table_Popup;
					if(null != popup)
					{
						popup.Draw_P_Club_RG_Detail_Wait_List_Add_RES(packet);
					}
				}
				break;
			default:
				{
					ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name);
				}
				break;
			}
			
			return true;
		}
    }

    public class ClubRgWaitListCancelHandler : PacketSender<pk.P_Club_RG_Detail_Wait_List_Cancel_RES>
    {
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
			switch(packet.err_cd)
			{
			case ErrorCode2.no_error:
				{
					// Mirrors the wait-list add success path with the "cancel_res" key; cancel has
					// no special error case.
					EventRouter.Dispatch(SignalNames.ClubLobbyViewUpdateINFO, new HSVariant2().Set("cancel_res", packet));
					var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InGameMultiTable) as In_Game_Multi_Table_Popup;
					if(null != popup)
					{
						popup.Draw_P_Club_RG_Detail_Wait_List_Cancel_RES(packet);
					}
				}
				break;
			default:
				{
					ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name);
				}
				break;
			}

			return true;
		}
    }

    #endregion

    #region 잭팟
    
    public class ClubJackpotStartHandler : PacketSender<pk.P_Club_Lobby_Jackpot_Start_RES>
    {
		protected override bool CanProcess()
		{
			if(ErrorCode2.no_error != packet.err_cd)
			{
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			// Run() is called even after an error popup.
			Run();
			return true;
		}
    }

    public class ClubJackpotUpdateHandler : PacketSender<pk.P_Club_Lobby_Jackpot_Update_INFO>
    {
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
    }

    public class ClubJackpotPrizeHistoryHandler : PacketSender<pk.P_Club_Lobby_Jackpot_Prize_History_RES>
    {
		protected override bool CanProcess()
		{
			if(ErrorCode2.no_error != packet.err_cd)
			{
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
			}

			Run();
			return true;
		}
    }

    public class ClubJackpotInfoHandler : PacketSender<pk.P_Club_Jackpot_Info_RES>
    {
		protected override bool CanProcess()
		{
			// Errors are shown only outside the game process; Run() is called either way.
			if(ErrorCode2.no_error != packet.err_cd && false == AppEnvironment.IsGameProcess())
			{
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name);
			}

			Run();
			return true;
		}
    }

    public class ClubJackpotInfoAdminHandler : PacketSender<pk.P_Club_Jackpot_Info_Admin_RES>
    {
		protected override bool CanProcess()
		{
			if(ErrorCode2.no_error != packet.err_cd)
			{
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
			}

			Run();
			return true;
		}
    }

    public class ClubJackpotUseHandler : PacketSender<pk.P_Club_Jackpot_Use_RES>
    {
		protected override bool CanProcess()
		{
			if(ErrorCode2.no_error != packet.err_cd)
			{
				// On failure the flag is flipped back to the state that stays in effect, so the
				// message below and Run() match it. Example: a request to turn the jackpot on
				// fails with use_jackpot true, the flag becomes false, and "msg_bbj_turn_off" is
				// shown after the error.
				packet.use_jackpot = !packet.use_jackpot;

				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
			}

			if(true == packet.use_jackpot)
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_bbj_turn_on"), MessageBoxKind.Confirm);
			} else
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_bbj_turn_off"), MessageBoxKind.Confirm);
			}

			Run();
			return true;
		}
    }

    public class ClubJackpotUseInfoHandler : PacketSender<pk.P_Club_Jackpot_Use_INFO>
    {
		protected override bool CanProcess()
		{
			// The use notice is passed straight to Run() with no error check.
			Run();
			return true;
		}
    }

    public class ClubJackpotTopupHandler : PacketSender<pk.P_Club_Jackpot_Topup_RES>
    {
		protected override bool CanProcess()
		{
			if(ErrorCode2.no_error != packet.err_cd)
			{
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
			}

			// Run() is called even after an error popup.
			Run();
			return true;
		}
    }

    public class ClubJackpotTopupHistoryHandler : PacketSender<pk.P_Club_Jackpot_Topup_History_RES>
    {
		protected override bool CanProcess()
		{
			if(ErrorCode2.no_error != packet.err_cd)
			{
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
			}

			// Run() is called even after an error popup.
			Run();
			return true;
		}
    }
          
    #endregion
}
