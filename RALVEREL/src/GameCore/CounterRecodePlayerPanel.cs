/*
 * Player version of the counter record panel: it marks each applied model as a player one, binds
 * the club chip text and chip request button, and stops leftover scroll motion on Start.
 */
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class CounterRecodePlayerPanel : CounterRecodePanel, IUiPanel
    {
        [SerializeField, Header("UI")] private Text _clubChipText;
        [SerializeField] private Button _chipRequestButton;

        GameObject IUiPanel.gameObject => base.gameObject;

        protected override void ApplyDataContext(TradeRecordPanel typedModel)
        {
            base.ApplyDataContext(typedModel);
            // Runs after the base setup, so the model reads as a player one from here on.
            typedModel.IsPlayer = ObsProperty<bool>.ImplicitFromValue(true);
        }

        protected override void BindRowFields(BindingSet<ViewBase<TradeRecordPanel>, TradeRecordPanel> bindingSet)
        {
            base.BindRowFields(bindingSet);

            bindingSet.Bind(_clubChipText).For(vm => vm.text).To(vm => vm.Club.ClubChip.ClubChip.Display).OneWay();
            bindingSet.Bind(_chipRequestButton).For(v => v.onClick).To(vm => vm.ChipRequestCommand);
        }

        protected override void Start()
        {
            base.Start();

            // Before the scroll is initialized there is nothing to stop or reset, so Start leaves
            // it alone.
            if (!_scroll.IsInitialized)
                return;

            // 비정상적으로 온 스크롤 강제 정지시켜줌
            _scroll.StopMovement();
            _scroll.ResetScrollEvent?.Invoke();
        }

        public override string PanelName => PanelCatalog.CounterPanelKind.RecodePlayer.ToString();
    }
}
