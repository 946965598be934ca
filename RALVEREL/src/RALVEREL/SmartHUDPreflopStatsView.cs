/*
 * Binds a player's preflop stat bars and hand count from PlayerStatsViewModel to HUD widgets
 * through Loxodon data binding. Each of the five LerpFillMPImage bars gets three bindings from its
 * matching stat: Sections, Digit, and Percent feeding TargetValue.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SmartHUDPreflopStatsView : ViewBase<PlayerStatsViewModel>
    {
        [SerializeField] private LerpFillMPImage _vpip;
        [SerializeField] private LerpFillMPImage _pfr;
        [SerializeField] private LerpFillMPImage _ats;
        [SerializeField] private LerpFillMPImage _3bet;
        [SerializeField] private LerpFillMPImage _cbet;
        [SerializeField] private Text _handsText;

        protected override void BindRowFields(BindingSet<ViewBase<PlayerStatsViewModel>, PlayerStatsViewModel> bindingSet)
        {
            // Sections is bound OneTime, so it is read once when the binding set applies and later
            // changes are ignored; Digit and TargetValue are OneWay and follow view-model updates.
            bindingSet.Bind(_vpip).For(v => v.Sections).To(v => v.Stats.Preflop.VPIP.Sections).OneTime();
            bindingSet.Bind(_vpip).For(v => v.Digit).To(v => v.Stats.Preflop.VPIP.Digit).OneWay();
            bindingSet.Bind(_vpip).For(v => v.TargetValue).To(v => v.Stats.Preflop.VPIP.Percent).OneWay();

            bindingSet.Bind(_pfr).For(v => v.Sections).To(v => v.Stats.Preflop.PFR.Sections).OneTime();
            bindingSet.Bind(_pfr).For(v => v.Digit).To(v => v.Stats.Preflop.PFR.Digit).OneWay();
            bindingSet.Bind(_pfr).For(v => v.TargetValue).To(v => v.Stats.Preflop.PFR.Percent).OneWay();

            bindingSet.Bind(_ats).For(v => v.Sections).To(v => v.Stats.Preflop.ATS.Sections).OneTime();
            bindingSet.Bind(_ats).For(v => v.Digit).To(v => v.Stats.Preflop.ATS.Digit).OneWay();
            bindingSet.Bind(_ats).For(v => v.TargetValue).To(v => v.Stats.Preflop.ATS.Percent).OneWay();

            // The _3bet bar takes its values from the N3BET stat.
            bindingSet.Bind(_3bet).For(v => v.Sections).To(v => v.Stats.Preflop.N3BET.Sections).OneTime();
            bindingSet.Bind(_3bet).For(v => v.Digit).To(v => v.Stats.Preflop.N3BET.Digit).OneWay();
            bindingSet.Bind(_3bet).For(v => v.TargetValue).To(v => v.Stats.Preflop.N3BET.Percent).OneWay();

            // The _cbet bar reads CBET from the Preflop group, like the other four bars.
            bindingSet.Bind(_cbet).For(v => v.Sections).To(v => v.Stats.Preflop.CBET.Sections).OneTime();
            bindingSet.Bind(_cbet).For(v => v.Digit).To(v => v.Stats.Preflop.CBET.Digit).OneWay();
            bindingSet.Bind(_cbet).For(v => v.TargetValue).To(v => v.Stats.Preflop.CBET.Percent).OneWay();
            
            // The hand count label is optional: when the IsValid check fails no binding is made
            // for it, while the stat bars above are bound regardless.
            if (UnityExtensions.IsValid(_handsText))
            {
                bindingSet.Bind(_handsText).For(v => v.text).To(v => v.Stats.Hands).OneWay();
            }
        }
    }
}
