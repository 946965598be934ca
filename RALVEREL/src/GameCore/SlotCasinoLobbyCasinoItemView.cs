/*
 * Extends a lobby game item view with a label showing the item's minimum and maximum bet. Both
 * values are bound one-way from the view model, and each change rewrites the label.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using Loxodon.Framework.Binding.Builder;

namespace RALVEREL
{
    public class SlotCasinoLobbyCasinoItemView : SlotCasinoLobbyGameItemView
    {
        [SerializeField] private Text _minMaxBet;

        private long _betMin;
        private long _betMax;

        protected override void BindRowFields(BindingSet<ViewBase<SlotCasinoLobbyGameItem>, SlotCasinoLobbyGameItem> bindingSet)
        {
            // Keeps the base bindings, then adds BetMin and BetMax flowing from the view model to
            // this view.
            base.BindRowFields(bindingSet);
            bindingSet.Bind(this).For(v => v.BetMin).To(vm => vm.BetMin).OneWay();
            bindingSet.Bind(this).For(v => v.BetMax).To(vm => vm.BetMax).OneWay();
        }

        public long BetMin
        {
            get { return _betMin; }
            set
            {
                _betMin = value;
                UpdateMinMax();
            }
        }

        public long BetMax
        {
            get { return _betMax; }
            set
            {
                _betMax = value;
                UpdateMinMax();
            }
        }

        void UpdateMinMax()
        {
            // Uses invariant grouping regardless of device culture, so 1000 and 50000 show as
            // "1,000~50,000". Whichever value has not yet been set shows as 0.
            _minMaxBet.text = _betMin.ToString("N0", CultureInfo.InvariantCulture) + "~" + _betMax.ToString("N0", CultureInfo.InvariantCulture);
        }
    }
}
