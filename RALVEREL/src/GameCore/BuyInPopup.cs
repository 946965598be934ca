/*
 * Shows the buy-in or rebuy popup for one table. ShowPopup reads the request kind from _vParam and
 * finds the table by _gcKey, then picks the limits. Set fills the labels and calls SetMinMax,
 * which narrows the range by the player's seated chips and balance. The slider, its Min/Max
 * buttons and SetSliderMoneyText turn a slider position into _sendAmount, which HandleConfirm
 * sends through ConfirmAddChips. ConfirmAddChips sets _type to None, which stops a later
 * ClosePopup from sending a cancel. For a buy-in, FixedUpdate counts down to the deadline in
 * _timer and closes the popup at zero.
 */
using DG.Tweening;
using MPUIKIT;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// 바이인 / 리바이인
    /// </summary>
    public class BuyInPopup : CenterHorizonPopupMonoBehaviour
    {  
        [SerializeField] private Text _textTitle;
        [SerializeField] private Text _textGameType;                // UI 명칭 - Game Type
        public enum BUYIN_TYPE
        {
            None = -1,
            BuyIn,
            Rebuy,
        }
        [SerializeField] private MPImage _imageGameTypeLine;        // UI 명칭 - Game Type Line, MPImage
        [SerializeField] private Text _textBlind;                   // UI 명칭 - Blind
        [SerializeField] private Text _textAvailableBalance;        // UI 명칭 - Available Balance
        [SerializeField] private Text _textMinBuyIn;                // UI 명칭 - MIN Buy-In
        [SerializeField] private Text _textMaxBuyIn;                // UI 명칭 - MAX Buy-In
        [SerializeField] private Text _textAmountValue;             // UI 명칭 - Amount Value
        [SerializeField] private Text _textLeftTime;                // UI 명칭 - LEFT Time

        [SerializeField] private GameObject _slider_obj;
        [SerializeField] private Slider _sliderBuyIn;               // UI 명칭 - Slider Buy-In
        [SerializeField] private MPImage _sliderImage;              // UI 명칭 - Slider Image
        [SerializeField] private Button _min_btn;
        [SerializeField] private Button _max_btn;
        [SerializeField] private GameObject _left_time_obj;
        [SerializeField] private Button _tooltipShowButton;
        [SerializeField] private Button _tooltipHideButton;
        [SerializeField] private GameObject _tooltip_obj;
        [SerializeField] private CanvasGroup _tooltipCanvasGroup;
        Sequence _tooltipSeq;
        /// <summary>
        /// Deadline for the buy-in countdown. ShowPopup sets it as the current time plus the
        /// server's remaining seconds plus 400 ms.
        /// </summary>
        DateTime _timer = DateTime.Now;
        private BUYIN_TYPE _type;
        private int _club_no;

        /// <summary>
        /// Last whole-second value written to the countdown label. FixedUpdate compares against it,
        /// so the label text changes only once per second.
        /// </summary>
        private ushort _remainSecs;
        /// <summary>
        /// Slider range after SetMinMax has subtracted the seated chips and capped the top at the
        /// balance. SetSliderMoneyText maps slider positions 0..1 onto this range.
        /// </summary>
        private long _minimum;
        private long _maximum;
        private long _bigBlind;
        /// <summary>
        /// Amount HandleConfirm sends. It is written by SetMoney and by the two SetSlider...Amount
        /// methods.
        /// </summary>
        private long _sendAmount;
        private ClubWaitKind _seat_cmd;

        protected override void Start()
        {
            base.Start();
            // The tooltip listeners are attached here, while the Min/Max buttons and the slider
            // get their listeners in ShowPopup.
            _tooltipShowButton.onClick.AddListener(OnClickTooltipShowButton);
            _tooltipHideButton.onClick.AddListener(OnClickTooltipHideButton);
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();     
            if (_vParam == null)
            {
                Logger.LogError("BuyInPopup", "ShowPopup - _vParam is null");
                return false;
            }

            _min_btn.onClick.AddListener(OnClickMinimumButton);
            _max_btn.onClick.AddListener(OnClickMaximumButton);
            _sliderBuyIn.onValueChanged.AddListener(OnSliderValueChanged);

            // Zeroing both offsets puts the rect's edges exactly on its anchors.
            transform.GetComponent<RectTransform>().offsetMin = Vector2.zero;
            transform.GetComponent<RectTransform>().offsetMax = Vector2.zero;

            _type = (BUYIN_TYPE)_vParam.GetInt("type");
            _seat_cmd = (ClubWaitKind)_vParam.GetInt("seat_cmd");



            // Without a table for _gcKey, ShowPopup returns false with nothing filled in or
            // registered.
            HoldemTableViewModel tableData = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (tableData == null)
            {
                return false;
            }

            _club_no = tableData.ClubNo;
            _bigBlind = tableData.BB;

            // Hides the tooltip by default. In the first-buy-in branch it is shown again only when
            // the rathole chip raises the minimum.
            TooltipShow(false);

            if (_type == BUYIN_TYPE.BuyIn)      //바이인
            {
                ClubPackets2.P_Buyin_CMD buyinCmd = tableData.BuyinCmd;
                if (buyinCmd == null)
                {
                    return Logger.LogError("BuyInPopup", "P_Buyin_CMD is null");
                }
                // The kind from _vParam only selects this branch. The command then decides again,
                // so a buy-in that isn't the first is handled as Rebuy and keeps the table's own
                // limits.
                _type = buyinCmd.isFirstBuyin ? BUYIN_TYPE.BuyIn : BUYIN_TYPE.Rebuy;
                _timer = DateTime.Now;
                // The 400 ms added next moves the moment FixedUpdate sees zero and closes the
                // popup that much later.
                _timer = _timer.AddSeconds(TimeHelpers.GetRemainingSeconds(buyinCmd.timer));
                _timer = _timer.AddMilliseconds(400);

                long min = tableData.MinBuyin;
                long max = tableData.MaxBuyin;
                if (_type == BUYIN_TYPE.BuyIn)
                {
                    min = buyinCmd.min;
                    max = buyinCmd.max;

                    // When ratholingChip is above the command minimum, it becomes the minimum, and
                    // the tooltip is shown. For example, min 2000 with ratholingChip 3500 gives a
                    // minimum of 3500. The maximum is raised the same way when it is lower.
                    if (min < buyinCmd.ratholingChip)
                    {
                        min = buyinCmd.ratholingChip;
                        TooltipShow(true);
                    }

                    if (max < buyinCmd.ratholingChip)
                    {
                        max = buyinCmd.ratholingChip;
                    }
                }

                // The available balance shown and used as the cap comes from the command's
                // account. The other two branches pass 0.
                Set(_type, tableData, buyinCmd.account, GetMyChip(tableData), min, max);
                _left_time_obj.SetActive(true);

                // Only for wait_list seating is the countdown also sent to the relay. ClosePopup
                // sends the zeroed counterpart.
                if (ClubWaitKind.wait_list == buyinCmd.sead_cmd &&
                    NetworkBridge.TryGetRelay(out INetworkClient client))
                {
                    LobbyPacketIds.SetSelectTime badgedRedrawInfo = new LobbyPacketIds.SetSelectTime
                    {
                        gc_key = _gcKey,
                        type = 92,
                        total_secs = buyinCmd.timer.total_secs,
                        remain_secs = buyinCmd.timer.remain_secs,
                        sv_time_end = buyinCmd.timer.sv_time_end
                    };
                    client.Serialize(badgedRedrawInfo, false);
                }
            }
            else if (_type == BUYIN_TYPE.Rebuy) //리바이인
            {
                _left_time_obj.SetActive(false);
                Set(_type, tableData, 0, GetMyChip(tableData), tableData.MinBuyin, tableData.MaxBuyin);
            }
            else
            {
                _left_time_obj.SetActive(false);
                Set(_type, tableData, 0, GetMyChip(tableData), tableData.MinBuyin, tableData.MaxBuyin);
            }

            // Compares the table's own limits, not the adjusted _minimum and _maximum.
            if(tableData.MinBuyin == tableData.MaxBuyin)
            {
                _slider_obj.gameObject.SetActive(false);
            }

            // Starts listening for UpdateClubBalance. ClosePopup unregisters the listener.
            OnObserveSignal(true);
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);
            return true;
        }
        public override void ClosePopup(bool isLateClubDetailMenu = false)
        {
            // _type is still BuyIn or Rebuy only when ConfirmAddChips has not run, so an
            // unconfirmed popup tells the server the request was cancelled.
            if (_type == BUYIN_TYPE.BuyIn || _type == BUYIN_TYPE.Rebuy)
            {
                NetworkHub.Sender.SendBuyin(_gcKey, ChipTransactionKind.cancel, 0L);
            }

            OnObserveSignal(false);
            if (gameObject == null)
            {
                Logger.LogError("BuyInPopup", "ClosePopup - gameObject is null");
                return;
            }

            base.ClosePopup(isLateClubDetailMenu);

            // blocking 풀기
            if (NetworkBridge.TryGetRelay(out INetworkClient client))
            {
                HoldemTableViewModel tableData = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
                if (tableData != null)
                {
                    ClubPackets2.P_Buyin_CMD buyinCmd = tableData.BuyinCmd;
                    if (buyinCmd != null && ClubWaitKind.wait_list == buyinCmd.sead_cmd)
                    {
                        // Zeroed counterpart of the SetSelectTime sent in ShowPopup for wait_list
                        // seating.
                        LobbyPacketIds.SetSelectTime unblockRedrawInfo = new LobbyPacketIds.SetSelectTime
                        {
                            gc_key = _gcKey,
                            type = 0,
                            total_secs = 0,
                            remain_secs = 0,
                            sv_time_end = 0
                        };
                        client.Serialize(unblockRedrawInfo, false);
                    }
                }
            }

            // Callers pass true to skip moving focus back to the waiting table.
            if (isLateClubDetailMenu == false)
            {
                Singleton2<TableFocusController>.Instance.FocusWaitingTableById(_gcKey);
            }

            // Killing the sequence also runs OnCompletedTooltipHideAnim through onKill, which
            // resets the tooltip alpha and the hide button.
            if(_tooltipSeq != null)
            {
                _tooltipSeq.Kill();
                _tooltipSeq = null;
            }
        }
        /// <summary>
        /// 슬라이드를 통해서 바이인 교환 칩을 설정
        /// </summary>
        /// <param name="value"></param>
        public void SetSliderByBuyInAmount(long value)
        {
            // Setting the slider fires OnSliderValueChanged, which writes a rounded amount. The
            // next line then overwrites it, so the exact value passed in is what gets sent. For
            // example, 3000 with a maximum of 6000 puts the slider at 0.5.
            _sliderBuyIn.value = (float)value / _maximum;
            _sendAmount = value;
        }

        // Tooltip ------------------------------------------------------------------------------
       

        private void OnClickTooltipShowButton()
        {
            TooltipShowAnimation(true);
        }
        private void OnClickTooltipHideButton()
        {
            TooltipShowAnimation(false);
        }
        private void OnCompletedTooltipHideAnim()
        {
            // Runs from onKill, both when the sequence is killed by hand and when DOTween's
            // default auto-kill ends a finished sequence. Clearing _tooltipSeq lets the tooltip be
            // shown again.
            _tooltipSeq = null;

            _tooltipCanvasGroup.alpha = 0f;
            _tooltipHideButton.gameObject.SetActive(false);
        }
        private void TooltipShowAnimation(bool on)
        {
            if (on)
            {
                // A running sequence is left alone, so repeated clicks don't stack fades.
                if (_tooltipSeq != null)
                {
                    return;
                }

                _tooltipHideButton.gameObject.SetActive(true);
                _tooltipCanvasGroup.alpha = 0f;
                _tooltipSeq = DOTween.Sequence();
                // Fades in over 0.4 s, holds for 2.1 s, then fades out over 0.4 s: about 2.9 s in
                // total.
                _tooltipSeq.Append(_tooltipCanvasGroup.DOFade(1f, 0.4f).SetEase(Ease.OutQuad));
                _tooltipSeq.AppendInterval(2.1f);
                _tooltipSeq.Append(_tooltipCanvasGroup.DOFade(0f, 0.4f).SetEase(Ease.OutQuad));
                _tooltipSeq.onKill += OnCompletedTooltipHideAnim;
            }
            else
            {
                _tooltipSeq?.Kill();
                _tooltipSeq = null;
            }
        }

        // Tooltip ------------------------------------------------------------------------------

        public ClubWaitKind GetSeatCmdType()
        {
            return _seat_cmd;
        }
        private void SetSliderMinMax()
        {
            // Runs through Invoke from SetMinMax, so it depends on the method being named exactly
            // "SetSliderMinMax".
            float value = 0;

            // SetMinMax schedules this only when the minimum is not above the maximum, so a
            // disabled slider here means the minimum equals the maximum, and that single value is
            // preselected.
            if (_sliderBuyIn.enabled == false)
            {
                _sliderBuyIn.value = 1;
                SetMoney(_maximum);
            }
            else
            {
                _sliderBuyIn.value = value;
                // SetMoney is called directly because setting the slider to a value it already
                // holds, as after the reset in OnEnable, raises no change event.
                SetMoney(_minimum);
            }
        }
        public override PopupType2 PopupType => PopupType2.BuyIn;
        private void OnObserveSignal(bool on)
        {
           EventRouter.Register(on, SignalNames.UpdateClubBalance, Slot_OnSignal);
        }
        /// <summary>
        /// 최소 바이인 값으로 설정
        /// </summary>
        public void OnClickMinimumButton()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            // With an empty or inverted range, the button does nothing. Otherwise, moving the
            // slider to 0 makes SetSliderMoneyText pick the exact minimum.
            if (_minimum < _maximum)
            {
                _sliderBuyIn.value = 0;
            }
        }
        public void ConfirmAddChips(long amount)
        {
            // Any other _type maps to none.
            ChipTransactionKind type = ChipTransactionKind.none;
            switch (_type)
            {
                case BUYIN_TYPE.BuyIn:
                    type = ChipTransactionKind.buyin;
                    break;
                case BUYIN_TYPE.Rebuy:
                    type = ChipTransactionKind.top_up_req;
                    break;
            }

            NetworkHub.Sender.SendBuyin(_gcKey, type, amount);
            // Setting _type to None keeps ClosePopup from sending a cancel for a request that was
            // just sent.
            _type = BUYIN_TYPE.None;
        }
        private void SetGameTypeByColor(TableTypeId type)
        {
            GameProfile clubSea = ColorPalettes.Color.DARK_THEME.CLUB_GAME_LIST.ResolveProfileByDescriptor(type, true, true);
            // Unparsable profile colours fall back to the given opaque black.
            _textGameType.color = NumberFormatting.ParseHexColor(clubSea.BUYIN_TEXT, "#000000FF");
            _textGameType.text = PokerGameExtensions.GetTableTypeLabel(type, false);
            _imageGameTypeLine.OutlineColor = NumberFormatting.ParseHexColor(clubSea.BUYIN_LINE_TEXT, "#000000FF");
        }

        private void OnSliderValueChanged(float value)
        {
            OnValueChangedSlider();
        }

        /// <summary>
        /// 슬라이더의 숫자의 값이 변경시 호출되는 메서드
        /// </summary>
        public void OnValueChangedSlider()
        {
            SetSliderMoneyText();
        }

        private void SetLeftTimeText(int value)
        {
            _textLeftTime.text = value.ToString();
        }

        private void SetMoney(long value)
        {
            // This is the amount HandleConfirm sends, with the label formatted for the club.
            _sendAmount = value;
            _textAmountValue.text = NumberFormatting.FormatClubChip(_club_no, value, ScalingMode.Auto);
        }

        private void SetRequestType(BUYIN_TYPE type)
        {
            // Any other type leaves the title unchanged.
            if(type == BUYIN_TYPE.BuyIn)
            {
                _textTitle.text = Singleton2<LocalizationManager>.Instance.Translate("title_buy_in");
            }
            else if(type == BUYIN_TYPE.Rebuy)
            {
                _textTitle.text = Singleton2<LocalizationManager>.Instance.Translate("title_rebuy_popup");
            }
        }

        /// <summary>
        /// Fills the popup for one request. The min and max are server limits before SetMinMax
        /// takes off inGameUserAmount, and balance caps the maximum. With a null table, nothing
        /// changes.
        /// </summary>
        public void Set(BUYIN_TYPE type, HoldemTableViewModel tableData, long balance, long inGameUserAmount, long min, long max)
        {
            if (tableData == null)
            {
                return;
            }

            SetRequestType(type);
            SetGameTypeByColor(tableData.SiNo);
            SetBlind(tableData.SiNo, tableData.SB, tableData.BB, PokerGameExtensions.IsTournamentOrSng(tableData.SiNo), tableData.Ante);
            SetAvailableBalance(_club_no, balance);
            SetMinMax(tableData.Game, balance, tableData.BB, min, max, inGameUserAmount);
        }

        private void SetAvailableBalance(int clubNo, long value)
        {
            _textAvailableBalance.text = NumberFormatting.FormatClubChip(clubNo, value, ScalingMode.Auto);
        }

        /// <summary>
        /// 오브젝트가 활성화 됐을 때 슬라이더값을 리셋 
        /// </summary>
        private void OnEnable()
        {
            // Resets the slider and its fill to the left end each time the object is activated.
            // SetSliderMinMax then sets the starting amount.
            _sliderBuyIn.value = 0;
            _sliderImage.fillAmount = 0;
        }
     
            private void SetSliderMoneyText()
        {
            // For example, min 1000, max 5000 and slider 0.5 give 3000 before the rounding below.
            float money = (_maximum - _minimum) * _sliderBuyIn.value + _minimum;

            // 슬라이더 끝이 아니면, bb에 따라서 버림 처리함 
            if (_sliderBuyIn.value != 1 && _sliderBuyIn.value != 0)
            {
                // Between the ends, the amount is rounded down to a whole number of big blinds:
                // 1250 with a BB of 100 becomes 1200. An amount that falls below the minimum, as a
                // zero blind's 0 does, is raised to it, and the ends keep the exact limits.
                money = (long)NumericSafeOps.SafeDivide(money, _bigBlind, 0f) * _bigBlind;
                if (money < _minimum)
                {
                    money = _minimum;
                }
            }

            // 최대 바이인 금액을 넘지 않도록 설정함
            if (money > _maximum)
            {
                money = _maximum;
            }

            // The fill image follows the slider position, not the rounded amount.
            _sliderImage.fillAmount = _sliderBuyIn.value;
            SetMoney((long)money);
        }

        /// <summary>
        /// Receives the UpdateClubBalance signal registered in OnObserveSignal. Only signals with a
        /// Refresh key are acted on.
        /// </summary>
        public void Slot_OnSignal(HSVariant2 signal)
        {
            if (signal.ContainsKey("Refresh"))
            {
                _vParam.GetLong("chips");
            }
        }
        private void SetBlind(TableTypeId type, long sb, long bb, bool isForAnte, long ante)
        {
            // SixPlusHo tables show the small blind with the ante. Every other variant shows small
            // / big blind. The tournament-or-SNG flag from Set selects the formatting mode.
            if (PokerGameExtensions.GetVariant(type) == GameVariant2.SixPlusHo)
            {
                _textBlind.text = "<color=#FFFFFF>"
                + NumberFormatting.FormatChipsForMode(isForAnte, _club_no, sb)
                + " (Ante " + NumberFormatting.FormatChipsForMode(isForAnte, _club_no, ante) + ")</color>";
            }
            else
            {
                _textBlind.text = "<color=#FFFFFF>"
                   + NumberFormatting.FormatChipsForMode(isForAnte, _club_no, sb)
                   + " / "
                   + NumberFormatting.FormatChipsForMode(isForAnte, _club_no, bb) + "</color>";
            }
        }
        public void OnClickMaximumButton()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            if (_minimum < _maximum)
            {
                _sliderBuyIn.value = 1;
            }
        }
        private void SetMinMax(GameVariant2 gameType, long balance, long bb, long serverMin, long serverMax, long inGameUserAmount)
        {
            // Chips already in front of the player count toward the limits. For example, limits of
            // 2000..10000 with 1500 seated give 500..8500, and a balance of 6000 then caps this at
            // 500..6000. For any other _type, the previous range is kept.
            if (_type == BUYIN_TYPE.BuyIn || _type == BUYIN_TYPE.Rebuy)
            {
                _minimum = serverMin - inGameUserAmount;
                _maximum = serverMax - inGameUserAmount;
            }

            if (_maximum > balance)
            {
                _maximum = balance;
            }

            _textMinBuyIn.text = NumberFormatting.FormatClubChip(_club_no, _minimum, ScalingMode.Auto);
            _textMaxBuyIn.text = NumberFormatting.FormatClubChip(_club_no, _maximum, ScalingMode.Auto);
            // The slider is usable only for a real range. Equal limits disable it, and the Min/Max
            // buttons too.
            _sliderBuyIn.enabled = (_minimum < _maximum) ? true : false;

            // When the balance leaves the maximum below the minimum, no starting amount is
            // scheduled here.
            if (_minimum <= _maximum)
            {
                Invoke("SetSliderMinMax", 0.01f);
            }

            if (!_sliderBuyIn.enabled)
            {
                _min_btn.interactable = false;
                _max_btn.interactable = false;
            }
        }

        private long GetMyChip(HoldemTableViewModel tableData)
        {
            // Returns 0 when the player has no seat at this table.
            SeatInfo seat = tableData.GetMySeat();
            if (seat == null)
            {
                return 0;
            }
            return seat.UserInfo.Chip;
        }

        private void FixedUpdate()
        {
            // The countdown only runs while its label is shown, which is only in the buy-in branch
            // of ShowPopup.
            if (!_left_time_obj.activeSelf)
            {
                return;
            }
            ushort remainSecs = (ushort)GetRemainSecs();
            // Updates the label only when the whole-second value changes.
            if (_remainSecs != remainSecs)
            {
                _remainSecs = remainSecs;
                SetLeftTimeText(remainSecs);
            }

            // At zero, the popup closes through the same path as the close button.
            if (_remainSecs == 0)
            {
                OnClickClose();
            }
        }

        public int GetRemainSecs()
        {
            // Converts the deadline in _timer into whole seconds remaining.
            return TimeHelpers.WholeSecondsUntil(_timer);
        }

        /// <summary>
        /// 슬라이드를 통해서 바이인 교환 칩을 설정
        /// </summary>
        /// <param name="value"></param>
        public void SetSliderToBuyInAmount(long value)
        {
            // Same steps as SetSliderByBuyInAmount: the slider moves first, then the exact value
            // replaces the rounded amount its change handler wrote.
            _sliderBuyIn.value = (float)value / _maximum;
            _sendAmount = value;
        }
        public void TooltipShow(bool on)
        {
            // Hiding here only toggles the objects. It does not stop a fade that is already
            // running.
            _tooltipShowButton.gameObject.SetActive(on);
            _tooltip_obj.SetActive(on);

            if (on)
            {
                TooltipShowAnimation(true);
            }
        }
        public ClubWaitKind GetSeatCommandKind()
        {
            return _seat_cmd;
        }
        protected override void HandleConfirm()
        {
            // Does nothing while no amount has been picked, so the popup stays open.
            if (_sendAmount == 0)
            {
                return;
            }

            if (_type == BUYIN_TYPE.BuyIn || _type == BUYIN_TYPE.Rebuy)
            {
                ConfirmAddChips(_sendAmount);
            }

            // _type is already None here, so any ClosePopup that follows sends no cancel.
            base.HandleConfirm();
        }
    }
}
