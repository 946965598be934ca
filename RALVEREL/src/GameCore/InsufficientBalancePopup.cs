/*
 * Shows the insufficient-balance popup with the available balance and minimum buy-in, taken from
 * the popup parameters for a waitlist or else from the table found by its gc key. ShowPopup sets
 * _club_no, which HandleConfirm and the button label then read to pick a chip popup or a counter
 * trade by club permission. The warning tooltip appears only when the rathole amount raises the
 * minimum buy-in.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// 잔액 (빙)
    /// </summary>
    public class InsufficientBalancePopup : CenterHorizonPopupMonoBehaviour
    {
        [SerializeField] private Button _showTooltipButton;

        [SerializeField] private Text _textAvailableBalance;
        [SerializeField] private Text _textMinBuyIn;
        [SerializeField] private Text _button_text;

        [SerializeField] private GameObject _tooltip_obj;
        [SerializeField] private GameObject _tooltip_msg_obj;

        public override PopupType2 PopupType
        {
            get { return PopupType2.InGameInsufficientBalance; }
        }

        /// <summary>
        /// Club number for the current showing; if no table is found, it keeps the value from an
        /// earlier showing.
        /// </summary>
        private int _club_no;

        protected override void HandleConfirm()
        {
            base.HandleConfirm();

            // Players go to the chip popup; everyone else goes to a counter trade for the same
            // club.
            if (ClubPermissions.IsPlayer(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_club_no)))
            {
                Singleton2<PopupManager3>.Instance.ShowChipLayerPopup(_club_no, true);
                return;
            }

            Singleton2<PopupManager3>.Instance.ShowCounterTrade(_club_no);
        }

        protected override void Start()
        {
            base.Start();

            _showTooltipButton.onClick.AddListener(onShowTooltipButton);
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            // Zeroing both offsets makes the rect's edges sit exactly on its anchors.
            transform.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);
            transform.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);

            showWarningTooltip(false);

            // When the table is missing or has no buy-in command, both balance texts keep whatever
            // they showed before.
            if (_vParam.IsTrue("is_waitlist"))
            {
                _club_no = BundleExtensions.GetClubNo(_vParam, 0);

                _textAvailableBalance.text = NumberFormatting.FormatClubChip(_club_no, _vParam.GetLong("balance"), ScalingMode.Auto);
                _textMinBuyIn.text = NumberFormatting.FormatClubChip(_club_no, _vParam.GetLong("min_buyin"), ScalingMode.Auto);
            }
            else
            {
                var x = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
                if (x != null)
                {
                    _club_no = x.ClubNo;
                    ClubPackets2.P_Buyin_CMD cmd = x.BuyinCmd;
                    if (cmd != null)
                    {
                        _textAvailableBalance.text = NumberFormatting.FormatClubChip(_club_no, cmd.account, ScalingMode.Auto);
                        long minBuyin = x.MinBuyin;
                        // The shown minimum is the larger of the two; for example, a minimum of
                        // 1000 and a rathole amount of 1500 shows 1500 and turns the warning on.
                        if (minBuyin < cmd.ratholingChip)
                        {
                            minBuyin = cmd.ratholingChip;    // 이런 경우는 없어야함.
                            showWarningTooltip(true);
                        }
                        _textMinBuyIn.text = NumberFormatting.FormatClubChip(_club_no, minBuyin, ScalingMode.Auto);
                    }
                }
            }

            // Non-players see the btn_counter label and players see btn_chip_application, which
            // matches the routes HandleConfirm takes.
            _button_text.text = (isChipApplicationButtonStatus()) ?
                                Singleton2<LocalizationManager>.Instance.Translate("btn_counter")
                              : Singleton2<LocalizationManager>.Instance.Translate("btn_chip_application");

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1);
            return true;
        }

        private void showWarningTooltip(bool p_auto_hide)
        {
            _tooltip_obj.SetActive(p_auto_hide);

            // 활성화되어 있다면 자동으로 숨김
            if (p_auto_hide)
            {
                showToolTipMsg(true);
            }
        }

        private void onShowTooltipButton()
        {
            // Hiding an already shown message first means every press activates it again with its
            // alpha reset to zero.
            if (_tooltip_msg_obj.activeSelf)
            {
                showToolTipMsg(false);
            }

            showToolTipMsg(true);
        }

        private bool isChipApplicationButtonStatus()
        {
            return !ClubPermissions.IsPlayer(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_club_no));
        }

        /// <summary>
        /// UI에 툴팁이 있는 부분이 그려질때 활성화되어 있어야해서 어쩔수 없이 이렇게 처리해야한다 하아...
        /// </summary>
        /// <param name="p_active"></param>
        private void showToolTipMsg(bool p_active)
        {
            _tooltip_msg_obj.SetActive(p_active);

            if (p_active)
            {
                // Alpha starts at zero on each activation, so the message is invisible until
                // something raises it.
                _tooltip_msg_obj.GetComponent<CanvasGroup>()
                    .alpha = 0f;
            }
        }

        /// <summary>
        /// Public entry point that hides the message again.
        /// </summary>
        public void OnTooltipAniEnd()
        {
            showToolTipMsg(false);
        }
    }
}
