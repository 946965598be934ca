/*
 * A scrolling stats panel whose rows bind their model's ResizeRequest interaction to
 * OnResizeRequest. When a row asks to resize, the scroll view refreshes the item at index 0 if it
 * is visible. The panel also exposes its serialized tab and takes its name from the Stats enum
 * value.
 */
using System.Linq.Expressions;
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Interactivity;
using UI;
using UnityEngine;

namespace RALVEREL
{
    public class SmartHUDMyBoxStat : PanelScrollBase<PlayerProfilePanel2.StatsPanel>, IUiPanel
    {
        [SerializeField] private UITab _tab = null;
        
        protected override void BindRowFields(BindingSet<ViewBase<PlayerProfilePanel2.StatsPanel>, PlayerProfilePanel2.StatsPanel> bindingSet)
        {
            base.BindRowFields(bindingSet);

			bindingSet.Bind(this)
			.For(v => v.OnResizeRequest)
			.To(vm => vm.ResizeRequest);
        }

        private void OnResizeRequest(object sender, InteractionEventArgs args)
        {
            // Only index 0 is refreshed, whichever row raised the request.
            _scroll.ForceUpdateViewsHolderIfVisible(0);
        }
        
        public UITab Tab
        {
            get { return _tab; }
        }

        public override string PanelName => PlayerProfilePanel2.PanelName2.Stats.ToString();
        GameObject IUiPanel.gameObject => gameObject;
    }
}
