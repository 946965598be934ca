/*
 * Shows a poker table's hand history in a popup, one hand at a time, with a slider and buttons to
 * step between hands. ShowPopup reads the table key and show data, creates a slot per hand in
 * _stageInfos and calls Navigate. Navigate draws a hand from the _historyList cache or asks the
 * server for it. ResDataInfo passes each reply to the detail or V2 handler; these append pages,
 * record stage numbers in the slots, and then show the hand or navigate again. _send_pk holds back
 * new requests until a multi-page reply has fully arrived.
 */
using tortenia;
using System.Collections.Generic;
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class InGameHandHistoryPopup : TopDimPopupMonoBehaviour
	{
		[SerializeField]
		InGameHandHistoryPopup.HandHistoryShowData _showData;
		[SerializeField]
		Text _title_text;
		[SerializeField]
		RectTransform _move_obj;
		[Header("Game Layer")]
		[SerializeField]
		Text _stage_no_text;
		[SerializeField]
		LocationContainer _locationContainer;
		[SerializeField]
		GamePrefab _gamePrefab;
		[SerializeField]
		InGameHandHistoryTableUI _tableUI;
		[SerializeField]
		InGameHandHistorySeat _seat;
		[SerializeField]
		InGameHandHistoryBoards _boards;
		[SerializeField]
		InGameHandHistoryBBJUI _bbj;
		[Header("Scroll")]
		[SerializeField]
		InGameHandHistoryScroll _scroll;
		[SerializeField]
		Text[] _street_moneys_text;
		[SerializeField]
		[Header("Slider")]
		GameObject _sliderObj;
		[SerializeField]
		Text _hand_step_text;
		[SerializeField]
		GGButtonEx[] _navigation_btns_obj;
		[SerializeField]
		Slider _slider;
		/// <summary>
		/// Table key read from the popup parameters; -1 means no live table, which changes how
		/// slots are built and how hands are requested.
		/// </summary>
		private long _gc_key;
		/// <summary>
		/// True while a reply is still arriving in pages, or while the opening info request is
		/// pending; RequestCurrentStage does nothing while it is set.
		/// </summary>
		private bool _send_pk;
		private bool _slider_draging;
		/// <summary>
		/// Index of the hand being viewed in _stageInfos, kept in step with the slider value.
		/// </summary>
		private int _hand_hst_navigation;
		/// <summary>
		/// One slot per hand in navigation order; a slot whose No is 0 has no stage number yet, so
		/// it can only be requested by index.
		/// </summary>
		private readonly List<StageInfo2> _stageInfos = new List<StageInfo2>();
		/// <summary>
		/// Stage number asked for when the popup opened; the detail handler jumps to that hand when
		/// it arrives and then resets this to 0.
		/// </summary>
		private int _call_stage_no;
		/// <summary>
		/// Detail and info requests each go through their own executor, both built with 0.5f.
		/// </summary>
		private readonly CoolTimeExecutor _delayedExecutorDetail = new CoolTimeExecutor(0.5f);
		private readonly CoolTimeExecutor _delayedExecutorV2 = new CoolTimeExecutor(0.5f);
		private MessageSubscriber _socketSubscriber;
		private readonly HandHistoryLoader _parser = new HandHistoryLoader();
		/// <summary>
		/// Cache of received hands, found by stage number; cleared on every ShowPopup.
		/// </summary>
		private readonly List<StageHistory> _historyList = new List<StageHistory>();
		/// <summary>
		/// Key of the last detail request sent. Both RequestHandHistory overloads read and write
		/// it, so a repeat of the same key is dropped whichever overload sent it.
		/// </summary>
		private long _lastHandIdx = -1;
		private void OnSliderValueChanged(float value)
		{
			// Ignores value changes that stay on the same whole index. While the user drags, only
			// the labels update; the hand loads when the drag ends.
			if (_hand_hst_navigation == (int)value)
				return;
			_hand_hst_navigation = (int)value;
			if (!_slider_draging)
				Navigate(direction: LayoutAlignment.center);
			else
				RefreshNavigation();
		}
		public override void OnClickClose()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
			if (UnityExtensions.IsValid(_move_obj))
				_ = _move_obj.DOAnchorPosX(-1200.0f, 0.5f).SetEase(Ease.OutQuad).OnComplete(CloseAfterSlide);
			else
				StartCoroutine(CloseAnimation());
		}
		public override void ResDataInfo(pk_encoder packet)
		{
			base.ResDataInfo(packet);
			// Sends a detail reply or a V2 info reply to its handler; any other packet type is
			// ignored here.
			ProfileMessages.P_Hnd_Hst_Detail_RES hndHstDetailRes = packet as ProfileMessages.P_Hnd_Hst_Detail_RES;
			if (hndHstDetailRes == null)
			{
				ClubPackets2.P_Hnd_Hst_Info_V2_RES hndHstInfoV2Res = packet as ClubPackets2.P_Hnd_Hst_Info_V2_RES;
				if (hndHstInfoV2Res == null)
					return;
				OnHandHistoryInfoV2Received(response: hndHstInfoV2Res);
				return;
			}
			OnHandHistoryDetailReceived(response: hndHstDetailRes);
		}
		public void OnClickLeft()
		{
			// The slider's onValueChanged listener does the navigation, and the slider keeps the
			// value within its range.
			_slider.value -= 1f;
		}
		private void OnPlayerLabelReceived(ProfileMessages.P_Profile_Player_Label_RES response)
		{
			if (response.err_cd != ErrorCode2.no_error)
				return;
			// Applies the returned player labels to the loaded hand's players and refreshes the
			// seat notes.
			if (_parser != null)
			{
				_parser.UserGroup.ApplyLabels(response.data_list);
				_seat.UpdateLabelNotes(_showData);
			}
		}
		private string BuildTitleText()
		{
			// Non-cash tables show only "game_name". Cash tables add formatted blinds, for example
			// "game_name 1/2", with "(ante)" only when Ante is not zero. SixPlusHo shows the small
			// blind and "(Ante x)" and no big blind.
			if (!PokerGameExtensions.IsCashTable(_showData.SiNo))
				return string.Format(format: "{0}_{1}", arg0: PokerGameExtensions.GetTableGameName(_showData.SiNo), arg1: _showData.Name);
			return PokerGameExtensions.GetVariant(_showData.SiNo) != GameVariant2.SixPlusHo ? string.Format("{0}_{1} {2}/{3}{4}", PokerGameExtensions.GetTableGameName(_showData.SiNo), _showData.Name, NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(_showData.SiNo), _showData.ClubNo, _showData.SB), NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(_showData.SiNo), _showData.ClubNo, _showData.BB), _showData.Ante == 0L ? "" : string.Format(format: "({0})", arg0: NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(_showData.SiNo), _showData.ClubNo, _showData.Ante))) : string.Format("{0}_{1} {2} (Ante {3})", PokerGameExtensions.GetTableGameName(_showData.SiNo), _showData.Name, NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(_showData.SiNo), _showData.ClubNo, _showData.SB), NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(_showData.SiNo), _showData.ClubNo, _showData.Ante));
		}
		private void OnHandHistoryInfoV2Received(ClubPackets2.P_Hnd_Hst_Info_V2_RES response)
		{
			// Any reply clears the pending flag, even one with an error.
			_send_pk = false;
			if (response.err != ErrorCode.no_error)
				return;
			// A reply that carries hand data is appended to the cached hand. After the last page,
			// the hand is marked complete, its stage number is stored at stage_idx, and it is
			// shown if it is the current slot. Otherwise the view navigates again.
			if (!response.is_recv_from_ls)
			{
				StageHistory handHistoryInfo = FindHistory(stageNo: response.data.stage_no);
				if (handHistoryInfo == null)
					handHistoryInfo = CreateHistory(stageNo: response.data.stage_no);
				handHistoryInfo.AppendPage(data: response.data, totalCount: response.split_data.sent_total_cnt);
				if (response.split_data.is_list_end)
				{
					handHistoryInfo.recv_all_yn = true;
					SetStageInfo(stageIdx: response.stage_idx, stageNo: response.data.stage_no, sessionKey: 0);
					if (_hand_hst_navigation == response.stage_idx)
					{
						TryShowStage(stageNo: response.data.stage_no);
						return;
					}
					Navigate(direction: LayoutAlignment.center);
				}
				else
					_send_pk = true;
			}
			else
			{
				// An is_recv_from_ls reply carries only a stage number. It is requested by number,
				// or by position when the number is 0, with skipInfoRequest set so the request
				// does not go back to the info call.
				SetStageInfo(stageIdx: response.stage_idx, stageNo: response.stage_no, sessionKey: 0);
				if (response.stage_no != 0L)
					RequestHandHistory(stageNo: response.stage_no, sessionKey: 0);
				else
					RequestCurrentStage(direction: LayoutAlignment.center, skipInfoRequest: true);
			}
		}
		public void ClearSliderDragFlag() => _slider_draging = false;
		private void Navigate(LayoutAlignment direction)
		{
			// Forward steps one slot back, backward one slot ahead, and any other direction stays
			// put. An index past the end is pulled back to the last slot, so with 10 slots, index
			// 9 going backward stays 9. With no slots the index is -1, and only the counter is
			// refreshed.
			int num1 = _hand_hst_navigation;
			int num2;
			switch (direction)
			{
				case LayoutAlignment.forward:
					num2 = num1 - 1;
					break;
				case LayoutAlignment.backward:
					num2 = num1 + 1;
					break;
				default:
					num2 = num1 + 0;
					break;
			}
			int num3 = _stageInfos.Count;
			if (num2 >= num3)
				num2 = _stageInfos.Count - 1;
			if (0 <= num2 && num2 < _stageInfos.Count)
			{
				_hand_hst_navigation = num2;
				// A cached, complete hand is drawn at once; otherwise it is requested, and the
				// reply handler shows it later.
				if (_stageInfos[index: num2].No != 0L && TryShowStage(stageNo: _stageInfos[index: num2].No))
				{
					RefreshNavigation();
					return;
				}
				RequestCurrentStage(direction: direction, skipInfoRequest: false);
			}
			RefreshNavigation();
		}
		private void RequestHandHistory(int handIdx, int startIdx, int pageSize)
		{
			// Requests a page of hands by position. The server answers with P_Hnd_Hst_Detail_RES.
			_delayedExecutorDetail.RunOrQueueAction(() =>
			{
				if (handIdx == _lastHandIdx)
					return;
				_lastHandIdx = handIdx;
				NetworkHub.Sender.GetHndHstDetail(_gc_key, _showData.ViewType, _showData.SiNo, _showData.ClubNo, _showData.GameOptionNo, handIdx, startIdx, pageSize);
			});
		}
		private void SetStageInfo(int stageIdx, long stageNo, int sessionKey)
		{
			// Grows the list with empty slots so stageIdx is valid. With 3 slots and stageIdx 5,
			// slots 3, 4 and 5 are added.
			for (int count = _stageInfos.Count; count < stageIdx + 1; ++count)
				_stageInfos.Add(new StageInfo2());
			_stageInfos[index: stageIdx].No = stageNo;
			_stageInfos[index: stageIdx].SessionKey = sessionKey;
		}
		private void CloseAfterSlide() => ClosePopup(false);
		private void RequestCurrentStage(LayoutAlignment direction, bool skipInfoRequest)
		{
			// Reads the current slot, so _hand_hst_navigation must already be a valid index.
			// Nothing is sent while a reply is pending or when the hand is already fully cached.
			if (_send_pk || FindHistory(stageNo: _stageInfos[index: _hand_hst_navigation].No) is { recv_all_yn: true })
				return;
			if (_showData.IsTargetOnly)
			{
				RequestHandHistory(stageNo: _call_stage_no, sessionKey: _showData.TargetSessionKey);
			}
			else
			{
				// On a live table, a request that does not skip the info call goes through the V2
				// info call first, which supplies the stage number for the slot.
				if (-1L != _gc_key && !skipInfoRequest)
				{
					RequestHandHistoryInfo(stageNo: 0L, stageIdx: _hand_hst_navigation, totalCount: _stageInfos.Count);
					return;
				}
				if (_stageInfos[index: _hand_hst_navigation].No != 0L)
				{
					RequestHandHistory(stageNo: _stageInfos[index: _hand_hst_navigation].No, sessionKey: _stageInfos[index: _hand_hst_navigation].SessionKey);
				}
				else
				{
					// A slot with no stage number is fetched as a 50-hand page placed by
					// direction. At index 120, forward starts at 71 so the page ends on the
					// current hand, center starts at 96, and backward starts at 120. Other
					// directions start at 0.
					int num = 0;
					int pageSize = 50;
					switch (direction)
					{
						case LayoutAlignment.forward:
							num = Mathf.Max(a: 0, b: _hand_hst_navigation - pageSize + 1);
							break;
						case LayoutAlignment.center:
							num = Mathf.Max(a: 0, b: _hand_hst_navigation - pageSize / 2 + 1);
							break;
						case LayoutAlignment.backward:
							num = _hand_hst_navigation;
							break;
					}
					RequestHandHistory(handIdx: _hand_hst_navigation, startIdx: num, pageSize: pageSize);
				}
			}
		}
		protected override void Awake()
		{
			base.Awake();
			// Subscribes to player-label replies for the popup's lifetime; OnDestroy disposes the
			// subscriber.
			_socketSubscriber = new MessageSubscriber(NetworkHub.Messenger);
			_socketSubscriber.Subscribe<ProfileMessages.P_Profile_Player_Label_RES>(new Action<ProfileMessages.P_Profile_Player_Label_RES>(OnPlayerLabelReceived));
		}
		private void RefreshNavigation()
		{
			// Shows a 1-based position over the total, or "0 / 0" when there are no slots. The
			// left button is disabled on the first slot and the right button on the last.
			_hand_step_text.text = string.Format(format: "<color=#00ff71>{0}</color> / {1}", arg0: _stageInfos.Count == 0 ? 0 : _hand_hst_navigation + 1, arg1: _stageInfos.Count);
			_navigation_btns_obj[0].SetDisable(_hand_hst_navigation == 0);
			_navigation_btns_obj[1].SetDisable(_stageInfos.Count <= _hand_hst_navigation + 1);
			// With at most one slot, the slider's value and maximum are set to the count and it
			// stops responding. Otherwise its range is 0 to count-1, and its value is only synced
			// when the user is not dragging.
			if (1 >= _stageInfos.Count)
			{
				_slider.value = _slider.maxValue = _stageInfos.Count;
				_slider.interactable = false;
			}
			else
			{
				_slider.maxValue = _stageInfos.Count - 1;
				if (_slider_draging)
					return;
				_slider.value = _hand_hst_navigation;
			}
		}
		public void OnSliderValueChangedBegin() => _slider_draging = true;
		private void DisplayStage(long stageNo)
		{
			// Payouts are computed before the table, seats, boards and jackpot views read the
			// parser.
			_parser.ComputePayouts();
			_tableUI.Display(_showData, _parser);
			_seat.Display(_showData, _parser);
			_boards.Display(_showData, _parser);
			_bbj.Display(_showData, _parser);
			// Each street label shows a running total. If the streets hold 10, 20 and 40, the
			// labels read 10, 30 and 70.
			for (int index = 0; index < _street_moneys_text.Length; index++)
			{
				long amount = 0;
				for (int index1 = 0; index1 <= index; index1++)
					amount = amount + _parser.Street.GetMoney(DataManager.Streets[index1]);
				_street_moneys_text[index].text = NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(_showData.SiNo), _showData.ClubNo, amount);
			}
			_scroll.SetDisp(PokerGameExtensions.IsTournamentOrSng(_showData.SiNo), _showData.ClubNo, _parser);
		}
		private StageHistory FindHistory(long stageNo)
		{
			return _historyList.Find(match: ref_ => ref_.Data != null && ref_.Data.stage_no == stageNo);
		}
		public void OnFastForwardMedium() => _slider.value += 698f;
		private bool TryShowStage(long stageNo)
		{
			StageHistory handHistoryInfo = FindHistory(stageNo: stageNo);
			if (handHistoryInfo == null)
				return false;
			// A hand still arriving in pages is not drawn, and the caller requests it instead.
			if (!handHistoryInfo.recv_all_yn)
				return false;
			// The parser is cleared before each hand is applied so data from the last hand does
			// not carry over. Notes missing for this hand's players are then requested through the
			// table key.
			_parser.ClearAll();
			_parser.ApplyHandHistory(PokerGameExtensions.GetVariant(_showData.SiNo), handHistoryInfo.Data);
			_parser.UserGroup.RequestMissingNotes(_gc_key);
			DisplayStage(stageNo: handHistoryInfo.Data.stage_no);
			UiTextHelpers.SetTextTruncated(_title_text, BuildTitleText());
			_stage_no_text.text = string.Format(format: "#{0}", arg0: handHistoryInfo.Data.stage_no);
			RefreshNavigation();
			return true;
		}
		public void OnRewindSmall() => _slider.value -= 114f;
		public override PopupType2 PopupType => PopupType2.InGameHandHistoryPopup;
		protected override void Start()
		{
			base.Start();
			_navigation_btns_obj[0].onClick.AddListener(call: new UnityEngine.Events.UnityAction(OnClickLeft));
			_navigation_btns_obj[1].onClick.AddListener(call: new UnityEngine.Events.UnityAction(OnClickRight));
			_slider.onValueChanged.AddListener(call: new UnityEngine.Events.UnityAction<float>(OnSliderValueChanged));
			if (AppEnvironment.IsDesktopGameClient())
				_dimButton.onClick.AddListener(call: new UnityEngine.Events.UnityAction(OnClickClose));
		}
		protected override void OnDestroy()
		{
			base.OnDestroy();
			_socketSubscriber.Dispose();
		}
		private void RequestHandHistory(long stageNo, int sessionKey)
		{
			_delayedExecutorDetail.RunOrQueueAction(() =>
			{
				// Requests one hand by stage number and session key, sending the current slot
				// index along with the table's numbers.
				if (stageNo == _lastHandIdx)
					return;
				_lastHandIdx = stageNo;
				NetworkHub.Sender.GetHndHstDetailWithTable(_gc_key, _showData.ViewType, _showData.SiNo, _showData.ClubNo, _showData.GameOptionNo, stageNo, sessionKey, _showData.GsNo, _showData.TableNo, _hand_hst_navigation);
			});
		}
		public void OnSliderValueChangedEnd()
		{
			// On release, the hand under the slider is loaded once.
			_slider_draging = false;
			Navigate(direction: LayoutAlignment.center);
		}
		public override bool ShowPopup()
		{
			base.ShowPopup();
			if (UnityExtensions.IsValid(_move_obj))
				_ = _move_obj.DOAnchorPosX(0.0f, 0.5f).SetEase(Ease.OutQuad);
			// The table key defaults to -1 when the parameters hold none.
			_gc_key = BundleExtensions.GetGcKey(_vParam, -1L);
			_showData = _vParam.Get<InGameHandHistoryPopup.HandHistoryShowData>("show_data");
			// Target-only views show a single hand, so the slider is hidden.
			UnityExtensions.SetActiveIfChanged(_sliderObj, !_showData.IsTargetOnly);
			_locationContainer.Initialize(TableExtensions.ToTableSize(_showData.MaxSeat), PokerGameExtensions.GetVariant(_showData.SiNo), 1f);
			_tableUI.Display(_showData, _parser);
			_bbj.Display(_showData, _parser);
			_seat.Initialize(_gc_key, _showData, _locationContainer, _gamePrefab);
			_boards.Initialize();
			_historyList.Clear();
			if (_gc_key != -1L)
			{
				HoldemTableViewModel tableViewModel = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gc_key);
				// A live table with recorded hands gets one empty slot per hand and points at the
				// newest.
				if (tableViewModel != null && 0 < tableViewModel.HHCount)
				{
					_stageInfos.Clear();
					for (int index = 0; index < tableViewModel.HHCount; index++)
						_stageInfos.Add(item: new StageInfo2());
					_hand_hst_navigation = tableViewModel.HHCount - 1;
				}
				// Target-only keeps one slot and fetches the given stage with the target session
				// key.
				if (_showData.IsTargetOnly)
				{
					_call_stage_no = (int)_showData.StageInfo;
					_stageInfos.Clear();
					_stageInfos.Add(item: new StageInfo2());
					_hand_hst_navigation = 0;
					Navigate(direction: LayoutAlignment.center);
				}
				else if (_showData.StageInfo == 0L)
				{
					Navigate(direction: LayoutAlignment.center);
				}
				else
				{
					// Any other StageInfo is a stage number. Its position is asked for through the
					// info call, and _send_pk holds back other requests until the reply arrives.
					_call_stage_no = (int)_showData.StageInfo;
					_send_pk = true;
					RequestHandHistoryInfo(stageNo: _call_stage_no, stageIdx: 0, totalCount: _stageInfos.Count);
				}
			}
			else if (_showData.IsTargetOnly)
			{
				_call_stage_no = (int)_showData.StageInfo;
				_stageInfos.Clear();
				_stageInfos.Add(item: new StageInfo2());
				_hand_hst_navigation = 0;
				Navigate(direction: LayoutAlignment.center);
			}
			else
			{
				// Without a table, StageInfo is the hand count. A value of 5 gives slots 0 to 4
				// and opens on slot 4.
				int handStep = (int)_showData.StageInfo;
				_stageInfos.Clear();
				for (int index = 0; index < handStep; ++index)
					_stageInfos.Add(item: new StageInfo2());
				_hand_hst_navigation = handStep - 1;
				Navigate(direction: LayoutAlignment.center);
			}
			if (_showData.IsFullScreen)
			{
				RectTransform component = transform.GetComponent<RectTransform>();
				if (component != null)
					UiTextHelpers.ResetOffsets(component);
			}
			UiTextHelpers.SetTextTruncated(_title_text, BuildTitleText());
			_stage_no_text.text = string.Empty;
			RefreshNavigation();
			return true;
		}
		private void OnHandHistoryDetailReceived(ProfileMessages.P_Hnd_Hst_Detail_RES response)
		{
			_send_pk = false;
			if (response.err_cd != ErrorCode2.no_error)
				return;
			// Replies for another table are ignored.
			if (_gc_key != response.relay_gc_key)
				return;
			PokerMessages.P_Hnd_Hst_Data handData = response.ToHandHistoryData();
			// Complete pages add to the cached hand; an unfinished reply sets _send_pk so nothing
			// else is requested until its last page.
			StageHistory handHistoryInfo = FindHistory(stageNo: response.stage_no) ?? CreateHistory(stageNo: response.stage_no);
			handHistoryInfo.AppendPage(data: handData, totalCount: response.split_data.sent_total_cnt);
			if (!response.split_data.is_list_end)
			{
				_send_pk = true;
			}
			else
			{
				handHistoryInfo.recv_all_yn = true;
				int num = -1;
				// Target-only and table-less requests go by position, so the reply's hand_idx is
				// the slot. Otherwise the slot is found by stage number, and an unknown number
				// (-1) stops processing here.
				if (_showData.IsTargetOnly || -1L == _gc_key)
				{
					num = response.hand_idx;
					if (num == 0)
						_hand_hst_navigation = 0;
				}
				else
					num = FindStageIndex(stageNo: response.stage_no);
				if (0 <= num)
				{
					SetStageInfo(stageIdx: num, stageNo: response.stage_no, sessionKey: 0);
					// The reply also lists stage numbers and session keys for nearby hands, stored
					// in order from slot s_idx.
					int count = response.stage_info_list.Count;
					for (int index = 0; index < count; ++index)
						SetStageInfo(stageIdx: response.s_idx + index, stageNo: response.stage_info_list[index: index].stage_no, sessionKey: response.stage_info_list[index: index].session_key);
					if (_call_stage_no == response.stage_no)
					{
						_call_stage_no = 0;
						_hand_hst_navigation = num;
					}
					// The hand is drawn if it is the current slot; otherwise Navigate loads the
					// hand the view now points at.
					if (_hand_hst_navigation == num)
					{
						TryShowStage(stageNo: response.stage_no);
						return;
					}
					Navigate(direction: LayoutAlignment.center);
				}
			}
		}
		private void RequestHandHistoryInfo(long stageNo, int stageIdx, int totalCount)
		{
			// Asks for a hand's stage number and position; the reply arrives as
			// P_Hnd_Hst_Info_V2_RES.
			_delayedExecutorV2.RunOrQueueAction(() => NetworkHub.Sender.GetHndHstInfoV2(_gc_key, stageNo, stageIdx, totalCount));
		}
		public void OnFastForwardLarge() => _slider.value += 1319f;
		private int FindStageIndex(long stageNo)
		{
			// Returns the first slot with this stage number, or -1 if none has it.
			for (int handIdx = 0; handIdx < _stageInfos.Count; handIdx++)
			{
				if (_stageInfos[index: handIdx].No == stageNo)
					return handIdx;
			}
			return -1;
		}
		public void ResetSliderDragAndNavigate()
		{
			_slider_draging = false;
			Navigate(direction: LayoutAlignment.none);
		}
		public override void ClosePopup(bool is_child_call = false)
		{
			// Logs instead of closing when the popup's game object is gone. A close that is not a
			// child call also refocuses the waiting table for this key.
			if (!UnityExtensions.IsValid(base.gameObject))
			{
				Logger.LogError("InGame_Hand_History_Popup", "ClosePopup - gameObject is null");
			}
			else
			{
				base.ClosePopup(is_child_call);
				if (is_child_call)
					return;
				Singleton2<TableFocusController>.Instance.FocusWaitingTableById(_gc_key);
			}
		}
		public void OnClickRight()
		{
			_slider.value += 1f;
		}
		private StageHistory CreateHistory(long stageNo)
		{
			var handHistoryInfo = new StageHistory(stageNo);
			_historyList.Add(item: handHistoryInfo);
			return handHistoryInfo;
		}
		public void ResetSliderDragFlag() => _slider_draging = false;
		private class StageInfo2
		{
			public long No;
			public int SessionKey;
		}
		public class HandHistoryShowData
		{
			public LobbyTab2 ViewType;
			public TableTypeId SiNo;
			public int MaxSeat;
			public int GameOptionNo;
			public CountryGroup BountyTy;
			public bool IsPublicFinal;
			public int ClubNo = -1;
			public string Name;
			public long StageInfo;
			public string BrandName = string.Empty;
			public int GsNo;
			public int TableNo;
			public long BB;
			public long SB;
			public long Ante;
			public bool IsFullScreen;
			public bool IsTargetOnly;
			public int TargetSessionKey;
		}
		public class StageHistory
		{
			public PokerMessages.P_Hnd_Hst_Data Data;
			public bool recv_all_yn;
			/// <summary>
			/// A page whose entry count equals totalCount holds the whole list, so it replaces what
			/// is stored. Smaller pages are appended. With a total of 30, a 30-entry page replaces
			/// and a 10-entry page adds. The other Append methods below have the same body.
			/// </summary>
			public void AppendPage(PokerMessages.P_Hnd_Hst_Data data, ushort totalCount)
			{
				if (Data != null && data.data_list.Count == totalCount)
					Data.data_list.Clear();
				Data.data_list.AddRange(collection: data.data_list);
			}
			public void AppendPageChunk(PokerMessages.P_Hnd_Hst_Data data, ushort totalCount)
			{
				if (Data != null && data.data_list.Count == totalCount)
					Data.data_list.Clear();
				Data.data_list.AddRange(collection: data.data_list);
			}
			public void AppendPageSegment(PokerMessages.P_Hnd_Hst_Data data, ushort totalCount)
			{
				if (Data != null && data.data_list.Count == totalCount)
					Data.data_list.Clear();
				Data.data_list.AddRange(collection: data.data_list);
			}
			public StageHistory(long stageNo)
			{
				// Data and its list are created here, so the Append methods can always add to
				// them.
				Data = new PokerMessages.P_Hnd_Hst_Data();
				Data.stage_no = stageNo;
				Data.data_list = new List<PokerMessages.P_Hnd_Hst_Data._s_data>();
			}
			public void AppendPageBatch(PokerMessages.P_Hnd_Hst_Data data, ushort totalCount)
			{
				if (Data != null && data.data_list.Count == totalCount)
					Data.data_list.Clear();
				Data.data_list.AddRange(collection: data.data_list);
			}
			public void AppendPageFragment(PokerMessages.P_Hnd_Hst_Data data, ushort totalCount)
			{
				if (Data != null && data.data_list.Count == totalCount)
					Data.data_list.Clear();
				Data.data_list.AddRange(collection: data.data_list);
			}
		}
	}
}
