/*
 * Shows a numeric keypad in place of a bet button and sends the entered amount as a bet or raise
 * for one table. SetData stores the table key, club, chip kind, action flag, big blind and bet
 * limits, and must run before ShowKeyPad, which hands those limits and two callbacks to the
 * keypad. Each keypad value change refreshes the viewer text, and while enabled the component also
 * redraws it when the chip display mode signal fires. Confirming looks up the table by its key and
 * sends the select command once per pending command.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class KeyPadController : MonoBehaviour
    {
        [SerializeField] private GameObject _goOriginBtn;
        [SerializeField] private UIKeyPad   _keypad;
        [SerializeField] private Text       _key_pad_viewer;
        [SerializeField] private Text       _keypad_enter_text;
	

        private long               _gcKey;
        /// <summary>
        /// Stays -1 until SetData supplies a club; it is used to look up the currency symbol.
        /// </summary>
        private int                _club_no               = -1;
        private NHPLOInputController _inputController;
	
        private bool       _is_tour;
        private CoButtonFlags _flag;

        private long        _bb;
        private long        _minMoney;
        private long        _maxMoney;
        /// <summary>
        /// The keypad text as last reported by the input callback; it is shown in the viewer but
        /// not parsed here.
        /// </summary>
        private string      _currentValue;


        private void OnEnable()
        {
            RegisterDisplayTypeListener(true);
        }

        private void OnDisable()
        {
            RegisterDisplayTypeListener(false);
        }

        private void RegisterDisplayTypeListener(bool isActive)
        {
            // Registering in OnEnable and unregistering in OnDisable ties the display-mode
            // listener to the object's active state.
            EventRouter.Register(isActive, SignalNames.DisplayChipBB, OnChangeDisplayType);
        }

        private void OnChangeDisplayType(HSVariant2 e)
        {
            UpdateKeypad();
        }

        private void UpdateKeypad()
        {
            // In big-blind mode the value is shown as a BB label. Otherwise it follows a chip
            // subtitle built from the tour or club chip kind and the club's currency symbol.
            if (Singleton2<OptionsManager>.Instance.Setting.IsChipsInBb())
            {
                _key_pad_viewer.text = NumberFormatting.FormatBigBlindLabel(_currentValue, _key_pad_viewer).Trim();
                return;
            }

            _key_pad_viewer.text = string.Format("{0}{1}", NumberFormatting.GetChipSubtitle(_is_tour ? ItemKind.tour_chip : ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no)), _currentValue);
        }

        public void ShowKeyPad(bool isActive)
        {
            // The origin button and the keypad are always shown one at a time.
            _goOriginBtn.gameObject.SetActive(!isActive);
            _keypad.gameObject.SetActive(isActive);

            // The slider minimum is the same as the bet minimum.
            long sliderMin = _minMoney;

            _keypad.SetData(
                true,
                _is_tour ? ItemKind.tour_chip : ItemKind.club_chip,
                Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no),
                sliderMin,
                _minMoney,
                _maxMoney,
                OnChangeInputValue,
                OnClickBet,
                null,
                true);
        }

        public void SetData(long gcKey, int clubNo, bool isTour, CoButtonFlags flag, long bb, long minBet, long maxBet,
            NHPLOInputController inputController)
        {
            _gcKey         = gcKey;
            _club_no       = clubNo;
            _is_tour       = isTour;
            _flag          = flag;
            _bb            = bb;
            _minMoney      = minBet;
            _maxMoney      = maxBet;

            // The confirm label reads as bet only for the bet flag; any other flag shows raise-to.
            _keypad_enter_text.text = CoButtonFlags.CO_BTN_BET == flag ? Singleton2<LocalizationManager>.Instance.Translate("btn_action_bet") : Singleton2<LocalizationManager>.Instance.Translate("label_raise_to");
            _inputController        = inputController;
        }
	
        private void OnChangeInputValue(string value)
        {
            _currentValue = value;

            UpdateKeypad();
        }

        private void OnClickBet(long money)
        {
            // If no table matches the stored key, the click is ignored.
            HoldemTableViewModel player = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);

            if (player == null)
                return;

            // A non-null SelectCmd marks a pending command. Clearing it after sending means
            // repeated clicks send nothing until it is set again.
            if (player.SelectCmd != null)
            {
                if (Singleton2<OptionsManager>.Instance.Setting.IsChipsInBb())
                {
                    // In BB mode the keypad value is scaled, so it is divided by the USD club-chip
                    // scale and multiplied by the big blind; e.g. bb 200, value 2.5 BB scaled by
                    // 100 as 250 gives 500 chips. Multiplying before dividing keeps whole chips
                    // exact (bb 50 and 2.1 BB give 105); only a part of a chip is dropped.
                    money = _bb * money / NumberFormatting.GetChipScale(ItemKind.club_chip, CurrencyCode.USD);
                }

                NetworkHub.Sender.SendSelect(_gcKey,
                    (uint)player.CmdState,
                    ActionButtonMode.Normal,
                    (uint)_flag,
                    money,
                    player.GetUsedTimebankSecs());
                player.SelectCmd = null;

                // The input controller is reset to no seat action only when it is valid.
                if (UnityExtensions.IsValid(_inputController))
                    _inputController.SetControls(SeatAction.None, true);
            }
        }
    }
}
