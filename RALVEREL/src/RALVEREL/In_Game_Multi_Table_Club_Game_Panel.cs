/*
 * Drives the club game list panel for the club currently chosen in the club lobby manager.
 * Enabling it requests in-game lobby data. It keeps the current club and union numbers, the filter
 * tab and the game list key. Incoming server responses are forwarded to the scroll view, and most
 * of them are dropped when null or when they name another club. Club navigation ends the old
 * club's lobby view and game list before it starts the new one. The game list key is allocated by
 * SendUpdate and reset to 0 each time the list is ended.
 */
using DG.Tweening;
using static ClubPackets3;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using static ClubPackets;
using static LiveTourPackets;

namespace RALVEREL
{
	public class In_Game_Multi_Table_Club_Game_Panel : MonoBehaviour {
		
		[SerializeField] private Lobby_Club_Game_List_Scroll _scroll;
		[SerializeField] private Transform _bottom_btn_pos;
		[SerializeField] private UIBottomBtn _bottom_btn_prefab;
	
		/// <summary>
		/// Filter sent with every game list request; SetGameTypeTabIndex derives it from the tab
		/// index.
		/// </summary>
		TableTypeFilter _game_type = TableTypeFilter.all;
		private P_Club_Main_Lobby_InGame_RES _pk;
		/// <summary>
		/// Throttles navigation clicks: OnClickClubNavigation ignores clicks until it expires and
		/// restarts it on each accepted click.
		/// </summary>
		CooldownTimer _dateTimer = new CooldownTimer(0.2f, true, true);
		private UIBottomBtn _bottom_btn_inst;

		/// <summary>
		/// 0 means no open game list, so the next SendUpdate allocates a fresh key.
		/// </summary>
		private int _club_game_list_key = 0;
		/// <summary>
		/// -1 means no club is chosen yet; DisplayClubInfo then stops after ending any old views.
		/// </summary>
		private int _clubNo = -1;
		private int _unionNo = -1;
		private int _game_type_button_index = 0;

		public void OnEnable()
		{
			// Passing -1 skips ending a previous club's views, since none is open on enable.
			DisplayClubInfo(-1);
			NetworkHub.Sender.RequestClubMainLobbyInGame();
		}

		public void Draw_P_Club_Game_List_Start_RES(P_Club_Game_List_Start_RES pk)
		{
			if (null == pk)
			{
				return;
			}
			// Drops late replies, for example a list reply for the club that was shown before
			// navigation.
			if (pk.club_no != this._clubNo)
			{
				return;
			}
			_scroll.SetDispFilter(pk);
		}
		
		public void Draw_P_Club_Main_Lobby_InGame_RES(P_Club_Main_Lobby_InGame_RES pk)
		{
			_pk = pk;
			_scroll.Draw_P_Club_Main_Lobby_InGame_RES(pk);
		}

		public void Draw_P_Club_Lobby_View_Start_RES(_s_club_info clubInfo, _s_club_user_info userInfo)
		{
			if (_clubNo != clubInfo.club_no)
			{
				return;
			}
			_scroll.UpdateViewsClubInfoViewHolder();
			_scroll.UpdateViewsCreateGameViewHolder();
			EnableBottomButton();
		}

		public void Refresh(int clubNo)
		{
			// Refreshes only for the club on screen.
			if (clubNo != _clubNo) return;
			
			NetworkHub.Sender.StartClubLobbyView(this._clubNo, this._unionNo);
			_scroll.ResetScroll(true);
		}



		public void Draw_P_Club_Game_List_Update_INFO(P_Club_Game_List_Update_INFO pk)
		{
			if (null == pk)
			{
				return;
			}
			if (pk.club_no != this._clubNo)
			{
				return;
			}
			_scroll.SetDispFilter(pk);
			_scroll.SetDisp(pk.total_cnt, pk.s_idx, pk.datas);
		}

		public void Draw_P_MTT_State_Start_RES(P_MTT_State_Start_RES pk)
		{
			if (null == pk)
			{
				return;
			}
			_scroll.TourOpenDetailPopup(pk.tour_no);
		}

		public void Draw_P_Club_RG_Detail_Update_INFO(P_Club_RG_Detail_Update_INFO pk)
		{
			if (null == pk)
			{
				return;
			}
			_scroll.Draw_P_Club_RG_Detail_Update_INFO(pk);
		}

		public void Draw_P_Club_RG_Detail_Wait_List_Cancel_RES(P_Club_RG_Detail_Wait_List_Cancel_RES pk)
		{
			if (null == pk)
			{
				return;
			}
			_scroll.Draw_P_Club_RG_Detail_Wait_List_Cancel_RES(pk);
		}

		public void Draw_P_Club_RG_Detail_Wait_List_Add_RES(P_Club_RG_Detail_Wait_List_Add_RES pk)
		{
			if (null == pk)
			{
				return;
			}
			_scroll.Draw_P_Club_RG_Detail_Wait_List_Add_RES(pk);
		}

		public void Draw_P_Club_RG_Detail_Start_RES(P_Club_RG_Detail_Start_RES pk)
		{
			if (null == pk)
			{
				return;
			}
			if (_clubNo != pk.club_no)
			{
				return;
			}
			_scroll.ExpandRGItem(pk.table_no);
		}

		public void Draw_P_Club_Check_Password_RES(P_Club_Check_Password_RES pk)
		{
			
		}

		private void OnDisable()
		{
			if (null != _bottom_btn_inst)
			{
				UnityEngine.Object.Destroy(_bottom_btn_inst.gameObject);
				_bottom_btn_inst = null;
			}
		}

		public void OnClickClubNavigation(int navigationDirection)
		{
			if (!_dateTimer.IsExpired())
			{
				return;
			}
			// The timer restarts before the bounds check, so a rejected click at either end still
			// blocks the next click until the timer expires.
			_dateTimer.RestartNow();


			// Example: at index 2, direction -1 gives 1; at index 0 it gives -1 and the click is
			// ignored.
			int newIndex = Singleton2<ClubLobbyManager>.Instance.LobbyNavigationIndex + navigationDirection;
			if (0 > newIndex
				|| newIndex >= Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataCount())
			{
				return;
			}

			_s_club_lobby_data data = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(newIndex);
			if (null == data) return;

			Singleton2<ClubLobbyManager>.Instance.LobbyNavigationIndex = newIndex;
			_scroll.ResetFilterExpand();
			_scroll.ResetGameExpand();

			// The old number is captured before SetClubNo overwrites it, so DisplayClubInfo can
			// end the old club's list with the current key.
			int prevClubNo = _clubNo;
			SetClubNo(data.club_no, data.union_no);
			_scroll.UpdateNavigationBtn();
			DisplayClubInfo(prevClubNo);

			// The old button outlives DisplayClubInfo because EnableBottomButton returns early
			// when one exists. It is removed here and rebuilt when
			// Draw_P_Club_Lobby_View_Start_RES arrives for the new club.
			if (null != _bottom_btn_inst)
			{
				UnityEngine.Object.Destroy(_bottom_btn_inst.gameObject);
				_bottom_btn_inst = null;
			}
		}

		public void OnClickClose()
		{
			NetworkHub.Sender.EndClubLobbyView();
			NetworkHub.Sender.EndClubGameList(this._clubNo, _club_game_list_key);
			// Resetting the key makes the next SendUpdate allocate a new one.
			_club_game_list_key = 0;
		}

		public void OnClickGameTypeTab(int i)
		{
			// Clicking the active tab does nothing, so the scroll is not filtered again.
			if (_game_type_button_index == i) return;
			SetGameTypeTabIndex(i);
			_scroll.SetGameFilterView(_game_type_button_index);
		}



		public void SendUpdate(int s_idx, int e_idx, bool isRefresh, bool bReloadPassword)
		{
			// An end index of 0 means an empty range, so no request is sent.
			if (0 == e_idx) return;
			// One key is reused while paging. A new key is taken on the first request or on
			// refresh, e.g. paging 0–20 then 20–40 keeps the key, and a refresh replaces it.
			if (0 == _club_game_list_key || isRefresh)
			{
				_club_game_list_key = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
			}
			NetworkHub.Sender.StartClubGameList(this._clubNo, s_idx, e_idx, isRefresh, this._game_type, Singleton2<ClubLobbyManager>.Instance.GetUnionNo(this._clubNo), _club_game_list_key, bReloadPassword);
		}

		public void OnClickCreateClubGame()
		{
			// A union number of 0 sends false; any other value sends true.
			NetworkHub.Sender.CreateClubGameBefore(this._clubNo, Singleton2<ClubLobbyManager>.Instance.GetUnionNo(this._clubNo) == 0 ? false : true);
		}
		
		void SetGameTypeTabIndex(int i)
		{
			_game_type_button_index = i;

			// Tabs 1 to 5 select a single game type; any other index, including 0, selects all.
			if(i == 1)
			{
				_game_type = TableTypeFilter.nlh;
			}
			else if (i == 2)
			{
				_game_type = TableTypeFilter.plo4;
			}
			else if (i == 3)
			{
				_game_type = TableTypeFilter.sho;
			}
			else if (i == 4)
			{
				_game_type = TableTypeFilter.sng;
			}
			else if (i == 5)
			{
				_game_type = TableTypeFilter.mtt;
			}
			else
			{
				_game_type = TableTypeFilter.all;
			}
		}

		//바텀 버튼
		void EnableBottomButton()
		{
			// At most one bottom button exists; while one is valid, calls return early.
			if (UnityExtensions.IsValid(_bottom_btn_inst))
			{
				return;
			}
			_bottom_btn_inst = UnityEngine.Object.Instantiate(this._bottom_btn_prefab) ;
			// After reparenting, the position and scale are reset so the button sits on the anchor
			// at unit scale.
			_bottom_btn_inst.transform.SetParent(this._bottom_btn_pos);
			_bottom_btn_inst.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
			_bottom_btn_inst.GetComponent<RectTransform>().localScale = Vector3.one;
			_bottom_btn_inst.gameObject.SetActive(true);

			_bottom_btn_inst?.SetClubNo(this._clubNo);
		}

		public void DisplayClubInfo(int prevClubNo = -1)
		{
			// An index past the end of the lobby list leaves the panel unchanged.
			if( Singleton2<ClubLobbyManager>.Instance.LobbyNavigationIndex >= Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataCount())
			{
				return;
			}

			if (-1 != prevClubNo) //동기 맞추기
			{
				NetworkHub.Sender.EndClubLobbyView();
				NetworkHub.Sender.EndClubGameList(prevClubNo, _club_game_list_key);
				_club_game_list_key = 0;
			}

			// With no club chosen, only the old views are ended and the UI is left as it is.
			if (-1 == _clubNo) return; //UI만 띄우고 놔두기

			_scroll.ResetScroll(true);
			// With lobby data for the club, the info and create-game holders are updated;
			// otherwise their PrevDisp variants are shown.
			if (Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(this._clubNo) != null)
			{
				_scroll.UpdateViewsClubInfoViewHolder();
				_scroll.UpdateViewsCreateGameViewHolder();
			}
			else
			{
				_scroll.PrevDispClubInfoViewHolder();
				_scroll.PrevDispCreateGameViewHolder();
			}
			EnableBottomButton();
			NetworkHub.Sender.StartClubLobbyView(this._clubNo, this._unionNo);
		}

		public void SetClubNo(int clubNo, int unionNo)
		{
			_clubNo = clubNo;
			_unionNo = unionNo;
			_scroll.SetClubNo(clubNo);
			// Restores the tab stored in that club's lobby filter, so each club keeps its own game
			// type.
			SetGameTypeTabIndex(Singleton2<ClubLobbyManager>.Instance.GetLobbyData(clubNo).Filter._game_type_button_index);
		}

		public void OnTabSlider(bool plus)
		{
			// Plus steps up only while the index is below 4, and minus steps down only while it is
			// above 0. Both go through OnClickGameTypeTab so the scroll filter follows.
			if (plus)
			{
				if (_game_type_button_index < 4)
				{
					OnClickGameTypeTab(_game_type_button_index + 1);
				}
			}
			else
			{
				if (_game_type_button_index > 0)
				{
					OnClickGameTypeTab(_game_type_button_index - 1);
				}
			}
		}
	}
}
