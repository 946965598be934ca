/*
 * Holds app-wide client data and helpers on one Unity singleton: per-club inbox alert flags, a
 * cached game-list table, tournament blind structures keyed by id pair, profile labels, membership
 * reward rows, an invite event period, and leaderboard-button rules by member role. Static helpers
 * map server codes and filter indexes to localized strings, and a lookup table picks a seat's text
 * alignment. Awake must run first, because it loads the game-list table and creates the
 * leaderboard state that Clear later resets. Clear empties the session caches, while the tables
 * and constants stay in memory for the app's lifetime.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using Newtonsoft.Json;

namespace RALVEREL
{
	public class DataManager : FSMonoSingleton<DataManager>
	{

		/// <summary>
		/// Poker action codes; the values are explicit and are not in ranking order, so code that
		/// compares them must use them as codes only.
		/// </summary>
		public enum PokerAction
		{
			None = 0,
			Fold = 1,
			Check = 2,
			Call = 3,
			Bet = 4,
			Raise = 5,
			Post = 6,
			PostSB = 7,
			PostBB = 8,
			Muck = 9,
			Show = 10,

			Ante = 11,
		};

		/// <summary>
		/// Which forced bet a blind amount represents.
		/// </summary>
		public enum BlindType
		{
			SmallBlind = 0,
			BigBlind = 1,
			Ante = 2
		};

		public const int MAX_GAME_COUNT = 3;

		/// <summary>
		/// A single shared reward table for every instance, filled through AddReward and read by
		/// gp_no lookups.
		/// </summary>
		public static readonly MembershipRewardTable SendMembership = new MembershipRewardTable();

		/// <summary>
		/// Ordered so that the array index equals the enum value (Streets[2] is Flop); Street.Max
		/// is left out.
		/// </summary>
		public static Street[] Streets = new Street[] { Street.None, Street.PreFlop, Street.Flop, Street.Turn, Street.River };

		/// <summary>
		/// Static counters, so their values are shared across the whole app rather than reset by
		/// Clear.
		/// </summary>
		public static int _inboxGiftAlramCount = 0;
		public static int _inboxMessageAlramCount = 0;

		public enum Language
		{
			English = 1,
			ChineseTraditional = 2,
			ChineseSimplified = 3
		}

		/// <summary>
		/// Max equals the number of real ranks (3) and can size arrays indexed by rank.
		/// </summary>
		public enum PlacementRank
		{
			First = 0,
			Second = 1,
			Third = 2,
			Max = 3,
		}

		/// <summary>
		/// Any state other than 1 or 2, including 0, falls through to the ready label.
		/// </summary>
		public static string GetGameStateString(byte state)
		{
			switch (state)
			{
				case 1:
					return Singleton2<LocalizationManager>.Instance.Translate("label_game_history_inprogress");
				case 2:
					return Singleton2<LocalizationManager>.Instance.Translate("label_end");
				default:
					return Singleton2<LocalizationManager>.Instance.Translate("label_ready");
			}
		}

		/// <summary>
		/// Replaces the list reference outright; get_profile_label and GetLabelText read whatever
		/// list was set last.
		/// </summary>
		public void set_profile_label(List<ClubPackets.P_Profile_Label> val)
		{
			_profile_label = val;
		}

		/// <summary>
		/// An id with no entry reads as false rather than throwing.
		/// </summary>
		public bool Alert_IsOnSysInbox(int id)
		{
			if (!_alerts.ContainsKey(id))
			{
				return false;
			}

			return _alerts[id].IsSysInbox();
		}

		/// <summary>
		/// A value type, so a copy read from the dictionary must be written back after any change,
		/// as the Alert_SetInbox methods do.
		/// </summary>
		public struct InboxAlert
		{
			bool sys_inbox;
			bool club_inbox;

			public InboxAlert(bool sys_inbox_, bool club_inbox_)
			{
				sys_inbox = sys_inbox_;
				club_inbox = club_inbox_;
			}

			/// <summary>
			/// True when either flag is set; false only when both are clear.
			/// </summary>
			public bool HasAnyInbox()
			{
				if (false == sys_inbox && false == club_inbox)
				{
					return false;
				}
				return true;
			}
			public bool IsSysInbox()
			{
				return sys_inbox;
			}
			public void ApplyInboxFlags(bool sys_inbox_, bool club_inbox_)
			{
				sys_inbox = sys_inbox_;
				club_inbox = club_inbox_;
			}
			public bool IsClubInbox()
			{
				return club_inbox;
			}
			public void SetClubInboxValue(bool club_inbox_)
			{
				club_inbox = club_inbox_;
			}
			public void SetSysInboxValue(bool sys_inbox_)
			{
				sys_inbox = sys_inbox_;
			}
			public void UpdateInboxFlags(bool sys_inbox_, bool club_inbox_)
			{
				sys_inbox = sys_inbox_;
				club_inbox = club_inbox_;
			}
			public void ChangeClubInbox(bool club_inbox_)
			{
				club_inbox = club_inbox_;
			}
		}

		public Dictionary<int, bool> _club_leaderboard_button_yn = new Dictionary<int, bool>();

		public string PokerCraftUrl = string.Empty;

		/// <summary>
		/// Refer-a-friend state; list exposes the backing list itself, and assigning list swaps
		/// that reference.
		/// </summary>
		public class ReferGiftInfo
		{
			List<ApiClient.ReferAFriendInfo> referFriend_list = new List<ApiClient.ReferAFriendInfo>();
			bool _show_referee_yn;
			int _referee_reward_cnt;

			/// <summary>
			/// Guards against a null list, since the list setter accepts null.
			/// </summary>
			public void ClearList()
			{
				if (null == list)
				{
					return;
				}
				list.Clear();
			}

			public int referee_reward_cnt { get { return _referee_reward_cnt; } set { _referee_reward_cnt = value; } }

			public bool show_referee_yn { get { return _show_referee_yn; } set { _show_referee_yn = value; } }

			public List<ApiClient.ReferAFriendInfo> list { get { return referFriend_list; } set { referFriend_list = value; } }

			public bool is_enable_refer_friend_referrer_reward { get; set; }
		}

		/// <summary>
		/// Tables by path; LoadDB adds "DB/GameLists", which GetTable and Clear look up.
		/// </summary>
		readonly Dictionary<string, object> _dicTables = new Dictionary<string, object>();
		/// <summary>
		/// Blind details cached per (mid, blind_id) pair packed into one long key by
		/// GetBlindStructure and AddBlindStructure.
		/// </summary>
		readonly Dictionary<long, LiveTourPackets.P_Tour_Blinds_Detail_Info_RES> _blind_structure = new Dictionary<long, LiveTourPackets.P_Tour_Blinds_Detail_Info_RES>();

		public ReferGiftInfo refer_gift_info = new ReferGiftInfo();

		// 동심원 방향
		// 왼쪽에서 오른쪽, 세로 인원수는 2~9명
		// 플레이어 자리
		public static Alignment to_arrange_type(int max_seat_, int seat_index_)
		{

			// Out-of-range input (seat count outside 2..9 or seat index above 8) is logged and
			// centered instead of indexing the table.
			if (2 > max_seat_ || 9 < max_seat_ || 8 < seat_index_)
			{
				Logger.LogError("DataManager.to_arrange_type", "max_seat_ : {0}, seat_index_ : {1}", max_seat_, seat_index_);
				return Alignment.center;
			}

			// Rows are seat counts 2..9 and columns are seat indexes 0..8; columns past a table's
			// seat count hold center.
			Alignment[,] arrange_table = new Alignment[,]{  
			/* seat 2 */  {Alignment.left,	Alignment.center,Alignment.center, Alignment.center, Alignment.center, Alignment.center, Alignment.center, Alignment.center, Alignment.center},
			/* seat 3 */  {Alignment.right,	Alignment.left,	Alignment.left, Alignment.center, Alignment.center, Alignment.center, Alignment.center, Alignment.center, Alignment.center},	
			/* seat 4 */  {Alignment.right,	Alignment.left,	Alignment.left, Alignment.center, Alignment.center, Alignment.center, Alignment.center, Alignment.center, Alignment.center},
			/* seat 5 */  {Alignment.right,	Alignment.right,Alignment.left, Alignment.left, Alignment.left, Alignment.center, Alignment.center, Alignment.center, Alignment.center},
			/* seat 6 */  {Alignment.right,	Alignment.right,Alignment.left, Alignment.left, Alignment.left, Alignment.center, Alignment.center, Alignment.center, Alignment.center},
			/* seat 7 */  {Alignment.right,	Alignment.right,Alignment.left, Alignment.left, Alignment.left, Alignment.left, Alignment.right, Alignment.center, Alignment.center},
			/* seat 8 */  {Alignment.right,	Alignment.right,Alignment.right,Alignment.left, Alignment.left, Alignment.left, Alignment.left, Alignment.center, Alignment.center},
			/* seat 9 */  {Alignment.right,	Alignment.right,Alignment.right,Alignment.left, Alignment.left, Alignment.left, Alignment.left, Alignment.left, Alignment.right},
			};

			// Example: max_seat_ 6 and seat_index_ 3 read row 4, column 3, giving left.
			return arrange_table[max_seat_ - 2, seat_index_];
		}

		/// <summary>
		/// An existing id keeps its current flags; this never overwrites.
		/// </summary>
		public void Alert_Add(int id, bool sys_inbox = false, bool club_inbox = false)
		{
			if (_alerts.ContainsKey(id))
			{
				return;
			}
			_alerts.Add(id, new InboxAlert(sys_inbox, club_inbox));
		}
		/// <summary>
		/// Sets both flags on an existing entry or creates the entry with both flags.
		/// </summary>
		public void Alert_SetInbox(int id, bool sys_inbox, bool club_inbox)
		{
			if (_alerts.ContainsKey(id))
			{
				// alert_data is a copy of the struct, so the write-back two lines down is what
				// stores the change.
				var alert_data = _alerts[id];
				alert_data.UpdateInboxFlags(sys_inbox, club_inbox);
				_alerts[id] = alert_data;

				return;
			}
		

			Alert_Add(id, sys_inbox, club_inbox);
		}
		/// <summary>
		/// Filter 0, 1 and 2 map to labels; any other value gives an empty string.
		/// </summary>
		public static string GetTDollarFilterString(int filter)
		{
			switch (filter)
			{
				case 0:
					{
						return Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_all");
					}
				case 1:
					{
						return Singleton2<LocalizationManager>.Instance.Translate("label_redeemed");
					}
				case 2:
					{
						return Singleton2<LocalizationManager>.Instance.Translate("label_awarded");
					}
			}
			return string.Empty;
		}

		/// <summary>
		/// Blank input is ignored and leaves any running event timer in place.
		/// </summary>
		public void SetInviteEarn(string data)
		{
			if (string.IsNullOrWhiteSpace(data))
			{
				return;
			}

			InviteEarnInfo.LoadFromJson(data);

			// Stops the previous timer so that only one event coroutine runs for the latest start
			// and end times.
			if (null != _inviteEarnCoroutine)
			{
				StopCoroutine(_inviteEarnCoroutine);
			}
			_inviteEarnCoroutine = StartCoroutine(ProcessInviteEarnEvent());
		}

		/// <summary>
		/// Waits until the start time and notifies, then waits until the end time, notifies again,
		/// and after 10 more seconds sends a user config update; a phase whose time has already
		/// passed is skipped.
		/// </summary>
		private IEnumerator ProcessInviteEarnEvent()
		{
			// The wait length is computed from the current clock at each phase, so a start already
			// past goes straight to the end check.
			if (InviteEarnInfo.StartTime > DateTime.Now)
			{
				yield return new WaitForSeconds((float)(InviteEarnInfo.StartTime - DateTime.Now).TotalSeconds);
				InviteEarnInfo.NotifyEventChanged();
			}

			if (InviteEarnInfo.EndTime > DateTime.Now)
			{
				yield return new WaitForSeconds((float)(InviteEarnInfo.EndTime - DateTime.Now).TotalSeconds);
				InviteEarnInfo.NotifyEventChanged();

				// Runs only on the path that waited for the end, so the config is sent once per
				// coroutine.
				yield return WaitForSecondsCache.GetWaitForSeconds(10f);
				NetworkHub.Sender.SetUserConfig(PopupType.bravonor_event_bahama_icon, "", 0);
			}
		}

		/// <summary>
		/// Only codes 201 and 202 have messages; every other code gives an empty string.
		/// </summary>
		public static string GetKickOutString(uint code)
		{
			switch (code)
			{
				case 201:
					{
						return Singleton2<LocalizationManager>.Instance.Translate("_e_kick_out_201");
					}
				case 202:
					{
						return Singleton2<LocalizationManager>.Instance.Translate("_e_kick_out_202");
					}
				default:
					{

					}
					break;
			}
			return string.Empty;
		}

		/// <summary>
		/// Changes only the sys flag; a new entry starts with club_inbox false.
		/// </summary>
		public void Alert_SetInbox_Sys(int id, bool sys_inbox)
		{
			if (_alerts.ContainsKey(id))
			{
				var alert_data = _alerts[id];
				alert_data.SetSysInboxValue(sys_inbox);
				_alerts[id] = alert_data;
				return;
			}


			Alert_Add(id, sys_inbox, false);
		}

		/// <summary>
		/// False for unknown ids, otherwise true if either flag is set.
		/// </summary>
		public bool Alert_IsOnInbox(int id)
		{
			if (!_alerts.ContainsKey(id))
			{
				return false;
			}

			return _alerts[id].HasAnyInbox();
		}

		/// <summary>
		/// Changes only the club flag; a new entry starts with sys_inbox false.
		/// </summary>
		public void Alert_SetInbox_Club(int id, bool club_inbox)
		{
			if (_alerts.ContainsKey(id))
			{
				var alert_data = _alerts[id];
				alert_data.ChangeClubInbox(club_inbox);
				_alerts[id] = alert_data;
				return;
			}

			Alert_Add(id, false, club_inbox);
		}
		public Dictionary<int, InboxAlert> _alerts = new Dictionary<int, InboxAlert>();//<club_id,sys_inbox club_inbox>

		/// <summary>
		/// Backing counter for alloc_sequential_key.
		/// </summary>
		int sequential_key = 0;

		/// <summary>
		/// Backing counter for alloc_sequential_key_2; starts at 0, so the first key handed out is
		/// 1.
		/// </summary>
		ushort sequential_key_2;


		/// <summary>
		/// Returns keys 1..65535 and never 0: at 65535 the increment wraps the ushort to 0, which
		/// is then replaced by 1.
		/// </summary>
		public ushort alloc_sequential_key_2()
		{
			ushort tmp_key = ++sequential_key_2;
			if (0 == tmp_key)
			{
				sequential_key_2 = 1;
			}
			return sequential_key_2;
		}



		public ProtocolMessages.P_Subscription_Trial_Event_Popup_INFO _membership_trial_info = null;
		public bool ShowRedeemBtn = false;

		public bool PokerCraftBtn = false;

		bool _isLoaded = false;

		/// <summary>
		/// Handle of the running invite event coroutine, kept so that SetInviteEarn can stop it.
		/// </summary>
		Coroutine _inviteEarnCoroutine;

		public LeaderboardButtonState _notify = null;

		/// <summary>
		/// Leaderboard button rules by the caller's club role; several methods share the same two
		/// outcomes.
		/// </summary>
		public class LeaderboardButtonState
		{
			/// <summary>
			/// Read once when the object is built; a missing key counts as 1, so the flag defaults
			/// to true.
			/// </summary>
			bool _leaderboard_launching = (1 == PrefsStore.GetInt("club_leaderboard_bottom_btn", 1)) ? true : false;

			/// <summary>
			/// Player, agent and super-agent roles always get false; other roles get the stored
			/// flag.
			/// </summary>
			public bool IsLeaderboardEnabled(int club_id)
			{
				string member_role = Singleton2<ClubLobbyManager>.Instance.GetClubInfo(club_id);
				if (ClubPermissions.IsPlayer(member_role) || ClubPermissions.IsAgent(member_role) || ClubPermissions.IsSuperAgentRole(member_role))
				{
					return false;
				}
				return _leaderboard_launching;
			}
			public bool IsLeaderboardLocked(int club_id)
			{
				return IsLeaderboardLockedOrBlocked(club_id);
			}
			public bool CanShowLeaderboardButton(int club_id)
			{
				return IsLeaderboardEnabled(club_id);
			}
			public void ResetLeaderboardState()
			{
			}
			public bool CheckLeaderboardLocked(int club_id)
			{
				return IsLeaderboardLockedOrBlocked(club_id);
			}
			public bool CheckLeaderboardEnabled(int club_id)
			{
				string member_role = Singleton2<ClubLobbyManager>.Instance.GetClubInfo(club_id);
				if (ClubPermissions.IsPlayer(member_role) || ClubPermissions.IsAgent(member_role) || ClubPermissions.IsSuperAgentRole(member_role))
				{
					return false;
				}
				return _leaderboard_launching;
			}
			/// <summary>
			/// The opposite for restricted roles: player, agent and super-agent get true, and other
			/// roles get the stored flag.
			/// </summary>
			public bool IsLeaderboardLockedOrBlocked(int club_id)
			{
				string member_role = Singleton2<ClubLobbyManager>.Instance.GetClubInfo(club_id);
				if (ClubPermissions.IsPlayer(member_role) || ClubPermissions.IsAgent(member_role) || ClubPermissions.IsSuperAgentRole(member_role))
				{
					return true;
				}
				return _leaderboard_launching;
			}
			public bool IsLeaderboardVisible(int club_id)
			{
				return IsLeaderboardEnabled(club_id);
			}
			public bool IsLeaderboardAvailable(int club_id)
			{
				string member_role = Singleton2<ClubLobbyManager>.Instance.GetClubInfo(club_id);
				if (ClubPermissions.IsPlayer(member_role) || ClubPermissions.IsAgent(member_role) || ClubPermissions.IsSuperAgentRole(member_role))
				{
					return false;
				}
				return _leaderboard_launching;
			}
			public void ClearLeaderboardState()
			{
			}
			public bool IsLeaderboardOpen(int club_id)
			{
				return IsLeaderboardEnabled(club_id);
			}
		}

		/// <summary>
		/// Adds the game-list table once; _isLoaded stops a second Add from throwing on the
		/// duplicate key.
		/// </summary>
		private void LoadDB()
		{

			if (_isLoaded)
				return;

			// _dicTables is readonly and set at its declaration, so this check only matters if
			// construction order changes.
			if (null == _dicTables)
				return;

			try
			{
				_dicTables.Add("DB/GameLists", new GameListCache());
			}
			catch (Exception ex)
			{
				Logger.LogError("DBManager", "Load - Message::{0}", ex.Message);
				return; // 로드 실패하면 플레그 세트 안하고 리턴
			}
			_isLoaded = true;
		}

		/// <summary>
		/// Returns null for an unknown path; callers cast the result to the table type they expect.
		/// </summary>
		public object GetTable(string path)
		{
			object table;
			if (!_dicTables.TryGetValue(path, out table))
				return null;

			return table;
		}

		/// <summary>
		/// LoadDB runs before the leaderboard state is created, and both must exist before Clear is
		/// called.
		/// </summary>
		private void Awake()
		{
			LoadDB();

			_notify = new LeaderboardButtonState();
		}

		public enum Street
		{
			None = 0,
			PreFlop = 1,
			Flop = 2,
			Turn = 3,
			River = 4,
			Max,
		}

		

		// 모든 리더보드의 게임 타입을 사용하고 있는지 체크한다면
		// 하나만 꺼져 있어도 모두 꺼짐
		public TableTypeId[] leaderboard_gametypes = 
    {
			TableTypeId.HO_MTT,
			TableTypeId.SHO_MTT,
			TableTypeId.OM4_MTT,
			TableTypeId.OM5_MTT,
			TableTypeId.OM6_MTT,
			TableTypeId.OM4HL_MTT,
			TableTypeId.OM5HL_MTT,
			TableTypeId.OM6HL_MTT,
		};

		/// <summary>
		/// Returns true only when the list holds every type in leaderboard_gametypes; extra or
		/// repeated entries are ignored, and an empty list returns false.
		/// </summary>
		public bool IsAllLeaderBoardGameTypes(List<ushort> gameTypes)
		{
			var dic = new Dictionary<ushort, bool>();
			foreach (var type in leaderboard_gametypes)
				dic.AddOrUpdate((ushort)type, false);

			// Only types already seeded are marked, so unrelated game types cannot add entries.
			foreach (var type in gameTypes)
			{
				if (dic.ContainsKey(type))
					dic[type] = true;
			}

			// Any seeded type left unmarked means at least one leaderboard type is missing.
			foreach (var pair in dic)
			{
				if (false == pair.Value)
					return false;
			}

			return true;
		}

		// 하나라도 false가 있으면 false
		public bool IsAllLeaderBoardGameTypes(List<TableTypeId> gameTypes)
		{
			// The same check for TableTypeId values, which are compared directly without the
			// ushort cast.
			var dic = new Dictionary<TableTypeId, bool>();
			TableTypeId[] array = leaderboard_gametypes;
			for (int i = 0; i < array.Length; i++)
			{
				TableTypeId type = array[i];
				dic.AddOrUpdate(type, false);
			}
			foreach (var type2 in gameTypes)
			{
				if (dic.ContainsKey(type2))
					dic[type2] = true;
			}
			foreach (var pair in dic)
			{
				if (false == pair.Value)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Resets session data: game lists, blind cache, labels and alerts; the loaded table and
		/// its path stay registered.
		/// </summary>
		public void Clear()
		{
			GameListCache luaData = GetTable("DB/GameLists") as GameListCache;
			if (luaData != null)
			{
				luaData.ClearAll();
			}

			_blind_structure.Clear();

			_profile_label.Clear();

			_alerts.Clear();

			// _notify is created in Awake, so Clear depends on Awake having run.
			_notify.ClearLeaderboardState();

			_membership_trial_info = null;
		}

		public bool Alert_IsOnClubInbox(int id)
		{
			if (!_alerts.ContainsKey(id))
			{
				return false;
			}

			return _alerts[id].IsClubInbox();
		}

		/// <summary>
		/// Returns keys counting up from 1; once the counter passes the cap, it restarts at 1.
		/// </summary>
		public int alloc_sequential_key()
		{

			int max = 2147480000;

			// Example: at 2147480000 the next increment gives 2147480001, which is over max, so
			// the key becomes 1.
			int tmp_key = ++sequential_key;
			if (max < tmp_key)
			{
				sequential_key = 1;
			}

			return sequential_key;
		}

		/// <summary>
		/// Created on first access and reused afterward.
		/// </summary>
		public CountryRegistry countryInfos
		{
			get
			{
				if (_countryInfos == null)
				{
					_countryInfos = new CountryRegistry();
				}
				return _countryInfos;
			}
		}

		private CountryRegistry _countryInfos = null;

		public int get_profile_label_cnt()
		{
			return _profile_label.Count;
		}

		/// <summary>
		/// Indexes are 0-based here, while GetLabelText receives server label ids that are 1-based.
		/// </summary>
		public List<ClubPackets.P_Profile_Label> _profile_label = new List<ClubPackets.P_Profile_Label>();

		/// <summary>
		/// Out-of-range indexes and empty names both give an empty string.
		/// </summary>
		public string get_profile_label(int idx)
		{
			if (0 > idx || idx >= _profile_label.Count)
			{
				return "";
			}

			if (!string.IsNullOrEmpty(_profile_label[idx].label_name))
			{
				return _profile_label[idx].label_name;
			}

			return "";
		}


		/// <summary>
		/// Returns null when no structure was cached for this pair.
		/// </summary>
		public LiveTourPackets.P_Tour_Blinds_Detail_Info_RES GetBlindStructure(int blind_id, int mid)
		{
			// mid fills the bits above 16 and blind_id the low 16, so pairs stay distinct while
			// blind_id is within 0..65535; for example mid 3, blind_id 5 gives 196613.
			long blind_key = ((long)mid << 16) + blind_id;

			LiveTourPackets.P_Tour_Blinds_Detail_Info_RES info;
			if (!_blind_structure.TryGetValue(blind_key, out info))
				return null;

			return info;
		}

		/// <summary>
		/// Must use the same key packing as GetBlindStructure or lookups will miss.
		/// </summary>
		public void AddBlindStructure(int blind_id, int mid, LiveTourPackets.P_Tour_Blinds_Detail_Info_RES info)
		{
			long blind_key = ((long)mid << 16) + blind_id;
			// TryAdd keeps the first entry for a key, so a later response for the same pair is not
			// stored.
			_blind_structure.TryAdd(blind_key, info);
		}

		/// <summary>
		/// Cached table lists per game kind: ring tables, sit-and-go tours and multi-table tours,
		/// plus the current selection and filters.
		/// </summary>
		public class GameListCache
		{
			public TableTypeId SelectedType;
			public Intensity filterRoomSize;
			public TableVisibilityFilter filterHide;
			public void ClearAll()
			{
				rings.Clear();
				SngTours.Clear();
				MttTours.Clear();
			}
			/// <summary>
			/// None2 maps to the ring list; any kind not listed leaves every list untouched.
			/// </summary>
			public void ClearByType(GameSessionKind lupinType)
			{
				switch (lupinType)
				{
					case GameSessionKind.None2:
						rings.Clear();
						break;
					case GameSessionKind.sng_game:
						SngTours.Clear();
						break;
					case GameSessionKind.mtt_game:
						MttTours.Clear();
						break;
				}
			}
			/// <summary>
			/// -1 means no row is selected; SelectDefault and ClearSelection both reset it.
			/// </summary>
			public int view_index = -1;
			public List<ClubPackets._s_table_view_data> rings = new List<ClubPackets._s_table_view_data>();
			public List<ClubPackets._s_open_tour_info> SngTours = new List<ClubPackets._s_open_tour_info>();
			public List<ClubPackets._s_open_tour_info> MttTours = new List<ClubPackets._s_open_tour_info>();

			public void ResetByType(GameSessionKind lupinType)
			{
				switch (lupinType)
				{
					case GameSessionKind.None2:
						rings.Clear();
						break;
					case GameSessionKind.sng_game:
						SngTours.Clear();
						break;
					case GameSessionKind.mtt_game:
						MttTours.Clear();
						break;
				}
			}

			/// <summary>
			/// Gives 0 for any kind other than the three handled ones.
			/// </summary>
			public int GetCountByType(GameSessionKind lupinType)
			{
				switch (lupinType)
				{
					case GameSessionKind.None2:
						return rings.Count;
					case GameSessionKind.sng_game:
						return SngTours.Count;
					case GameSessionKind.mtt_game:
						return MttTours.Count;
				}
				return 0;
			}

			/// <summary>
			/// Sets the type to the enum value 1, not to none as ClearSelection does.
			/// </summary>
			public void SelectDefault()
			{
				SelectedType = (TableTypeId)1;
				view_index = -1;
			}

			public void ClearSelection()
			{
				SelectedType = TableTypeId.none;
				view_index = -1;
			}
		}
		/// <summary>
		/// Label id 0 means no label; other ids are 1-based, so labelid 3 reads list index 2.
		/// </summary>
		public string GetLabelText(int labelid)
		{
			if (labelid == 0)
			{
				return Singleton2<LocalizationManager>.Instance.Translate("label_none_label");
			}

			// server - 1
			// client - 0
			int index = labelid - 1;

			// Falls back to the no-label text when the id is out of range or the name is blank.
			string label = get_profile_label(index);
			if (!string.IsNullOrWhiteSpace(label))
			{
				return label;
			}

			return Singleton2<LocalizationManager>.Instance.Translate("label_none_label");
		}

		/// <summary>
		/// Filter 0, 1 and 2 map to labels; any other value gives an empty string.
		/// </summary>
		public static string GetTicketFilterString(int filter)
		{
			switch (filter)
			{
				case 0:
					{
						return Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_all");
					}
				case 1:
					{
						return Singleton2<LocalizationManager>.Instance.Translate("label_used");
					}
				case 2:
					{
						return Singleton2<LocalizationManager>.Instance.Translate("label_earned");
					}
			}
			return string.Empty;
		}

        /// <summary>
        /// Start and end times of a timed event, read from JSON; change notices go out on one event
        /// signal.
        /// </summary>
        public class EventPeriodInfo
        {
            private System.DateTime _startTime;
            private System.DateTime _endTime;
            private string _brand;

            private bool _isAlert = false;

            /// <summary>
            /// Both bounds are exclusive and use local time, the same clock LoadFromJson converts
            /// to.
            /// </summary>
            public bool IsRunEvent
            {
                get
                {
                    return System.DateTime.Now > _startTime && System.DateTime.Now < _endTime;
                }
            }

            public DateTime StartTime
            {
                get { return _startTime; }
            }

            public DateTime EndTime
            {
                get { return _endTime; }
            }

            public string BrandName
            {
                get { return _brand; }
            }

            /// <summary>
            /// Notifies only on a real change, so setting the same value again sends no signal.
            /// </summary>
            public bool IsAlert
            {
                get { return _isAlert; }
                set
                {
                    if (_isAlert == value)
                        return;

                    _isAlert = value;

                    NotifyEventChanged();
                }
            }

            /// <summary>
            /// Shape of the JSON payload; start and end are converted with
            /// TimeHelpers.UnixToLocalDate.
            /// </summary>
            public struct EventPeriodJson
            {
                public long start;
                public long end;
                public string brand;
            }

            /// <summary>
            /// NotifyEventChanged and NotifyEventReferer send the same signal with no payload.
            /// </summary>
            public void NotifyEventChanged()
            {
                EventRouter.Dispatch(SignalNames.EventParadiseReferer, null);
            }

            public void NotifyEventReferer()
            {
                EventRouter.Dispatch(SignalNames.EventParadiseReferer, null);
            }

            public bool IsEndTimeFuture()
            {
                return _endTime != System.DateTime.MinValue && _endTime > System.DateTime.Now;
            }

            /// <summary>
            /// On a parse error, start is MaxValue and end is MinValue, so IsRunEvent and
            /// IsEndTimeFuture both read false; success notifies, failure only logs.
            /// </summary>
            public void LoadFromJson(string data)
            {
                try
                {
                    EventPeriodJson r = JsonConvert.DeserializeObject<EventPeriodJson>(data);

                    _startTime = TimeHelpers.UnixToLocalDate(r.start, false);
                    _endTime = TimeHelpers.UnixToLocalDate(r.end, false);
                    _brand = r.brand;
                    NotifyEventChanged();
                }
                catch (System.Exception ex)
                {
                    Logger.LogError("Paradise", string.Format("Deserialize Error \n{0}", ex));

                    _startTime = System.DateTime.MaxValue;
                    _endTime = System.DateTime.MinValue;
                    _brand = string.Empty;
                }
            }
        }

        /// <summary>
        /// The invite event period that SetInviteEarn loads and ProcessInviteEarnEvent waits on.
        /// </summary>
        public readonly EventPeriodInfo InviteEarnInfo = new EventPeriodInfo();
        /// <summary>
        /// Three integer rates for automatic top-up, set through properties.
        /// </summary>
        public class AutoTopupInfo
        {
            private int _useRate;
            private int _autoAddRate;
            private int _fallUnderRate;

            public int Use
            {
                get { return _useRate; }
                set { _useRate = value; }
            }

            public int FallUnder
            {
                get { return _fallUnderRate; }
                set { _fallUnderRate = value; }
            }

            public int AutoAdd
            {
                get { return _autoAddRate; }
                set { _autoAddRate = value; }
            }

            /// <summary>
            /// Defaults: Use 0, FallUnder 0, AutoAdd 20.
            /// </summary>
            public AutoTopupInfo()
            {
                Use = 0;
                FallUnder = 0;
                AutoAdd = 20;
            }
        }
        public AutoTopupInfo _popup_auto_topup = new DataManager.AutoTopupInfo();

        /// <summary>
        /// Reward rows matched by gp_no; lookups return the first row with that gp_no.
        /// </summary>
        public class MembershipRewardTable
        {
            private List<MembershipReward> _datas = new List<MembershipReward>();

            public List<MembershipReward> Datas
            {
                get { return _datas; }
            }

            /// <summary>
            /// First throws when nothing matches, and the catch turns that into null.
            /// </summary>
            public MembershipReward FindReward(int gp_no)
            {
                try
                {
                    return _datas.First(x => x.gp_no == gp_no);
                }
                catch
                {
                    return null;
                }
            }

            public void ClearRewards()
            {
                _datas.Clear();
            }

            public void ClearRewardList()
            {
                _datas.Clear();
            }

            /// <summary>
            /// Returns 0 when gp_no is unknown.
            /// </summary>
            public int GetJewelByGp(int gp_no)
            {
                int index = _datas.FindIndex(x => x.gp_no == gp_no);
                if (-1 == index)
                    return 0;

                MembershipReward reward = GetRewardAt(index);
                if (null == reward)
                    return 0;

                return reward.jewel;
            }

            /// <summary>
            /// Returns 1 when gp_no is unknown; GetJewelOrOne and GetJewelCount behave the same
            /// way.
            /// </summary>
            public int GetJewelOrDefault(int gp_no)
            {
                int index = _datas.FindIndex(x => x.gp_no == gp_no);
                if (-1 == index)
                    return 1;

                MembershipReward reward = GetRewardAt(index);
                if (null == reward)
                    return 1;

                return reward.jewel;
            }

            public int GetJewelOrOne(int gp_no)
            {
                int index = _datas.FindIndex(x => x.gp_no == gp_no);
                if (-1 == index)
                    return 1;

                MembershipReward reward = GetRewardAt(index);
                if (null == reward)
                    return 1;

                return reward.jewel;
            }

            /// <summary>
            /// Only standard and platinum grades with 30, 60 or 90 days give a key; anything else
            /// returns an empty string.
            /// </summary>
            public string GetMembershipRewardLabel(TicketTier grade, int day, bool variant2 = false, bool variant3 = false)
            {
                string prefix;
                switch (grade)
                {
                    case TicketTier.standard:
                        prefix = "label_reward_s_membership_";
                        break;
                    case TicketTier.platinum:
                        prefix = "label_reward_membership_";
                        break;
                    default:
                        return string.Empty;
                }

                // Example: platinum, 60 days, variant2 builds "label_reward_membership_60_2".
                if (30 != day && 60 != day && 90 != day)
                    return string.Empty;

                string key = prefix + day;
                // variant3 wins when both flags are set.
                if (variant3)
                    key += "_3";
                else if (variant2)
                    key += "_2";

                return Singleton2<LocalizationManager>.Instance.Translate(key);
            }

            public void AddReward(TicketTier grade, int day, int jewel, int gp_no)
            {
                _datas.Add(new MembershipReward() { grade = grade, day = day, jewel = jewel, gp_no = gp_no });
            }

            public MembershipReward FindRewardByGp(int gp_no)
            {
                try
                {
                    return _datas.First(x => x.gp_no == gp_no);
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Returns 0 for an unknown gp_no, 1 for a null row, and otherwise the jewel value.
            /// </summary>
            public int GetRewardFlag(int gp_no)
            {
                int index = _datas.FindIndex(x => x.gp_no == gp_no);
                if (-1 == index)
                    return 0;

                MembershipReward reward = GetRewardAt(index);
                if (null == reward)
                    return 1;

                return reward.jewel;
            }

            public MembershipReward FindRewardByGpNo(int gp_no)
            {
                try
                {
                    return _datas.First(x => x.gp_no == gp_no);
                }
                catch
                {
                    return null;
                }
            }

            public int GetJewelCount(int gp_no)
            {
                int index = _datas.FindIndex(x => x.gp_no == gp_no);
                if (-1 == index)
                    return 1;

                MembershipReward reward = GetRewardAt(index);
                if (null == reward)
                    return 1;

                return reward.jewel;
            }

            /// <summary>
            /// Bounds-checked, so a bad index returns null instead of throwing.
            /// </summary>
            public MembershipReward GetRewardAt(int index)
            {
                if (0 > index || index >= _datas.Count)
                    return null;

                return _datas[index];
            }

            /// <summary>
            /// Fields start at -1 until set; grade starts at its enum default.
            /// </summary>
            public class MembershipReward
            {
                private int _jewel = -1;
                private int _gp_no = -1;

                public int gp_no
                {
                    get { return _gp_no; }
                    set { _gp_no = value; }
                }

                public TicketTier grade { get; set; }

                public int day { get; set; } = -1;

                public int jewel
                {
                    get { return _jewel; }
                    set { _jewel = value; }
                }

                public override string ToString()
                {
                    return string.Format("grade : {0}, day : {1}, jewel : {2}, gp_no : {3}", grade.ToString(), day, jewel, gp_no);
                }
            }
        }

        public const int MAX_CHANNEL_MUSIC = 1;
		public const int MAX_CHANNEL_EFFECT = 10;
		public const int MAX_CHANNEL_LOOP = 1;

		public const int MAX_IGNOREPAUSE_EFFECT = 1;

		public const float MAX_LOADING_UI_WAIT_TIME = 10.0f;
		public const float MAX_LOADING_UI_DELAY_SHOW_TIME = 5.0f;
		public const float MAX_LOADING_UI_UPLOAD_CLUB_IMAGE_TIME = 10.0f;

		/// <summary>
		/// Buy-in bounds expressed as multiples of the big blind.
		/// </summary>
		public const int MINIMUM_BUY_IN_BIG_BLIND = 20;
		public const int MAXIMUM_BUY_IN_BIG_BLIND = 100;

		public const int MAX_RUN_IT_MUTIPLE_TIME = 3;
		public const int MAX_PAGE_REQ_ITEM_COUNT = 20;
		public const int MAX_PAGE_SHOW_ITEM_COUNT = 20;
		public const int MAX_PAGE_SHOW_CHECK_COUNT = 10;

		public const float GIZMO_SIZE = 20.0f;
		public const float GIZMO_TEXT_OFFSET = 10.0f;
		public const float ACTION_TEXT_DISPLAY_TIME = 1.5f;
		public const float EMOTICON_DISPLAY_TIME = 1.2f;

		public const float HOLE_CARD_DEALING_ANIMATION_TIME = 0.8f;
		public const float HOLE_CARD_ROLLING_DELAY_TIME = 0.5f;
		public const float HOLE_CARD_ROLLING_ANIMATION_TIME = 0.25f;
		public const float HOLE_CARD_MINE_FOLD_ANIMATION_TIME = 0.25f;
		public const float HOLE_CARD_FOLD_ANIMATION_TIME = 0.25f;

		public const float HOLE_CARD_ANIMATION_TIME = 0.25f;
		public const float HOLE_CARD_ANIMATION_DELAY = 0.02f;
		public const float HOLE_CARD_HIGHLIGHT_ANIMATION_TIME = 0.2f;

		public const float COMMUNITY_CARD_ANIMATION_TIME = 0.6f;
		public const float COMMUNITY_FLOP_CARD_ANIMATION_TIME = 0.6f;
		public const float COMMUNITY_TURN_CARD_ANIMATION_TIME = 0.25f;
		public const float COMMUNITY_RIVER_CARD_ANIMATION_TIME = 0.4f;
		public const float COMMUNITY_RABBITHUNT_ANIMATION_TIME = 0.6f;
		public const float COMMUNITY_HIGHLIGHT_ANIMATION_TIME = 0.2f;

		public const float LAST_ACTION_ANIMATION_TIME = 0.1f;
		public const float ALL_BETTING_CHIPS_MOVE_TO_POT_DELAY = 0.7f;
		public const float FOLD_ANIMATION_TIME = 0.3f;

		public const float ANTE_CHIP_DISPLAY_TIME = 0.2f;
		public const float BLIND_CHIP_ANIMATION_DELAY = 0.7f;
		public const float CHIP_MOVE_TO_POT_ANIMATION_TIME = 0.8f;
		public const float CHIP_MOVE_TO_PLAYER_ANIMATION_TIME = 0.8f;
		public const float CHIP_MOVE_TO_CUR_BETTING_BEFORE_DELAY = 0.7f;
		public const float CHIP_MOVE_TO_CUR_BETTING_ANIMATION_TIME = 0.3f;
		public const float CHIP_MOVE_TO_RETURN_ANIMATION_TIME = 0.2f;
		public const float CHIP_MOVE_TO_RETURN_WAIT_TIME = 0.3f;
		public const float CHIP_MOVE_INTERVAL = 1.5f;
		public const float BOARD_INTERBAL = 2.0f;
		public const float ACQUIRED_CHIPS_ANIMATION_TIME = 1.3f;
		public const float WIN_DISPLAY_TIME = 2.5f;
		public const float RUNITMULTI_WIN_DISPLAY_TIME = 3.5f;

		public const float DEALER_BUTTON_MOVE_TIME = 0.8f;

		/// <summary>
		/// A ushort count of time-bank units.
		/// </summary>
		public const ushort TIME_BANK = 15;

		public const float BUY_IN_TIME_LIMIT = 10.0f;
		public const float BUY_IN_POPUP_DELAY = 6.0f;

		public const int ACTION_BUTTON_COUNT = 3;

		public const string ICON_SPRITE_NAME_GOLD = "coin_icon";
		public const string ICON_SPRITE_NAME_GOLD_CHIP = "chip1";

		/// <summary>
		/// Must match the key that LoadDB registers and that Clear reads.
		/// </summary>
		public const string tableNameForGameLists = "DB/GameLists";

		public const string club_chips_image_name = "ggi_Chip_Club";
		public const string user_chips_image_name = "ggi_Chip_player";

		#region 외부에서 변경이 불가능 한 일반 상수들

		public const string ProjectName = "AlraNo";
		public const string ContactMail = "help@support.example";

		#endregion
	}
}
