namespace RALVEREL.SlotCasino
{
    /// <summary>
    /// Casino event offer. When the membership purchase info arrives while it is open, it hands the
    /// purchase on to the membership buy popup.
    /// </summary>
    public class SlotCasinoOfferPopup : BasePopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.SlotCasinoOffer;

        public void Purchase(bool isBraintreeOfPsp, bool isXsollaOfSbsc, bool isUnablePurchase, bool isDownReserve, bool canNoMoreUpDownForPC)
        {
            ClosePopup(false);
            Singleton2<PopupManager3>.Instance.ShowGetMemberShipBuyPopup(isBraintreeOfPsp, isXsollaOfSbsc, isUnablePurchase, isDownReserve, canNoMoreUpDownForPC);
        }
    }
}
