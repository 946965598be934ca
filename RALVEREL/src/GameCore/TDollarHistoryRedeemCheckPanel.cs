/*
 * Panel that shows a chosen amount and sends a redeem request for it. SetAmount stores the amount
 * and displays it signed and unscaled. The button listener, added in Start, sends whatever amount
 * was set last, or zero if none was.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TDollarHistoryRedeemCheckPanel : BaseView
    {
        [SerializeField] private Button _redeemButton;
        [SerializeField] private GGTextWithIcn _selectAmountText;
        private long _selectAmount;

        public void SetAmount(long amount)
        {
            _selectAmount = amount;
            _selectAmountText.SetText(NumberFormatting.FormatSignedChips(amount, false, ScalingMode.NotScaled), 640f, 165f, 0);
        }

        private void Start()
        {
            _redeemButton.onClick.AddListener(OnClickRedeem);
        }

        private void OnClickRedeem()
        {
            NetworkHub.Sender.RedeemProfileTDollar(_selectAmount);
        }
    }
}
