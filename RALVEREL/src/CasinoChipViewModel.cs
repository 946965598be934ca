/*
 * Presents one casino chip product to bound UI. Its display properties derive the quantity
 * including bonus, the bonus percentage, the popularity flag and the price text from the held
 * product, and each falls back to empty or false when no product was given. The purchase command
 * first requires club membership and offers the membership popup otherwise. Only after that check
 * does it tag the open slot casino shop popup with this product's id and send the pre-purchase
 * request.
 */
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Contexts;
using Loxodon.Framework.Services;
using UnityEngine;
using UnityEngine.Purchasing;


public class CasinoChipViewModel : FreeChipItemBase
{
    /// <summary>
    /// Product shown by this row; it may be null, which every display property checks before
    /// reading it.
    /// </summary>
    private CasinoChipProduct casinoChip;

    /// <summary>
    /// 결제요청
    /// </summary>
    private readonly SimpleCommand _purchaseCommand;
    public SimpleCommand PurchaseCommand => this._purchaseCommand;

    public CasinoChipViewModel(IServiceContainer container, int index, CasinoChipProduct chip) : base(container, index)
    {
        casinoChip = chip;
        _purchaseCommand = new SimpleCommand(OnClickPurchaseCallback, false);
    }

    #region UI바인딩 변수
    /// <summary>
    /// 보너스가 있는지
    /// </summary>
    public bool HasBonus => this.casinoChip == null ? false : this.casinoChip.bonus_per > 0;
    /// <summary>
    /// 카지노 칩 구매 수량(보너스 포함)
    /// </summary>
    public string QuantityText => this.casinoChip == null ? string.Empty : $"{this.casinoChip.quantity * (100 + this.casinoChip.bonus_per) / 100:n0}";
    /// <summary>
    /// 인기 상품인지
    /// </summary>
    public bool IsPopular => this.casinoChip == null ? false : this.casinoChip.viewtype == 1;
    /// <summary>
    /// 보너스 텍스트
    /// </summary>
    public string BonusText => this.casinoChip == null ? string.Empty : $"+{this.casinoChip.bonus_per}%";
    /// <summary>
    /// 카지노 칩 가격 설정
    /// </summary>
    public string PriceText => this.casinoChip == null ? string.Empty : NumberFormatting.FormatChipValue(this.casinoChip.price, ItemKind.club_chip, CurrencyCode.USD, ScalingMode.ScalingN2);
    #endregion
    /// <summary>
    /// 칩 구매 팝업 표시
    /// </summary>
    private void OnClickPurchaseCallback()
    {
        // 클럽 멤버십 확인
        if (MembershipStatus.GetMembershipChecked() == 0)
        {
            // With no membership the user gets a Yes/No notice. Only Yes opens the membership
            // popup, and either answer ends the purchase attempt.
            Singleton2<PopupManager3>.Instance.ShowMessageBox
            (
                DialogButtons.YesNo
                , Singleton2<LocalizationManager>.Instance.Translate("title_notice")
                , Singleton2<LocalizationManager>.Instance.Translate("msg_get_membership_casino")
                , Singleton2<LocalizationManager>.Instance.Translate("btn_get_membership")
                , ""
                , (returnCode, data) =>
                {
                    if (returnCode == YesNoUnknown.Yes)
                    {
                        Singleton2<PopupManager3>.Instance.ShowSlotCasinoMembership(null);
                    }
                }
                , null
                , SizeCategory.Small
                , PopupCode.Common
            );
            // Returning here means no product id is set and no purchase request is sent for
            // non-members.
            return;
        }

        // The shop popup is looked up so the chosen product's id can be handed to it before the
        // request goes out. If the popup is missing or of another type, the request is still sent.
        RALVEREL.BasePopupMonoBehaviour popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.SlotCasinoShop, -1);
        if (popup != null)
        {
            if (popup is RALVEREL.SlotCasino.SlotCasinoShopPopup)
            {
                (popup as RALVEREL.SlotCasino.SlotCasinoShopPopup).SetProductId(casinoChip.id);
            }
        }
        // The request carries no product argument, so the id handed to the shop popup above is the
        // only place this method records which chip was chosen.
        NetworkHub.Sender.PurchaseCasinoChipBefore();
    }
}
