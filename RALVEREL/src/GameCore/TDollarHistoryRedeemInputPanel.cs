/*
 * Panel where the user picks a T-dollar amount to redeem, showing the current balance alongside
 * the chosen amount. Enter resets the selection to zero. The keypad button opens a redeem keypad
 * seeded with the current amount and writes the result back through SetSelectAmount, which keeps
 * the stored value, its label and the confirm button in step. Confirm sends a redeem request with
 * PaymentProvider.liveDollar.
 */
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TDollarHistoryRedeemInputPanel : BaseView
    {
        [SerializeField]
        private Button _confirmButton;

        [SerializeField]
        private Button _showKeypadButton;

        [SerializeField]
        private Text _myTDollarText;

        [SerializeField]
        private Text _selectAmountText;
        /// <summary>
        /// Changed only through SetSelectAmount, so the label and the confirm button always reflect
        /// it.
        /// </summary>
        private long _selectAmount;

        public TDollarHistoryRedeemInputPanel()
        {
        }

        public long SelectAmount
        {
            get
            {
                return _selectAmount;
            }
            private set
            {
                _selectAmount = value;
            }
        }

        #region Methods

		public override void Enter()
		{
			base.Enter();
			_myTDollarText.text = NumberFormatting.FormatSignedChips(Singleton2<UserAccount>.Instance.GetTDollarBalance(), false, ScalingMode.NotScaled);
			// Resetting on every entry clears any amount left from an earlier visit and disables
			// confirm until a positive amount is chosen.
			SetSelectAmount(0L);
		}

        private void OnShowKeypadClicked()
        {
            // SetSelectAmount is the callback, so a value picked on the keypad updates the label
            // and button the same way the reset in Enter does.
            Singleton2<PopupManager3>.Instance.ShowRedeemKeypad(SelectAmount, new System.Action<long>(SetSelectAmount), true);
        }

        private void Start()
        {
            // Listeners are added in Start rather than Enter, so entering the panel repeatedly
            // does not stack handlers.
            _confirmButton.onClick.AddListener(OnConfirmClicked);
            _showKeypadButton.onClick.AddListener(OnShowKeypadClicked);
        }

        private void OnConfirmClicked()
        {
            NetworkHub.Sender.RedeemBeforeLiveTour(PaymentProvider.liveDollar);
        }

        public long GetAmountForKeypad()
        {
            return _selectAmount;
        }
        #endregion

        private void SetSelectAmount(long amount)
        {
            SelectAmount = amount;
            _selectAmountText.text = NumberFormatting.FormatSignedChips(amount, false, ScalingMode.NotScaled);
            // Zero or negative amounts leave confirm disabled. For example, 0 after Enter keeps it
            // off, while 500 chosen on the keypad turns it on.
            _confirmButton.interactable = amount > 0L;
        }

        public long GetSelectedAmount()
        {
            return _selectAmount;
        }

        public long GetAmountForKeypadAlternate()
        {
            return _selectAmount;
        }

        public long GetAmountForKeypadThird()
        {
            return _selectAmount;
        }
    }
}
