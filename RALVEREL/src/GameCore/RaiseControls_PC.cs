/*
 * Lets a desktop player pick a bet or raise amount with a slider or a typed number, then sends it
 * as the answer to the table's pending select command. SetControl must run first: it stores the
 * table key, the button flag and the min/max limits that every later step reads. Slider moves and
 * text edits both end in DisplayAmount, which keeps the label, the raise button and the slider in
 * step through the shared _dispData. Confirming either sends at once or opens a confirmation
 * popup, depending on _confirm_popup_show_yn.
 */
using System.Text.RegularExpressions;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class RaiseControls_PC : MonoBehaviour
	{
		/// <summary>
		/// Set through SetInputController and may be unset, so each use checks it first.
		/// </summary>
		private NHPLOInputController _inputController;

		[SerializeField]
		private Slider _sliderBetting;

		[SerializeField]
		private Button _bet_amount_btn;

		[SerializeField]
		private Text _bet_amount_text;

		[SerializeField]
		private InputField _bet_amount_inputfield;

		[SerializeField]
		private ActionButton _raise_for_pc_btn;

		/// <summary>
		/// Table key used both to find the table view model and as the target of the select packet.
		/// </summary>
		private long _gcKey;

		/// <summary>
		/// Button that opened the controls: CO_BTN_BET picks betChip as the minimum, and
		/// CO_BTN_ALLIN_RAISE locks the slider at the maximum.
		/// </summary>
		private CoButtonFlags _flag;

		/// <summary>
		/// Inclusive lower bound that every slid or typed amount is clamped to.
		/// </summary>
		private long _minRaiseChips;

		/// <summary>
		/// Inclusive upper bound, also the divisor that maps chips onto the slider.
		/// </summary>
		private long _maxRaiseChip;

		private long _callMoney;

		/// <summary>
		/// When true, the next confirm opens a confirmation popup instead of sending the action.
		/// </summary>
		private bool _confirm_popup_show_yn;

		/// <summary>
		/// Shared amount state: the chosen chips plus the tour flag, club number and bet unit used
		/// for formatting, parsing and snapping.
		/// </summary>
		private ClubChipInfo _dispData = new ClubChipInfo();

		private void SetInGameRaisePCGamble(bool is_active)
		{
			// Registered in OnEnable and removed in OnDisable, so DisplayChipBB signals redraw the
			// amount only while this panel is enabled.
			EventRouter.Register(is_active, SignalNames.DisplayChipBB, OnInGamePokerCustomResChanged);
		}

		private void Awake()
		{
		}

		public void SendActionSelect(ActionButtonMode action, CoButtonFlags select, long chips = 0L)
		{
			HoldemTableViewModel data = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
			// Nothing is sent unless the table exists and still has a pending select command.
			if (data == null || data.SelectCmd == null)
			{
				return;
			}
			if (data.SelectCmd != null)
			{
				NetworkHub.Sender.SendSelect(_gcKey, (uint)data.CmdState, action, (uint)select, chips, data.GetUsedTimebankSecs());
				// Clearing SelectCmd after sending makes repeated clicks return early instead of
				// sending a second answer.
				data.SelectCmd = null;
				if (UnityExtensions.IsValid(_inputController))
				{
					_inputController.SetControls(SeatAction.None, true);
				}
			}
		}

		public void OnClickCloseArea()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
			if (UnityExtensions.IsValid(_inputController))
			{
				// Only hides the raise controller; no action is sent.
				_inputController.GetActionControls().ShowRaiseController(show: false);
			}
		}

		private void Update()
		{
			Input.GetAxis("Mouse ScrollWheel");
			_ = Input.mouseScrollDelta;
		}

		public void OnConfirmClick(string action)
		{
			if (_confirm_popup_show_yn)
			{
				// Title, content and button text switch on whether this is a bet rather than a
				// raise.
				bool flag = CoButtonFlags.CO_BTN_BET == _flag;
				string title = (flag ? Singleton2<LocalizationManager>.Instance.Translate("Message") : Singleton2<LocalizationManager>.Instance.Translate(".dvi"));
				string content = (flag ? Singleton2<LocalizationManager>.Instance.GetLocalizedText("Left") : Singleton2<LocalizationManager>.Instance.GetLocalizedText("Message"));
				string button = (flag ? Singleton2<LocalizationManager>.Instance.Translate("All.csv") : Singleton2<LocalizationManager>.Instance.GetLocalizedText("btn_confirm"));
				// The popup gets a new ClubChipInfo built from the current values, so it carries
				// the amount as it stood when opened.
				Singleton2<PopupManager3>.Instance.ShowInGameRaise(_gcKey, title, content, button, _flag, _dispData.Chips, new ClubChipInfo(_dispData.IsTour, _dispData.ClubNo, _dispData.BetAmount, _dispData.Chips));
				_confirm_popup_show_yn = true;
			}
			else
			{
				// Without the popup, the action goes out at once in Auto mode with the current
				// chips.
				SendActionSelect(ActionButtonMode.Auto, _flag, _dispData.Chips);
			}
		}

		public void OnBetInputConfirm(string action)
		{
			if (_confirm_popup_show_yn)
			{
				bool flag = CoButtonFlags.CO_BTN_BET != _flag;
				string title = (flag ? Singleton2<LocalizationManager>.Instance.Translate("btn_action_raise") : Singleton2<LocalizationManager>.Instance.Translate("btn_action_bet"));
				string content = (flag ? Singleton2<LocalizationManager>.Instance.Translate("msg_enter_popup_raise") : Singleton2<LocalizationManager>.Instance.Translate("msg_enter_popup_bet"));
				string button = (flag ? Singleton2<LocalizationManager>.Instance.Translate("btn_action_raise") : Singleton2<LocalizationManager>.Instance.Translate("btn_action_bet"));
				Singleton2<PopupManager3>.Instance.ShowInGameRaise(_gcKey, title, content, button, _flag, _dispData.Chips, new ClubChipInfo(_dispData.IsTour, _dispData.ClubNo, _dispData.BetAmount, _dispData.Chips));
				// Clearing the flag means a second confirm from the input sends directly in Slider
				// mode.
				_confirm_popup_show_yn = false;
			}
			else
			{
				SendActionSelect(ActionButtonMode.Slider, _flag, _dispData.Chips);
			}
		}

		private void SliderValueSet(long chips, bool no_value_changed = true)
		{
			// Maps chips onto the slider's 0..1 range: 2500 of a 10000 maximum gives 0.25.
			float num = chips / (float)_maxRaiseChip;
			if (no_value_changed)
			{
				// Setting without notify keeps OnValueChangedBetSlider from firing and re-snapping
				// a value that was just derived.
				_sliderBetting.SetValueWithoutNotify(num);
			}
			else
			{
				_sliderBetting.value = num;
			}
		}

		public void FormatBetInput()
		{
			_bet_amount_inputfield.text = Regex.Replace(_bet_amount_inputfield.text, "v", "en");
			// Reparses with use_confirm true, so the bet button comes back afterwards.
			OnInputFieldChange(use_confirm: true);
		}

		private void OnEnable()
		{
			SetInGameRaisePCGamble(is_active: true);
		}

		public void DisplayAmount(long chips, bool effect = false)
		{
			_dispData.Chips = chips;
			if (UnityExtensions.IsValid(_bet_amount_text))
			{
				_bet_amount_text.text = _dispData.FormatText(_bet_amount_text, true, false);
			}
			if (UnityExtensions.IsValid(_raise_for_pc_btn))
			{
				// The raise button shows the same amount; the effect flag is passed only from
				// slider moves.
				_raise_for_pc_btn.SetMoney(chips, effect);
			}
			SliderValueSet(chips);
		}

		public void SetInputController(NHPLOInputController inputControler)
		{
			_inputController = inputControler;
		}

		public void OnClickSliderClick()
		{
			if (null != _inputController)
			{
				_inputController.GetActionControls().ShowRaiseController(show: true);
			}
		}

		public void OnBetInputValueChanging()
		{
			// Drops every character except digits, dots and commas while typing; use_confirm false
			// keeps the bet button hidden until editing ends.
			_bet_amount_inputfield.text = Regex.Replace(_bet_amount_inputfield.text, "[^0-9.,]", "");
			OnInputFieldChange(use_confirm: false);
		}

		public void OnBetInputValueChanged(string action)
		{
			OnInputFieldChange(use_confirm: true);
		}

		public void OnInputFieldChange(bool use_confirm)
		{
			string money_text = _bet_amount_inputfield.text;
			// Text is read according to the tour flag, the club and the chips-in-BB setting, so
			// the same text can give different chip counts.
			money_text = NumberFormatting.NormalizeDecimalText(_dispData.IsTour, Singleton2<OptionsManager>.Instance.Setting.IsChipsInBb(), _dispData.ClubNo, money_text);
			_dispData.Chips = NumberFormatting.ParseChipsFromText(_dispData.IsTour, Singleton2<OptionsManager>.Instance.Setting.IsChipsInBb(), _dispData.ClubNo, _dispData.BetAmount, money_text);
			// Every edit arms the popup; only an in-range value with the saved "Inagme_Raise_PC"
			// preference at 1 disarms it, and clamped values leave it armed.
			_confirm_popup_show_yn = true;
			if (_minRaiseChips <= _dispData.Chips && _dispData.Chips <= _maxRaiseChip)
			{
				if (1 == PrefsStore.GetInt("Inagme_Raise_PC", 0))
				{
					_confirm_popup_show_yn = false;
				}
			}
			else if (_minRaiseChips > _dispData.Chips)
			{
				// Example: with a minimum of 200, a typed 50 becomes 200.
				_dispData.Chips = _minRaiseChips;
			}
			else if (_maxRaiseChip < _dispData.Chips)
			{
				_dispData.Chips = _maxRaiseChip;
			}
			DisplayAmount(_dispData.Chips);
			if (use_confirm)
			{
				OnBetBtnEnable(ActiveOn: true);
			}
		}

		public void OnValueChangedBetSlider()
		{
			// Slider changes are ignored while the bet button is hidden, which is when
			// OnBetBtnEnable(false) has moved focus to the input field.
			if (!_bet_amount_btn.gameObject.activeInHierarchy)
			{
				return;
			}
			_dispData.Chips = (long)(_sliderBetting.value * _maxRaiseChip);
			// The slider's right end gives exactly the maximum, skipping float truncation and the
			// snapping below.
			if (Math.Abs(1f - _sliderBetting.value) < float.Epsilon)
			{
				_dispData.Chips = _maxRaiseChip;
			}
			else
			{
				// Snaps to a multiple of BetAmount and rounds up only when the remainder exceeds
				// half of it: BetAmount 100, value 0.4567 and max 10000 give 4567, base 4500,
				// remainder 67 > 50, so 4600.
				long num = NumericSafeOps.SafeDivide(_dispData.Chips, _dispData.BetAmount, 0L) * _dispData.BetAmount;
				if (_dispData.Chips - num > _dispData.BetAmount / 2)
				{
					_dispData.Chips = num + _dispData.BetAmount;
				}
				else
				{
					_dispData.Chips = num;
				}
				// Clamping comes after snapping because rounding can move the amount below the
				// minimum or above the maximum.
				if (_dispData.Chips < _minRaiseChips)
				{
					_dispData.Chips = _minRaiseChips;
				}
				if (_dispData.Chips > _maxRaiseChip)
				{
					_dispData.Chips = _maxRaiseChip;
				}
			}
			DisplayAmount(_dispData.Chips, effect: true);
		}

		private void OnDisable()
		{
			SetInGameRaisePCGamble(is_active: false);
		}

		public void OnBetBtnEnable(bool ActiveOn)
		{
			// Toggles between slider mode and typing mode; hiding the button fills the field with
			// the current amount as a stack label and focuses it.
			_bet_amount_btn.gameObject.SetActive(ActiveOn);
			if (!ActiveOn)
			{
				_bet_amount_inputfield.text = NumberFormatting.FormatStackLabel(_dispData.IsTour, _dispData.ClubNo, _dispData.BetAmount, _dispData.Chips, BlindMode.Auto);
				_bet_amount_inputfield.ActivateInputField();
			}
		}

		private void OnInGamePokerCustomResChanged(HSVariant2 args)
		{
			DisplayAmount(_dispData.Chips);
		}

		public void SetControl(long gcKey, bool is_tour, int club_no, long my_chips, long bb, CoButtonFlags button, PokerPackets3.P_Select_CMD selectCmd)
		{
			// Resets _dispData with bb as the bet unit used for snapping and 0 chips until the
			// branch below sets them.
			_dispData.SetValues(is_tour, club_no, bb, 0L, BlindMode.Auto);
			_flag = button;
			_gcKey = gcKey;
			_minRaiseChips = ((CoButtonFlags.CO_BTN_BET == _flag) ? selectCmd.rSelect.betChip : selectCmd.rSelect.raiseChip);
			_maxRaiseChip = selectCmd.rSelect.maxRaiseChip;
			_callMoney = selectCmd.topStakes - selectCmd.curBets;
			// An all-in raise starts at the maximum with the slider locked.
			if (CoButtonFlags.CO_BTN_ALLIN_RAISE == _flag)
			{
				_dispData.Chips = _maxRaiseChip;
				SliderValueSet(_dispData.Chips);
				_sliderBetting.interactable = false;
			}
			else
			{
				// Any other flag starts at the minimum with the slider usable.
				_sliderBetting.minValue = (float)NumericSafeOps.SafeDivide(_minRaiseChips, _maxRaiseChip, 0L);
				_dispData.Chips = _minRaiseChips;
				SliderValueSet(_dispData.Chips);
				_sliderBetting.interactable = true;
			}
			// Setup always ends in slider mode with the amount redrawn.
			OnBetBtnEnable(ActiveOn: true);
			DisplayAmount(_dispData.Chips);
		}

		public void SetBetButtonActive(bool ActiveOn)
		{
			_bet_amount_btn.gameObject.SetActive(ActiveOn);
			if (!ActiveOn)
			{
				_bet_amount_inputfield.text = NumberFormatting.FormatStackLabel(_dispData.IsTour, _dispData.ClubNo, _dispData.BetAmount, _dispData.Chips, BlindMode.Auto);
				_bet_amount_inputfield.ActivateInputField();
			}
		}

		public void CloseRaisePanel()
		{
			if (null != _inputController)
			{
				_inputController.GetActionControls().SetKeypadState(false);
			}
		}
	}
}
