/*
 * Shop popup for casino chips that reacts to three server responses after the base class has seen
 * each one. A purchase-precheck response either prompts the player to get a membership or starts a
 * purchase for the stored product id. A free-claim response shows the result or an error, and a
 * free-info response feeds the chips view model. The product id must be set through one of the
 * setters, which all write the same field, before a precheck response arrives. The view model must
 * be set through onChangeViewModel before a free-info or free-claim response, since those handlers
 * read it.
 */
using Loxodon.Framework.Binding.Builder;

namespace RALVEREL.SlotCasino
{
    public class SlotCasinoShopPopup : FullPopup<CasinoChipsView>
    {
        private CasinoChipsView model;

        private string casinoChipsProductId;
        public override void ResDataInfo(tortenia.pk_encoder data)
        {
            base.ResDataInfo(data);

            // Each as-cast yields null for any other packet type, so at most one handler runs, and
            // packets of other types are left to the base call above.
            var res_data = (data as PurchasePackets.P_Purchase_CasinoChip_Before_RES);
            if (res_data != null)
            {
                ResDataInfo(res_data);
                return;
            }

            var res_data2 = (data as PurchasePackets.P_CasinoChip_Free_Set_RES);
            if (res_data2 != null)
            {
                ResDataInfo(res_data2);
                return;
            }

            var res_data3 = (data as PurchasePackets.P_CasinoChip_Free_Info_RES);
            if (res_data3 != null)
            {
                ResDataInfo(res_data3);
                return;
            }
        }

        protected override void OnCreateBindings(BindingSet<PopupBase<CasinoChipsView>, CasinoChipsView> bindingSet)
        {
            base.OnCreateBindings(bindingSet);
        }

        public override bool ShowPopup()
        {
            // The top spacing is adjusted only when an AutoTopSpace component sits on the same
            // object; otherwise the popup shows without it.
            if (TryGetComponent(out AutoTopSpace rectTr))
            {
                rectTr.TrySpacing(VisibilityMode.InGameOnly);
            }

            return base.ShowPopup();
        }

        public void SetProductId(string productId)
        {
            this.casinoChipsProductId = productId;
        }

        protected override void onChangeViewModel(CasinoChipsView viewModel)
        {
            this.model = viewModel;
            base.onChangeViewModel(viewModel);
            // The first tab's panel is bound to the nested chips view model, which the free-info
            // handler later updates through the stored model.
            _tabPanels[0].BindingPanel.SetViewModel(viewModel.CasinoChipsVM);
        }

        /// <summary>
        /// 카지노 칩 정보 진입
        /// </summary>
        private void ResDataInfo(PurchasePackets.P_CasinoChip_Free_Info_RES resData)
        {
            model.CasinoChipsVM.ApplyChargeInfo(resData);
        }

        /// <summary>
        /// 멤버쉽이 아닐 경우
        /// </summary>
        private void ResDataInfo(PurchasePackets.P_Purchase_CasinoChip_Before_RES resData)
        {
            // 멤버쉽이 없으므로 멤버쉽 팝업 띄움
            if (resData.is_membership == false)
            {
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_notice"),
                    Singleton2<LocalizationManager>.Instance.Translate("msg_get_membership_casino"), Singleton2<LocalizationManager>.Instance.Translate("btn_get_membership"), "",
                    (result, data) =>
                    {
                        // Only result 0 opens the membership popup; any other result does nothing
                        // further.
                        if (result == 0)
                        {
                            Singleton2<PopupManager3>.Instance.ShowSlotCasinoMembership(null);
                        }
                    }, null, SizeCategory.Small, PopupCode.Common
                );
                return;
            }

            // When the player has a membership but any other error code comes back, nothing is
            // shown.
            if (resData.err_cd == ErrorCode2.no_error)
            {
                // Windows builds open a shop popup chosen by the payment-provider flag instead of
                // calling PurchaseManager; other platforms buy directly.
                if (AppEnvironment.IsWindowsPlatform())
                {
                    if (resData.is_braintree_of_psp is true)
                    {
                        Singleton2<PopupManager3>.Instance.OpenBraintreeShopAltPopup(casinoChipsProductId);
                    }
                    else
                    {
                        Singleton2<PopupManager3>.Instance.OpenPurchaseProgressSecondaryPopup(casinoChipsProductId);
                    }

                    return;
                }

                Singleton2<PurchaseManager>.Instance.BuyCasinoChips(casinoChipsProductId);
            }
        }

        /// <summary>
        /// 프리칩 획득 처리 신청
        /// </summary>
        private void ResDataInfo(PurchasePackets.P_CasinoChip_Free_Set_RES resData)
        {
            if (resData.err_cd == ErrorCode2.no_error)
            {
                var showResultModel = new CasinoChipPurchaseData(ContextHelper.GetServiceContainer(), resData);

                Singleton2<PopupManager3>.Instance.ShowSlotCasinoCompletedPopup(showResultModel);

                // After a successful claim, the free-chip info is requested again.
                NetworkHub.Sender.GetCasinoChipFreeInfo();
            }
            else if (resData.err_cd == ErrorCode2.no_error_value_1)
            {
                Singleton2<PopupManager3>.Instance.ShowSlotCasinoMembership("msg_get_memebership");
            }
            else if (resData.err_cd == ErrorCode2.err_casino_chip_free_limit)
            {
                // The translated text is a format string filled with the free-charge maximum from
                // the current view model.
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(string.Format(Singleton2<LocalizationManager>.Instance.Translate("-210001"), model.CasinoChipsVM.MaximumCasinoChipsForFreeCharge), MessageBoxKind.Warning, -1);
            }
        }

        public void SetChipProductId(string productId)
        {
            casinoChipsProductId = productId;
        }

        public override PopupType2 PopupType => PopupType2.SlotCasinoShop;

        public void SetShopProductId(string productId)
        {
            casinoChipsProductId = productId;
        }

        public void SetPendingProductId(string productId)
        {
            casinoChipsProductId = productId;
        }

        public void SetPurchaseProductId(string productId)
        {
            casinoChipsProductId = productId;
        }
    }
}
