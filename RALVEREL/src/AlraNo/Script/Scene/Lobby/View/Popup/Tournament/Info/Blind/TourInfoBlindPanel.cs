/*
 * Binds the tournament blind panel's starting-chip label on top of the scroll panel base's row
 * bindings, and exposes its tab and a panel name taken from the Blind panel type.
 */
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Blind
{
    public class TourInfoBlindPanel : PanelScrollBase<TournamentBlindsView>, IUiPanel
    {
        [SerializeField]
        private UITab   _tab;
        [SerializeField]
        [Header("UI")]
        private Text    _startChipText;

        GameObject IUiPanel.gameObject => this.gameObject;

        public UITab Tab => _tab;

        protected override void BindRowFields(BindingSet<ViewBase<TournamentBlindsView>, TournamentBlindsView> set)
        {
            // The base row bindings go on the set first, and the start chips binding is added
            // after them.
            base.BindRowFields(set);

            // OneWay binding, so the label follows StartChips and edits never flow back.
            set.Bind(_startChipText).For(v => v.text).To(vm => vm.StartChips).OneWay();
        }

        public override string PanelName => TournamentPanelViewModel.PanelType.Blind.ToString();
    }
}
