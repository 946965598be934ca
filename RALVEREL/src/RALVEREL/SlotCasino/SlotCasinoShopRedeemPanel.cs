/*
 * Shop panel for the Redeem kind: its name is the text of that enum value, and its row binding
 * adds nothing to the base class.
 */
using Loxodon.Framework.Binding.Builder;

namespace RALVEREL.SlotCasino
{
    public class SlotCasinoShopRedeemPanel : PanelBase<ShopPanelModel>
    {
        public override string PanelName => ShopPanelModel.ShopPanelKind.Redeem.ToString();

        protected override void BindRowFields(BindingSet<ViewBase<ShopPanelModel>, ShopPanelModel> bindingSet)
        {
            base.BindRowFields(bindingSet);
        }
    }
}
