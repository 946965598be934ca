/*
 * Runs the raise slider of a hold'em table's action bar. SetControl copies the chip limits, pot
 * and call amount from a select command and resets the slider to its cancel position. Each slider
 * change turns the position into a chip amount, refreshes the labels and plays animator states,
 * and releasing or confirming sends that amount. Positions below _cancelPercent mean no bet, which
 * closes the controls instead of sending. SendActionSelect sends at most once per pending command
 * because it clears the table's SelectCmd.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class RaiseControls : MonoBehaviour
	{
		/// <summary>
		/// The balance slider gets the betting value minus this: 0.95 gives 0.065, anything below
		/// 0.885 gives 0.
		/// </summary>
		private const float c_move_start = 0.885f;
		private NHPLOInputController _inputController;

		[SerializeField]
		private Animator _aniBalance;
		[SerializeField]
		private Animator _aniHandle;
		[SerializeField]
		private Animator _aniPercent;
		[SerializeField]
		private Slider _sliderBetting;
		[SerializeField]
		private Slider _sliderBalance;
		[SerializeField]
		private Text _cancel_text;
		[SerializeField]
		private Text _bet_type_text;
		[SerializeField]
		private Text _bet_amount_text;

		[SerializeField]
		private GameObject _goLabelPercent;
		[SerializeField]
		private GameObject _goLabelAllin;

		private int _animHashPressed;
		private int _animHashNormal;
		private int _animHashReverseSelected;
		private int _animHashSelected;

		private GameObject _goBg;
		private GameObject _goLine;
		private GameObject _goFillArea;
		private GameObject _goBalance;
		private GameObject _goLabel;
		private GameObject _goChip;
		private GameObject _goUpArrow;


        private int _club_no = -1;

        private long _gcKey;
        /// <summary>
        /// Last amount derived by UpdateTexts; zero means cancel.
        /// </summary>
        private long _betAmountToSend;
        private bool _isTour;

        private long _sb;
        private long _bb;

        private CoButtonFlags _flag;

        private long _userChip; // 내 칩
        private long _curBets; // 현재 내 베팅 금액
        private long _minRaiseChips;
        private long _maxRaiseChip;
        private long _curTotalPot; // 현재 총 팟
        private long _callMoney;

        /// <summary>
        /// Bottom share of the slider that maps to zero chips; GetMoneyCurrentSlider rescales the
        /// rest, 0.1 to 1, onto 0 to 1.
        /// </summary>
        private float _cancelPercent = 0.1f;

        public void HideRaiseSlider()
        {
			if(false == _goBg.activeSelf)
            {
				OnValueChangedBetSlider();

			}
			SetSliderUI(false);
        }

        public RaiseControls()
        {
        }

        private long GetMoneyCurrentSlider()
        {
            if (_cancelPercent > _sliderBetting.value)
            {
                return 0;
            }

            // Rescales past the cancel zone: value 0.55 gives (0.55 - 0.1) / 0.9 = 0.5.
            float new_percent = (_sliderBetting.value - _cancelPercent) / (1 - _cancelPercent);

            long ret = 0;
            long t_rng = _maxRaiseChip - _minRaiseChips;

            // When 1.5 times the pot exceeds the maximum raise the range is split linearly in
            // whole percent steps: t_rng 3000 at 50% gives 1500.
            if (_curTotalPot * 150 / 100 > _maxRaiseChip)
            {
                ret = (t_rng * (int)(new_percent * 100f)) / 100;
            }
            else if (1f == new_percent)
            {
                ret = t_rng;
            }
            else
            {
                // The lower two thirds scale from 0 to the pot: 0.33 with pot 1000 gives (1 - 0.33
                // / 0.66) * 100 = 50, so 500.
                if (0.66f >= new_percent)
                {
                    ret = (long)((1f - ((0.66f - new_percent) / 0.66f)) * 100) * _curTotalPot / 100;
                }
                else
                {
                    // The inner expression reduces to (new_percent - 0.66) / 0.34: 0.83 gives 50,
                    // and with pot 1000 and t_rng 3000 the result is 1000 + 50 * 2000 / 100 =
                    // 2000.
                    ret = (_curTotalPot + (long)((0.34f - ((0.34f - (new_percent - 0.66f) / 0.34f))) * 100) * (t_rng - _curTotalPot) / 100);
                }
            }

            // Every branch measures from the minimum, so it is added here.
            ret += _minRaiseChips;

            // A remainder of at least half a small blind rounds up: sb 50 and 2030 give k 2000, r
            // 30, so 2050; a smaller remainder is kept.
            if (_sb > 0 && (0 != (ret % _sb)))
            {
                long l = NumericSafeOps.SafeDivide(ret, _sb, 0L);
                long k = l * _sb;

                long r = ret - k;

                if (r >= _sb / 2.0f)
				{
					ret = k + _sb;

				}
            }
            // Clamped last, so rounding up cannot exceed the maximum raise.
            if (ret < _minRaiseChips)
            {
                ret = _minRaiseChips;

            }
            if (ret > _maxRaiseChip)
            {
                ret = _maxRaiseChip;
            }



            return ret;
        }

        private void Update()
        {
            if (Input.GetAxis("Mouse ScrollWheel") != 0)
			{
				Vector2 a = Input.mouseScrollDelta;

				float val = 0.01f;
				float wheel =a.y;
			}
		}

		/// <summary>
		/// Slider children are found by name; missing ones stay null, which the two SetSliderUI
		/// methods skip.
		/// </summary>
		private void Awake()
		{
			_animHashPressed = Animator.StringToHash("Pressed");
			_animHashNormal = Animator.StringToHash("Normal");
			_animHashReverseSelected = Animator.StringToHash("ReverseSelecteded");
			_animHashSelected = Animator.StringToHash("Selected");

			Transform trans = null;
			if (null != (trans = gameObject.transform.Find("BalanceSlider")))
			{
				_goBalance = trans.gameObject;
			}
			if (null != (trans = gameObject.transform.Find("BettingSlider")))
			{
				Transform node = null;
				if (null != (node = trans.Find("UpArrow")))
				{
					_goUpArrow = node.gameObject;
				}
				if (null != (node = trans.Find("BG")))
				{
					_goBg = node.gameObject;
				}
				if (null != (node = trans.Find("Fill Area")))
				{
					_goFillArea = node.gameObject;
				}
				if (null != (node = trans.Find("Line")))
				{
					_goLine = node.gameObject;
				}
				if (null != (node = trans.Find("Handle Slide Area")))
				{
					if (null != (node = node.Find("handle")))
					{
						Transform child = null;
						if (null != (child = node.Find("Label")))
						{
							_goLabel = child.gameObject;
						}
						if (null != (child = node.Find("Chip")))
						{
							_goChip = child.gameObject;
						}
					}
				}
			}
		}

        /// <summary>
        /// Needs the table found by _gcKey to hold a pending SelectCmd; clearing it after sending
        /// makes a repeat call return early. The input controller is then reset to no seat action.
        /// </summary>
        public void SendActionSelect(ActionButtonMode am_act, CoButtonFlags action, long addMoney = 0)
        {
            HoldemTableViewModel eventData = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (null == eventData || null == eventData.SelectCmd)
            {
                return;
            }

            if (null != eventData.SelectCmd)
            {
                NetworkHub.Sender.SendSelect(_gcKey, (uint)eventData.CmdState, am_act, (uint)action, addMoney, eventData.GetUsedTimebankSecs());
                eventData.SelectCmd = null;

                if (true == UnityExtensions.IsValid(_inputController))
                {
                    _inputController.SetControls(SeatAction.None, true);
                }
            }
        }

        private void UpdateBlindUi(long mnPlayerChip)
		{
			if (null == _goLabelPercent)
			{
				return;
			}

			// The argument is the bet amount: all-in when it minus chips already bet equals the
			// player's chips.
			bool isAllin = _userChip == mnPlayerChip - _curBets;
			_goLabelPercent.SetActive(!isAllin);
			_goLabelAllin.SetActive(isAllin);

			if (isAllin)
			{
				return;
			}

            // Raise beyond the call as a share of a pot that already counts the call: amount 600,
            // curBets 100, call 100, pot 800 give 400 * 100 / 800 = 50%.
            long tempMoney = mnPlayerChip - _curBets - _callMoney;

            string pct = "0%";
			if (0 < mnPlayerChip && 0 < _curTotalPot)
			{
                pct = string.Format("{0}%", NumericSafeOps.SafeDivide((tempMoney * 100), _curTotalPot, 0L));
            }

			_goLabelPercent.GetComponent<Text>().text = pct;
		}

		public void OnClickCloseArea()
        {
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
			if(true == UnityExtensions.IsValid(_inputController))
			{
				_inputController.GetActionControls().ShowRaiseController(false);
			}
		}

		public void OnClickSliderPressed()
		{
			if (null != _inputController)
			{
				_inputController.GetActionControls().ShowRaiseController(false);
			}
			OnClickSliderDragBegin();

			if (null != _aniHandle)
			{
				_aniHandle.Play("p9");
			}
			if (null != _aniPercent)
			{
				_aniPercent.Play("vm");
			}
		}

		private void RegisterSignals(bool enabled)
		{
			EventRouter.Register(enabled, SignalNames.DisplayChipBB, OnSignalDisplayChipBB);
		}

		public void SetControl(long gcKey, bool isTour, int clubNo, long sb, long bb, CoButtonFlags flag, PokerPackets3.P_Select_CMD selectCmd)
		{
			_flag = flag;
			_gcKey = gcKey;
			_club_no = clubNo;
			_userChip = selectCmd.userChip;
			// A bet takes the select command's bet minimum, any other flag its raise minimum.
			_minRaiseChips = CoButtonFlags.CO_BTN_BET == flag ? selectCmd.rSelect.betChip : selectCmd.rSelect.raiseChip;
			_maxRaiseChip = selectCmd.rSelect.maxRaiseChip;
			// The pot below counts this call as already paid.
			_callMoney = selectCmd.topStakes - selectCmd.curBets;
			_curBets = selectCmd.curBets;
			_isTour = isTour;
			_sb = sb;
			_bb = bb;
			_curTotalPot = selectCmd.curTotalPot + _callMoney;
			// The first set resets the slider quietly. The change handler is then called
			// directly, which makes the texts show the cancel state.
			_sliderBetting.SetValueWithoutNotify(_cancelPercent);
			SetSliderUI(false);
			_sliderBetting.value = _cancelPercent;
			OnValueChangedBetSlider();
		}

		public void OnClickSliderDragBegin()
		{
			if(false == _goBg.activeSelf)
			{
				OnValueChangedBetSlider();

			}
			SetSliderUI(true);
		}

		public void OnClickSliderClick()
		{
			if (null != _inputController)
			{
				_inputController.GetActionControls().ShowRaiseController(true);
			}
			OnClickSliderDragBegin();

			if (null != _aniHandle)
			{
				_aniHandle.Play("Pressed");
			}
			if (null != _aniPercent)
			{
				_aniPercent.Play("Selected");
			}
		}

		public void OnClickSliderDragEnd()
		{
			SetSliderUI(false);
			// A positive amount is sent as a slider action; zero, from the cancel zone, closes the
			// controls.
			if (0 < _betAmountToSend)
			{
				SendActionSelect(ActionButtonMode.Slider, _flag, _betAmountToSend);
				return;
			}

			OnClickCloseArea();
		}

		private void OnEnable()
		{
			RegisterSignals(true);
		}

		private void OnDisable()
		{
			RegisterSignals(false);
		}

		public void OnClickConfirmBet()
		{
			SetConfirmSliderUI(false);
			// Only amounts above 1 are sent, and in AllIn mode.
			if (1 < _betAmountToSend)
			{
				SendActionSelect(ActionButtonMode.AllIn, _flag, _betAmountToSend);
				return;
			}

			OnClickCloseArea();
		}

		private void SetSliderUI(bool enabled)
		{
			if (null != _goBg)
			{
				_goBg.SetActive(enabled);
			}
			if (null != _goBalance)
			{
				_goBalance.SetActive(enabled);
			}
			if (null != _goFillArea)
			{
				_goFillArea.SetActive(enabled);
			}
			if (null != _goLine)
			{
				_goLine.SetActive(enabled);
			}
			if (null != _goLabel)
			{
				_goLabel.SetActive(enabled);
			}
			if (null != _goChip)
			{
				_goChip.SetActive(enabled);
			}
			// The up arrow shows only while the rest is hidden.
			if (null != _goUpArrow)
			{
				_goUpArrow.SetActive(!enabled);
			}
		}

		private void SetConfirmSliderUI(bool enabled)
		{
			bool ba = true;
			if (null != _goBg)
			{
				_goBg.SetActive(enabled);
			}
			if (null != _goBalance)
			{
				_goBalance.SetActive(enabled);
			}
			if (null != _goFillArea)
			{
				_goFillArea.SetActive(enabled);
			}
			if (null != _goLine)
			{
				_goLine.SetActive(enabled);
			}
			if (null != _goLabel)
			{
				_goLabel.SetActive(enabled);
			}
			if (null != _goChip)
			{
				_goChip.SetActive(enabled);
			}
			// Unlike SetSliderUI the arrow follows enabled, so false hides every part.
			if (null != _goUpArrow)
			{
				_goUpArrow.SetActive(enabled == ba);
			}
		}

		private void UpdateTexts()
		{
			// Computed first so the labels, the percent or all-in label and any later send share
			// one amount.
			_betAmountToSend = GetMoneyCurrentSlider();

			bool bCancel = _betAmountToSend != 0 ? false : true;
			if (UnityExtensions.IsValid(_cancel_text))
			{
				_cancel_text.gameObject.SetActive(bCancel);
			}

			if (UnityExtensions.IsValid(_bet_type_text))
			{
				_bet_type_text.gameObject.SetActive(!bCancel);
			}
			if (UnityExtensions.IsValid(_bet_amount_text))
			{
				_bet_amount_text.gameObject.SetActive(!bCancel);
			}
			if (!bCancel)
			{
				if (UnityExtensions.IsValid(_bet_type_text))
				{
					// Bet or raise-to, matching the minimum chosen in SetControl.
					_bet_type_text.text = CoButtonFlags.CO_BTN_BET == _flag ? Singleton2<LocalizationManager>.Instance.Translate("btn_action_bet") : Singleton2<LocalizationManager>.Instance.Translate("label_raise_to");
				}
				if (UnityExtensions.IsValid(_bet_amount_text))
				{
                    _bet_amount_text.text = NumberFormatting.FormatStackLabel(_isTour, _club_no, _bb, _betAmountToSend, _bet_amount_text, true, BlindMode.Auto);
				}
			}

			UpdateBlindUi(_betAmountToSend);
		}

		public void OnValueChangedBetSlider()
		{
			UpdateTexts();

			// Handle and balance take opposite states at the very top of the slider, and the
			// percent animator reverses inside the cancel zone; each plays only while active in
			// the hierarchy.
			if(UnityExtensions.IsValid(_aniBalance)&& _aniBalance.gameObject.activeInHierarchy)
				_aniBalance.Play(Mathf.Abs(1.0f - _sliderBetting.value) < float.Epsilon ? _animHashPressed : _animHashNormal);
			
			if (UnityExtensions.IsValid(_aniHandle) && _aniHandle.gameObject.activeInHierarchy)
				_aniHandle.Play(Mathf.Abs(1.0f - _sliderBetting.value) < float.Epsilon ? _animHashNormal : _animHashPressed);
			
			if (UnityExtensions.IsValid(_aniPercent) && _aniPercent.gameObject.activeInHierarchy)
				_aniPercent.Play(_cancelPercent > _sliderBetting.value ? _animHashReverseSelected : _animHashSelected);

			if(null != _sliderBalance)
			{
				float imsi_value = 0;
				if (_sliderBetting.value >= c_move_start)
				{
					imsi_value = _sliderBetting.value - c_move_start;
				}
				_sliderBalance.value = imsi_value;

			}
		}

		/// <summary>
		/// SetInputController, AssignInputController and BindInputController each just store the
		/// controller.
		/// </summary>
		public void SetInputController(NHPLOInputController control)
		{
			_inputController = control;
		}

		public void AssignInputController(NHPLOInputController control)
		{
			_inputController = control;
		}

		/// <summary>
		/// Recomputes the amount so the amount text is reformatted when the display signal fires.
		/// </summary>
		private void OnSignalDisplayChipBB(HSVariant2 args)
		{
			UpdateTexts();
		}

        public void BindInputController(NHPLOInputController control)
        {
            _inputController = control;
        }
    }
};
