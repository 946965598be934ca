/*
 * Drives a Unity form for creating or editing a club leaderboard, or saving its settings as a
 * template, keeping the values in fields and mirroring them in UI controls. InitialSetting fills a
 * blank form, TempleteLoadDisplay fills it from a template with fresh default times, and
 * EditDisplay fills it from an existing leaderboard and then sets control interactivity from the
 * parent popup's flags. Reward data and the instantiated reward rows are kept index-for-index, and
 * each added or removed row also changes the scroll content height. Create and save handlers
 * validate through CheckInput, then copy the fields into a packet sent through NetworkHub.Sender.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;
using System;

namespace RALVEREL
{
	public class club_leaderboard_create_new_panel : MonoBehaviour
	{
		#region for only this panel

		/// <summary>
		/// Owning popup; supplies club_no, Edit_yn, Announce_yn and LbNo, which decide the club,
		/// whether controls are editable and whether a create request is new.
		/// </summary>
		[SerializeField] club_leaderboard_create_new_popup _parent;
		/// <summary>
		/// Height of the scroll content, changed only through SizeReset so each shown, hidden,
		/// added or removed block adds or subtracts its own height.
		/// </summary>
		[SerializeField] private RectTransform _scroll_content_rect; //for resizing

		private void Awake()
		{
		}

		/// <summary>
		/// Sets both times to the next 5-minute mark after the base moment: start from now plus one
		/// hour, end from now plus one day and one hour. Example: now 10:32 gives 11:32, 32 % 5 =
		/// 2, so 3 minutes are added for 11:35. Seconds are not cleared, and the two DateTime.Now
		/// reads are separate, so they can differ slightly.
		/// </summary>
		private void InitDefaultTime()
		{
			DateTime dt = DateTime.Now;
			dt = dt.AddHours(1);
			// A remainder of 0 means the minute is already on a 5-minute mark and nothing is
			// added.
			int min = dt.Minute % 5;
			if (min != 0)
			{
				min = 5 - min;
			}
			// Stored as Unix seconds, the unit SetTime, CheckInput and the request packets use.
			_start_time_set = TimeHelpers.ToUnixSeconds(dt.AddMinutes(min), false);


			DateTime last_day_dt = DateTime.Now;
			last_day_dt = last_day_dt.AddDays(1).AddHours(1);
			int last_day_min = last_day_dt.Minute % 5;
			if (last_day_min != 0)
			{
				last_day_min = 5 - last_day_min;
			}
			_end_time_set = TimeHelpers.ToUnixSeconds(last_day_dt.AddMinutes(last_day_min), false);
		}
		#endregion

		#region copy from club_mtt_admin_create_new_panel
		[SerializeField] private InputField _title_input_field;

		/// <summary>
		/// Also set by DisplayUnion and UnionOnOff; sent as is_union in both create and template
		/// requests.
		/// </summary>
		public bool _is_union_leaderboard = false; // 유니언 가능한 클럽인지? 클럽데이터 받고 결정됨
		[SerializeField] private GameObject _union_leaderboard_off_obj;
		[SerializeField] private GameObject _union_leaderboard_on_obj;
		[SerializeField] private ToggleEffect2[] _union_leaderboard_toggles;
		[SerializeField] private Text _union_leaderboard_text;
		[SerializeField] private Button _select_clubs_btn;
		/// <summary>
		/// Club filter state for a union leaderboard: all clubs, one named club, or the numbered
		/// list; DispUnionLeaderBoardText builds the label from these three.
		/// </summary>
		bool _selected_all_clubs = true;
		string _selected_club_name = "";
		/// <summary>
		/// Replaced by the list passed into DisplayUnion or callbackChooseTheClubsConfirm, so the
		/// same list object is shared with the caller, and Clear empties it there too.
		/// </summary>
		List<int> _club_list = new List<int>();

		/// <summary>
		/// Start and end of the leaderboard in Unix seconds; written by InitDefaultTime or SetTime.
		/// </summary>
		long _start_time_set;
		[SerializeField] Text _start_time_text;
		long _end_time_set;
		[SerializeField] Text _end_time_text;
		[SerializeField] private Button _start_time_btn; // 수정시 edit에서 비활성화

		[SerializeField] Toggle[] _tour_type_buttons;
		[SerializeField] Toggle _game_type_all_button;
		[SerializeField] Toggle[] _game_type_buttons;
		/// <summary>
		/// Shows the buy-in range picked on the slider, refreshed by OnChangePlayersValue.
		/// </summary>
		[SerializeField] Text _min_max_buyins_text; // buyin "min / max"
		/// <summary>
		/// Slider values are indexes into ClubPermissions.BuyInConfig.BuyInLimits.BuyInRange, not
		/// chip amounts.
		/// </summary>
		[SerializeField] TwinSliderEx _buyins_slider;

		//reward
		List<PokerPackets2.P_Club_TLB_Reward> _rewards = new List<PokerPackets2.P_Club_TLB_Reward>();

		/// <summary>
		/// Container of the reward rows; its height changes by _reward_item_height per row,
		/// alongside the scroll content.
		/// </summary>
		[SerializeField] private RectTransform _reward_rt;
		/// <summary>
		/// Reward row objects in the same order as _rewards; row ix shows _rewards[ix], so both
		/// lists must be changed together.
		/// </summary>
		List<GameObject> _reward_prefabs = new List<GameObject>();
		[SerializeField] private GameObject _reward_prefab; // reward_item
		/// <summary>
		/// Upper bound on reward rows; Reward_Add trims any request that would pass it.
		/// </summary>
		int _max_reward_cnt = 100;
		float _reward_item_height = 108f;
		[SerializeField] private Button[] _reward_add_btns;
		[SerializeField] private Text _total_diamonds;
		[SerializeField] private Text _total_chips;
		[SerializeField] private Text _confirm_btn_text;

        #endregion

        #region union2

        /// <summary>
        /// Club number from the parent popup, used for union lookup, chip formatting and requests.
        /// </summary>
        public int GetClubNo()
        {
			return _parent.club_no;
        }


        /// <summary>
        /// Fills the form from a saved template; a template carries no dates, so default times are
        /// computed and the time popup opens in template mode with them. Rewards are appended
        /// through Reward_Add, so rows already present are kept.
        /// </summary>
        public void TempleteLoadDisplay(ClubPackets.P_Club_TLB_Template lb)
        {
            _confirm_btn_text.text = Singleton2<LocalizationManager>.Instance.Translate("btn_create");
            DisplayTitle(lb.title);

            InitDefaultTime();
            SetTime(_start_time_set, _end_time_set);
            DisplayTour(lb.tour_ty);
            DisplayGame(lb.game_list);

            InitialBuyInSlierAndSetBymSelected(lb.buyin_start, lb.buyin_end);

            DisplayUnion(lb.is_union, lb.all_club_at_union, lb.sel_1_club_name, ref lb.club_list);

            DisplayReward(ref lb.reward_list);
            Singleton2<PopupManager3>.Instance.OpenTimeSetting(
                TimeSelectPopup.PopupMode.club_leaderboard_templete,
                0, 0, 0,
                _start_time_set, _end_time_set
                , 0);
        }

        /// <summary>
        /// Fills the form from an existing leaderboard's data, then sets most controls'
        /// interactivity to the parent's Announce_yn.
        /// </summary>
        public void EditDisplay(ref ClubPackets3.P_Club_TLB_Manage_View_RES view_data)
        {
            _confirm_btn_text.text = Singleton2<LocalizationManager>.Instance.Translate("btn_edit");
            DisplayTitle(view_data.title);

            // Times come from the server data here, not from InitDefaultTime.
            SetTime(view_data.start_dt, view_data.end_dt);
            DisplayTour(view_data.tour_ty);
            DisplayGame(view_data.game_list);

            InitialBuyInSlierAndSetBymSelected(view_data.buyin_start, view_data.buyin_end);

            DisplayUnion(view_data.is_union, view_data.all_club_at_union, view_data.sel_1_club_name, ref view_data.club_list);

            DisplayReward(ref view_data.reward_list);

            // 공개 전에만 수정 가능
            _union_leaderboard_toggles[0].interactive = _parent.Announce_yn;
            _union_leaderboard_toggles[1].interactive = _parent.Announce_yn;
            foreach (Toggle tour_toggle in _tour_type_buttons)
            {
                tour_toggle.interactable = _parent.Announce_yn;
            }
            for (int ix = 0; ix < _game_type_buttons.Length; ix++)
            {
                _game_type_buttons[ix].interactable = _parent.Announce_yn;
            }
            _game_type_all_button.interactable = _parent.Announce_yn;

            // The slider is disabled only when editing with Announce_yn false; otherwise it keeps
            // its state.
            if (_parent.Edit_yn && !_parent.Announce_yn)
                _buyins_slider.SetInteractive(false);

            _select_clubs_btn.interactable = _parent.Announce_yn;
            _start_time_btn.interactable = _parent.Announce_yn;
            _reward_add_btns[0].interactable = _parent.Announce_yn;
            _reward_add_btns[1].interactable = _parent.Announce_yn;
        }
        #endregion

        #region for child reward panel prefab

        /// <summary>
        /// Removes one reward row and its data at the same index, then renumbers the remaining rows
        /// so their indexes match their positions. A single remaining reward is never removed, and
        /// an out-of-range index is logged and ignored. Both heights shrink by one row height and
        /// totals are recomputed.
        /// </summary>
        public void Reward_Del(int prefab_idx)
        {
            if (_rewards.Count == 1) return;

            if (prefab_idx < 0 || prefab_idx >= _rewards.Count)
            {
                Logger.LogError("Leaderboard", string.Format("Reward_Del idx_:{0} _rewards.Count:{1}", prefab_idx, _rewards.Count));
                return;
            }
            Reward_Del_RealPrefab(prefab_idx);
            _rewards.RemoveAt(prefab_idx);
            // Without renumbering, rows after the removed one would keep stale indexes and later
            // Reward_Edit or Reward_Del calls would hit the wrong entry.
            Reward_RefreshDescriptionByIndex();

            //prefab delete
            float prefab_height = -_reward_item_height;
            _reward_rt.sizeDelta = new Vector2(_reward_rt.sizeDelta.x, _reward_rt.sizeDelta.y + prefab_height);
            SizeReset(prefab_height);

            //reward total
            OnRewardChagned();

        }

        /// <summary>
        /// Called from a reward row to store its type, amount and text into the matching _rewards
        /// entry, then refreshes the totals. Out-of-range indexes are logged and ignored.
        /// </summary>
        public void Reward_Edit(int prefab_idx, ItemKind reward_type_, long reward_amount_, string reward_text_)
        {
            if (prefab_idx < 0 || prefab_idx >= _rewards.Count)
            {
                Logger.LogError("Leaderboard", string.Format("Reward_edit idx_:{0} _rewards.Count:{1}", prefab_idx, _rewards.Count));
                return;
            }
            _rewards[prefab_idx].reward_ty = reward_type_;
            _rewards[prefab_idx].reward_amount = reward_amount_;
            _rewards[prefab_idx].reward_txt = reward_text_;
            OnRewardChagned();
        }

        /// <summary>
        /// Recomputes the totals shown: club_chip amounts are summed as chips, membership amounts
        /// are converted to diamonds through GetJewelByGp with the amount cast to int, and
        /// merchandise adds nothing to either total.
        /// </summary>
        public void OnRewardChagned()
        {
            long total_chips = 0;
            int total_diamonds = 0;

            //통계
            for (int ix = 0; ix < _rewards.Count; ix++)
            {
                if (_rewards[ix].reward_ty == ItemKind.club_chip)
                    total_chips += _rewards[ix].reward_amount;

                if (_rewards[ix].reward_ty == ItemKind.merchandise)
                    continue;

                if (_rewards[ix].reward_ty == ItemKind.membership)
                    total_diamonds += DataManager.SendMembership.GetJewelByGp((int)_rewards[ix].reward_amount);
            }

            _total_diamonds.text = NumberFormatting.FormatGrouped(total_diamonds);
            _total_chips.text = NumberFormatting.FormatClubChip(_parent.club_no, total_chips, ScalingMode.Auto);

        }

        /// <summary>
        /// Returns true as soon as one reward has content: a club_chip with a nonzero amount, a
        /// merchandise with text, or any membership entry. Returns false for an empty list or when
        /// every entry lacks content; CheckInput then blocks the request.
        /// </summary>
        public bool CheckRewardEmpty()
        {
            for (int ix = 0; ix < _rewards.Count; ix++)
            {
                if (_rewards[ix].reward_ty == ItemKind.club_chip && _rewards[ix].reward_amount != 0)
                    return true;

                if (_rewards[ix].reward_ty == ItemKind.merchandise && !string.IsNullOrEmpty(_rewards[ix].reward_txt))
                    return true;

                if (_rewards[ix].reward_ty == ItemKind.membership)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Destroys the row object and removes it from _reward_prefabs; an out-of-range index is
        /// logged and nothing changes.
        /// </summary>
        private void Reward_Del_RealPrefab(int prefab_idx)
        {
            if (prefab_idx < 0 || prefab_idx >= _reward_prefabs.Count)
            {
                Logger.LogError("Leaderboard", string.Format("Reward_Del idx_:{0} _reward_prefabs.Count:{1}", prefab_idx, _reward_prefabs.Count));
                return;
            }
            Destroy(_reward_prefabs[prefab_idx]);
            _reward_prefabs.RemoveAt(prefab_idx);
        }

        /// <summary>
        /// Creates a row for the last entry of _rewards, so it must run right after that entry is
        /// added. The row becomes a sibling of the template row and gets its index and data through
        /// InitData.
        /// </summary>
        private void Reward_AddPrefab()
        {
            GameObject reward_obj = Instantiate(_reward_prefab);
            reward_obj.transform.SetParent(_reward_prefab.transform.parent);
            reward_obj.transform.localPosition = Vector3.zero;
            reward_obj.transform.localScale = Vector3.one;
            reward_obj.GetComponent<club_leaderboard_create_new_reward_item>().InitData(_rewards.Count - 1, _rewards[_rewards.Count - 1]);
            reward_obj.SetActive(true);
            _reward_prefabs.Add(reward_obj);
        }

        /// <summary>
        /// Tells each row its current position after a removal.
        /// </summary>
        private void Reward_RefreshDescriptionByIndex()
        {
            for (int ix = 0; ix < _reward_prefabs.Count; ix++)
            {
                _reward_prefabs[ix].GetComponent<club_leaderboard_create_new_reward_item>().UpdateItemIdx(ix);
            }
        }

        #endregion

        #region <action>

        /// <summary>
        /// Adds reward_mul chip rewards, except when editing with Announce_yn false.
        /// </summary>
        public void OnClickAddReward(int reward_mul)
        {
            if (_parent.Edit_yn && !_parent.Announce_yn)
                return; // disable add reward.

            Reward_Add(reward_mul, reward_type_: ItemKind.club_chip);
        }

        #endregion



        #region button actions reward container

        /// <summary>
        /// Appends val rewards of one type and value, each with a row object, then grows both
        /// heights by val rows. val is trimmed to the room left under _max_reward_cnt; example: 98
        /// rewards and val 5 gives 100 &lt; 103, so val becomes 5 - 3 = 2. At the limit val becomes
        /// 0 and nothing happens.
        /// </summary>
        public void Reward_Add(int val, ItemKind reward_type_ = ItemKind.club_chip, long long_type_val_ = 0, string str_type_val_ = "")//default=chip
        {
            if (_max_reward_cnt < _rewards.Count + val)
            {
                val -= (_rewards.Count + val - _max_reward_cnt);
            }

            if (val == 0) return;


            for (int ix = 0; ix < val; ix++)
            {
                PokerPackets2.P_Club_TLB_Reward one_data = new PokerPackets2.P_Club_TLB_Reward();

                // rank here is the 0-based position at creation; OnClickCreateGame and
                // OnClickSaveTemplete renumber ranks from 1 before sending.
                one_data.rank = _rewards.Count;
                one_data.reward_ty = reward_type_;
                one_data.reward_amount = long_type_val_;
                one_data.reward_txt = str_type_val_;
                _rewards.Add(one_data);
                Reward_AddPrefab();
            }

            float prefab_height = _reward_item_height * val;
            _reward_rt.sizeDelta = new Vector2(_reward_rt.sizeDelta.x, _reward_rt.sizeDelta.y + prefab_height);
            SizeReset(prefab_height);
        }
        #endregion

        #region utils

        /// <summary>
        /// The label uses 0 as the club count when the list is null.
        /// </summary>
        public void DispUnionLeaderBoardText()
        {
            _union_leaderboard_text.text = NumberFormatting.ClubFilterLabel(_selected_all_clubs, _selected_club_name, _club_list == null ? 0 : _club_list.Count);
        }

        /// <summary>
        /// Stores union settings from server data and shows the label; when the club's union number
        /// is 0 or less both union blocks are hidden without changing the scroll height, otherwise
        /// UnionOnOff shows the matching block.
        /// </summary>
        private void DisplayUnion(bool is_union, bool all_cl, string sel_club, ref List<int> cl_l)
        {
            _is_union_leaderboard = is_union;
            _selected_all_clubs = all_cl;
            _selected_club_name = sel_club;
            _club_list = cl_l;

            DispUnionLeaderBoardText();

            if (0 >= Singleton2<ClubLobbyManager>.Instance.GetUnionNo(GetClubNo()))
            {
                _union_leaderboard_off_obj.SetActive(false);
                _union_leaderboard_on_obj.SetActive(false);
                return;
            }

            UnionOnOff(_is_union_leaderboard);
        }

        /// <summary>
        /// The club filter is reset to all clubs when _is_union_leaderboard is false at the time of
        /// the click, before UnionOnOff updates it.
        /// </summary>
        public void OnToggleClickUnionLeaderboard(bool is_union)
        {
            if (_is_union_leaderboard == false)
            {
                _selected_all_clubs = true;
                _selected_club_name = "";
                _club_list.Clear();
            }
            UnionOnOff(is_union);
        }

        /// <summary>
        /// Same as the toggle handler, but the reset label text uses the name "PROCESSING".
        /// </summary>
        public void SetUnionLeaderboardProcessing(bool is_union)
        {
            if (_is_union_leaderboard == false)
            {
                _selected_all_clubs = true;
                _selected_club_name = "PROCESSING";
                _club_list.Clear();
            }
            UnionOnOff(is_union);
        }

        /// <summary>
        /// Sets one toggle's selection from on, refreshes the label, shows the on block or the off
        /// block with the scroll height adjusted, and records the new state.
        /// </summary>
        private void UnionOnOff(bool on)
        {
            
            if (on)
            {
                _union_leaderboard_toggles[0].SetSelect(!on);
            }
            else
            {
                _union_leaderboard_toggles[1].SetSelect(!on);
            }

            DispUnionLeaderBoardText();
            SetObjectActiveScrollRectSize(_union_leaderboard_off_obj, !on);
            SetObjectActiveScrollRectSize(_union_leaderboard_on_obj, on);
            _is_union_leaderboard = on;
        }

        /// <summary>
        /// Shows or hides an object and adds or subtracts its own height from the scroll content.
        /// It returns early when the object is already in that state, so repeated calls never count
        /// the same height twice.
        /// </summary>
        void SetObjectActiveScrollRectSize(GameObject target_obj, bool actiave = true)
        {
            if (target_obj.activeSelf == actiave) return;

            float height_size = target_obj.GetComponent<RectTransform>().sizeDelta.y;
            if (actiave == false) 
                height_size *= -1;
            target_obj.SetActive(actiave);
            SizeReset(height_size);
        }

        /// <summary>
        /// Adds val, which may be negative, to the scroll content height.
        /// </summary>
        void SizeReset(float val)
        {
            _scroll_content_rect.sizeDelta = new Vector2(_scroll_content_rect.sizeDelta.x, _scroll_content_rect.sizeDelta.y + val);
        }


        /// <summary>
        /// Sets the title without firing the input field's change events.
        /// </summary>
        void DisplayTitle(string title)
        {
            _title_input_field.SetTextWithoutNotify(title);
        }

        /// <summary>
        /// Removes zero-width spaces (U+200B) from both ends, so a title made only of them counts
        /// as empty in CheckInput.
        /// </summary>
        public string GetTitleName()
        {
            return _title_input_field.text.Trim('\u200B');
        }

        /// <summary>
        /// Prepares a blank create form: default times, the buy-in slider spanning the whole
        /// BuyInRange with the configured min and max selected, union blocks by whether the club
        /// has a union, and one empty chip reward.
        /// </summary>
        public void InitialSetting()
        {
            _confirm_btn_text.text = Singleton2<LocalizationManager>.Instance.Translate("btn_create");

            //0.기본 시간 설정 대회.
            InitDefaultTime();
            SetTime(_start_time_set, _end_time_set);

            // The slider reports changes to OnChangePlayersValue, which refreshes the min / max
            // text.
            _buyins_slider.callback_change_value = OnChangePlayersValue;
            float idx_m = 0;
            float idx_M = ClubPermissions.BuyInConfig.BuyInLimits.BuyInRange.Length - 1;


            _buyins_slider.InitSetting(idx_m, idx_M,
                BuyInMinBuySelectedIndex(ClubPermissions.BuyInConfig.BuyInLimits.BuyInMin),
                BuyInMinBuySelectedIndex(ClubPermissions.BuyInConfig.BuyInLimits.BuyInMax), true);


            DispUnionLeaderBoardText();

            if (Singleton2<ClubLobbyManager>.Instance.GetUnionNo(GetClubNo()) <= 0)
            {
                SetObjectActiveScrollRectSize(_union_leaderboard_off_obj, false);
                SetObjectActiveScrollRectSize(_union_leaderboard_on_obj, false);
            }
            else
                UnionOnOff(_is_union_leaderboard);

            Reward_Add(1);
        }


        /// <summary>
        /// Resets the slider over the full BuyInRange index range and selects the indexes of the
        /// given start and end amounts.
        /// </summary>
        void InitialBuyInSlierAndSetBymSelected(long bym_start, long bym_end)
        {
            _buyins_slider.callback_change_value = OnChangePlayersValue;

            float idx_m = 0;
            float idx_M = ClubPermissions.BuyInConfig.BuyInLimits.BuyInRange.Length - 1;  //최대치 옵션 인덱스.               

            _buyins_slider.InitSetting(idx_m, idx_M, BuyInMinBuySelectedIndex(bym_start), BuyInMinBuySelectedIndex(bym_end), true);
        }

        /// <summary>
        /// Returns the index of the last BuyInRange entry equal to bym, or 0 when no entry matches,
        /// so an unknown amount selects the first option.
        /// </summary>
        int BuyInMinBuySelectedIndex(long bym)
        {
            long[] bym_data_list = ClubPermissions.BuyInConfig.BuyInLimits.BuyInRange;
            int bym_fixed_index = 0;
            for (int ix = 0, inx_m = bym_data_list.Length; ix < inx_m; ix++)
            {
                if (bym_data_list[ix] == bym)
                {
                    bym_fixed_index = ix;
                }
            }
            return bym_fixed_index;
        }


        /// <summary>
        /// Clears every tour toggle without events, then turns on the one whose index equals the
        /// enum value, so tour_ty must be below the toggle count.
        /// </summary>
        void DisplayTour(FilterKind tour_ty)
        {
            for (int ix = 0, inx_m = _tour_type_buttons.Length; ix < inx_m; ix++)
            {
                if (_tour_type_buttons[ix].isOn)
                    _tour_type_buttons[ix].SetIsOnWithoutNotify(false);
            }

            int type_idx = (int)tour_ty;
            _tour_type_buttons[type_idx].SetIsOnWithoutNotify(true);
        }

        /// <summary>
        /// An empty list or one covering every leaderboard type turns on the all button and returns
        /// without changing the single-type toggles. Otherwise each toggle ix is set by whether
        /// games contains leaderboard_gametypes[ix], so the toggles must be in that same order.
        /// </summary>
        void DisplayGame(List<TableTypeId> games)
        {

            if (games.Count == 0 || FSMonoSingleton<DataManager>.Instance.IsAllLeaderBoardGameTypes(games))
            {
                _game_type_all_button.SetIsOnWithoutNotify(true);
                return;
            }

            for (int ix = 0, inx_m = FSMonoSingleton<DataManager>.Instance.leaderboard_gametypes.Length; ix < inx_m; ix++)
            {
                _game_type_buttons[ix].SetIsOnWithoutNotify(games.Any(game => game == FSMonoSingleton<DataManager>.Instance.leaderboard_gametypes[ix]));
            }
            _game_type_all_button.SetIsOnWithoutNotify(false);
        }

        void DisplayReward(ref List<PokerPackets2.P_Club_TLB_Reward> rewards)
        {
            for (int ix = 0; ix < rewards.Count; ix++)
            {
                Reward_Add(1, rewards[ix].reward_ty, rewards[ix].reward_amount, rewards[ix].reward_txt);
            }
            OnRewardChagned();
        }



        public void OnClickHelpReward()
        {
            Singleton2<PopupManager3>.Instance.OpenLobbyGuidePopup(GuideFactory.BuildGuide(TournamentFeature.Leaderboard_Admin), true);
        }

        #endregion

        #region <action time>

        /// <summary>
        /// Opens the time popup for the start time with both current times, except when editing
        /// with Announce_yn false.
        /// </summary>
        public void OnClickDropdownStartTime()
        {
            if (_parent.Edit_yn && !_parent.Announce_yn)
                return; // disable Date click.

            long start_time = _start_time_set;
            long end_time = _end_time_set;
            Singleton2<PopupManager3>.Instance.OpenTimeSetting(TimeSelectPopup.PopupMode.club_leaderboard_create,
                0, 0, 0, start_time, end_time, 0);
        }

        /// <summary>
        /// Same popup as the start-time handler with no edit guard; only the final argument
        /// differs, 1 here and 0 there.
        /// </summary>
        public void OnClickDropdownEndTime()
        {
            long start_time = _start_time_set;
            long end_time = _end_time_set;
            Singleton2<PopupManager3>.Instance.OpenTimeSetting(TimeSelectPopup.PopupMode.club_leaderboard_create,
                0, 0, 0, start_time, end_time, 1);
        }

        public void OnClickMttTime()
        {
            if (_parent.Edit_yn && !_parent.Announce_yn)
                return; // disable Date click.

            Singleton2<PopupManager3>.Instance.OpenTimeSetting(TimeSelectPopup.PopupMode.create_mtt,
                0, 0, 0, _start_time_set, _end_time_set, 1);
        }

        /// <summary>
        /// Stores both times in Unix seconds and shows them as local dotted date-time strings.
        /// </summary>
        public void SetTime(long dt_ago, long dt_later)
        {
            _start_time_set = dt_ago;
            _end_time_set = dt_later;

            _start_time_text.text = TimeHelpers.ToDottedDateTimeString(TimeHelpers.UnixToLocalDate(_start_time_set, false));
            _end_time_text.text = TimeHelpers.ToDottedDateTimeString(TimeHelpers.UnixToLocalDate(_end_time_set, false));
        }

        #endregion


        #region <action Leader-board panel>

        /// <summary>
        /// Turning on the all button clears every single game type; turning it off changes nothing
        /// else.
        /// </summary>
        public void OnClickAllGameType()
        {
            if (_game_type_all_button.isOn)
            {
                for (int ix = 0, inx_m = _game_type_buttons.Length; ix < inx_m; ix++)
                {
                    _game_type_buttons[ix].SetIsOnWithoutNotify(false);

                }
            }
        }

        /// <summary>
        /// Toggle 0 acts as the any-tour option: turning it on clears the others, and turning on
        /// any other clears toggle 0. Turning a toggle off is undone when no toggle would remain
        /// on, so at least one stays selected.
        /// </summary>
        public void OnClickTournamentType(int idx)
        {

            if (_tour_type_buttons[idx].isOn == false)
            {
                if (_tour_type_buttons.All(x => !x.isOn))
                {
                    _tour_type_buttons[idx].SetIsOnWithoutNotify(true);
                }
                return;
            }

            if (idx == 0)
                for (int ix = 0, inx_m = _tour_type_buttons.Length; ix < inx_m; ix++)
                {
                    if (ix != idx)
                        _tour_type_buttons[ix].SetIsOnWithoutNotify(false);

                }
            else
                _tour_type_buttons[0].SetIsOnWithoutNotify(false);
        }


        /// <summary>
        /// Turning off the last selected game type forces it back on; turning one on clears the all
        /// button. The all button is not counted, so with it on, the last single type still cannot
        /// be turned off.
        /// </summary>
        public void OnClickGameType(int idx)
        {
            if (_game_type_buttons[idx].isOn == false)
            {
                if (_game_type_selected_yn_cnt() == 0)//하나도 없으면
                {
                    _game_type_buttons[idx].SetIsOnWithoutNotify(true); //강제로 온시킴.
                    return;
                }
            }
            else
            {
                if (_game_type_all_button.isOn)
                    _game_type_all_button.SetIsOnWithoutNotify(false);
            }
        }

        /// <summary>
        /// The parameters are ignored; both ends are read from the slider values, cast to int and
        /// used as BuyInRange indexes.
        /// </summary>
        public void OnChangePlayersValue(float l = 0f, float r = 0f)
        {
            _min_max_buyins_text.text = string.Format("{0} / {1}",
                                            NumberFormatting.FormatClubChip(GetClubNo(), ClubPermissions.BuyInConfig.BuyInLimits.BuyInRange[(int)_buyins_slider._l_value], ScalingMode.Auto),
                                            NumberFormatting.FormatClubChip(GetClubNo(), ClubPermissions.BuyInConfig.BuyInLimits.BuyInRange[(int)_buyins_slider._r_value], ScalingMode.Auto)
                                        );
        }

        /// <summary>
        /// Checks in order a non-empty title, a start time later than now, and at least one reward
        /// with content, showing a warning and returning false at the first failure. The start
        /// check runs only when skipStartTimeCheck is false and the form is new or Announce_yn is
        /// true.
        /// </summary>
        public bool CheckInput(bool skipStartTimeCheck)
        {
            if (string.IsNullOrEmpty(GetTitleName()))
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-201003"), MessageBoxKind.Warning, -1L); //input title.
                return false;
            }

            if (skipStartTimeCheck == false)
            {
                if (_parent.Edit_yn == false || _parent.Announce_yn)
                {
                    if (TimeHelpers.ToUnixSeconds(DateTime.Now, false) >= _start_time_set)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_error_leaderboard_date_2"),
                            MessageBoxKind.Warning, -1L); //input date start time too early.
                        return false;
                    }
                }
            }
            if (CheckRewardEmpty() == false)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-201005"), MessageBoxKind.Warning, -1L); //input reward. min 1
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates, shows a network wait, sets reward ranks to 1..n in list order and sends the
        /// full leaderboard. LbNo of 0 marks a new leaderboard; otherwise that leaderboard is
        /// updated.
        /// </summary>
        public void OnClickCreateGame()
        {
            if (CheckInput(false) == false) return;

            Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, "OnClickCreateGame");
            {
                for (int ix = 0; ix < _rewards.Count; ix++)
                {
                    _rewards[ix].rank = ix + 1;
                }

                ClubPackets.P_Club_TLB_Data _templete_regist_data = new ClubPackets.P_Club_TLB_Data();

                _templete_regist_data.lb_state = EventStatus.announced;
                _templete_regist_data.title = GetTitleName(); //방제
                _templete_regist_data.is_union = _is_union_leaderboard;
                _templete_regist_data.all_club_at_union = _selected_all_clubs;
                // The club list and reward list objects are put in the packet as they are, not
                // copied.
                _templete_regist_data.club_list = _club_list; // selecetd club nos

                _templete_regist_data.tour_ty = GetTourType();
                _templete_regist_data.game_list = GetSelectedGameTypes();
                _templete_regist_data.buyin_start = ClubPermissions.BuyInConfig.BuyInLimits.BuyInRange[(int)_buyins_slider._l_value];
                _templete_regist_data.buyin_end = ClubPermissions.BuyInConfig.BuyInLimits.BuyInRange[(int)_buyins_slider._r_value];
                _templete_regist_data.start_dt = _start_time_set;
                _templete_regist_data.end_dt = _end_time_set;
                _templete_regist_data.reward_list = _rewards;

                NetworkHub.Sender.EditClubTlbManage(
                    GetClubNo(),
                    _parent.LbNo == 0, //new
                    _parent.LbNo,
                    _templete_regist_data);

            }
        }

        #endregion


        #region  game logic core copy

        /// <summary>
        /// Returns none when toggle 0 is on or when every other toggle is on; otherwise the first
        /// toggle that is on gives the value. Example: toggles [off, off, on] give (FilterKind)2.
        /// </summary>
        private FilterKind GetTourType()
        {
            //default 
            if (_tour_type_buttons[0].isOn)
            {
                return FilterKind.none;
            }

            bool fixed_rule_all_player = true;
            for (int ix = 1, inx_m = _tour_type_buttons.Length; ix < inx_m; ix++)
            {
                if (_tour_type_buttons[ix].isOn == false)
                {
                    fixed_rule_all_player = false;
                    break;
                }
            }
            if (fixed_rule_all_player) return FilterKind.none;


            for (int ix = 0, inx_m = _tour_type_buttons.Length; ix < inx_m; ix++)
            {
                if (_tour_type_buttons[ix].isOn)
                {
                    return (FilterKind)(byte)ix;
                }
            }

            return FilterKind.none;
        }




        /// <summary>
        /// Returns an empty list when the all button is on, matching DisplayGame, which treats an
        /// empty list as all types. Otherwise it maps each selected toggle ix to
        /// leaderboard_gametypes[ix].
        /// </summary>
        private List<TableTypeId> GetSelectedGameTypes()
        {
            var leaderboard_gametype_list = new List<TableTypeId>();
            if (_game_type_all_button.isOn)
            {
                return leaderboard_gametype_list;
            }


            for (int ix = 0, inx_m = _game_type_buttons.Length; ix < inx_m; ix++)
            {
                if (_game_type_buttons[ix].isOn)
                {
                    leaderboard_gametype_list.Add(FSMonoSingleton<DataManager>.Instance.leaderboard_gametypes[ix]);
                }
            }

            FSMonoSingleton<DataManager>.Instance.IsAllLeaderBoardGameTypes(leaderboard_gametype_list);

            return leaderboard_gametype_list;
        }

        /// <summary>
        /// Counts the single game type toggles that are on; the all button is not included.
        /// </summary>
        private int _game_type_selected_yn_cnt()
        {
            int scnt = 0;
            for (int ix = 0, inx_m = _game_type_buttons.Length; ix < inx_m; ix++)
            {
                if (_game_type_buttons[ix].isOn)
                {
                    scnt += 1;
                }
            }
            return scnt;
        }

        #endregion


        #region club leaderboard select clubs
        /// <summary>
        /// Opens club selection only when Announce_yn is true, passing the current list by ref; the
        /// choice comes back through callbackChooseTheClubsConfirm.
        /// </summary>
        public void OnClickChooseTheClubs()
        {
            if (_parent.Announce_yn == false) return;

            Singleton2<PopupManager3>.Instance.ShowClubSelectPopup(GetClubNo(), _selected_all_clubs, ref _club_list);
        }

        /// <summary>
        /// Takes the selection from the club select popup, including its list object, and refreshes
        /// the label.
        /// </summary>
        public void callbackChooseTheClubsConfirm(bool selected_all_clubs, string selected_club_name, ref List<int> club_no_list)
        {
            _selected_all_clubs = selected_all_clubs;
            _selected_club_name = selected_club_name;
            _club_list = club_no_list;
            DispUnionLeaderBoardText();
        }
        #endregion

        #region request edit list

        public void OnClickHelpTime()
        {
            Singleton2<PopupManager3>.Instance.OpenLobbyGuidePopup(GuideFactory.BuildGuide(TournamentFeature.Leaderboard_Admin), true);
        }
        #endregion

        #region template create

        /// <summary>
        /// Saves the current settings as a new template. CheckInput(true) skips the start-time
        /// check because a template carries no dates; reward ranks are set to 1..n before sending.
        /// </summary>
        public void OnClickSaveTemplete()
        {
            if (CheckInput(true) == false) return;

            Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, "OnClickSaveTemplete");
            {
                for (int ix = 0; ix < _rewards.Count; ix++)
                {
                    _rewards[ix].rank = ix + 1;
                }

                var template_edit_req = new ClubPackets3.P_Club_TLB_Template_Edit_REQ()
                {
                    club_no = this.GetClubNo(),
                    is_create = true,
                    templ = new ClubPackets.P_Club_TLB_Template()
                    {
                        title = GetTitleName(),

                        is_union = _is_union_leaderboard,
                        all_club_at_union = _selected_all_clubs,
                        club_list = _club_list,

                        tour_ty = GetTourType(),
                        game_list = GetSelectedGameTypes(),
                        buyin_start = ClubPermissions.BuyInConfig.BuyInLimits.BuyInRange[(int)_buyins_slider._l_value],
                        buyin_end = ClubPermissions.BuyInConfig.BuyInLimits.BuyInRange[(int)_buyins_slider._r_value],

                        reward_list = _rewards
                    }
                };
                NetworkHub.Sender.EditClubTlbTemplate(ref template_edit_req);
            }
        }
        #endregion
    }
}
