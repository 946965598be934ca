/*
 * Shows the outcome of a TDollar redeem. ResDataInfo copies the email from a
 * P_ME_TDollar_Redeem_RES packet into a text field, and the amount methods write a formatted
 * amount into an icon text. Each amount method formats with FormatSignedChips without scaling and
 * passes fixed numbers and a final flag to SetText; they differ only in those arguments and the
 * second formatting flag. The confirm button, wired in Start, closes the redeem popup.
 */
using Newtonsoft.Json;
using tortenia;
using static ProfileMessages;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TDollarHistoryRedeemCompletePanel : BaseView
    {
        [SerializeField] private Button _confirmButton;
        [SerializeField] private GGTextWithIcn _selectAmountText;
        [SerializeField] private Text _emailText;

        public override void ResDataInfo(pk_encoder pk)
        {
            base.ResDataInfo(pk);
            
            // Any other packet type returns after the base handling and leaves the email text
            // unchanged.
            var castingPk = pk as P_ME_TDollar_Redeem_RES;
            if (castingPk == null)
                return;
            
            _emailText.text = castingPk.email;
        }

        public void ShowAgreeAmount(long amount)
        {
            _selectAmountText.SetText(NumberFormatting.FormatSignedChips(amount, false, ScalingMode.NotScaled), 1663f, 1198f, 1409f, null, true);
        }

        public void ShowCompactAmount(long amount)
        {
            _selectAmountText.SetText(NumberFormatting.FormatSignedChips(amount, true, ScalingMode.NotScaled), 140f, 1085f, 590f, null, false);
        }

        public void SetAmountPlain(long amount)
        {
            _selectAmountText.SetText(NumberFormatting.FormatSignedChips(amount, true, ScalingMode.NotScaled), 170f, 1815f, 926f, null, false);
        }

        private void Start()
        {
            // The listener is added in Start, which Unity calls once per component, so it is
            // registered once per panel instance.
            _confirmButton.onClick.AddListener(CloseTDollarHistoryRedeemCompletePanelRealTime);
        }
        private void CloseTDollarHistoryRedeemCompletePanelRealTime()
        {
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.TDollarHistoryRedeemPopup, false);
        }

        public void SetAmount(long amount)
        {
            _selectAmountText.SetText(NumberFormatting.FormatSignedChips(amount, false, ScalingMode.NotScaled), 640f, 165f, 0f, null, true);
        }

        public void ShowIconAmount(long amount)
        {
            _selectAmountText.SetText(NumberFormatting.FormatSignedChips(amount, false, ScalingMode.NotScaled), 54f, 496f, 786f, null, true);
        }
    }
 }
