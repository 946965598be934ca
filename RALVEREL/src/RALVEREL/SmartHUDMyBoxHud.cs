/*
 * Binds a profile HUD view model to five stat gauges and a hand-count text. Each gauge takes three
 * values from one stat under the model's PreflopStats: its sections, its digit, and its percent as
 * the gauge's target value. The hand count goes straight into the text. As an override,
 * BindRowFields only declares these bindings on the set it is given.
 */
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;

namespace RALVEREL {
    
/// <summary>
/// HUD stats panel that shows hand count and five preflop percentage gauges.
/// </summary>
public class SmartHUDMyBoxHud : PanelBase<PlayerProfilePanel2.HudPanel>, IUiPanel {
    /// <summary>
    /// The name is the enum member's identifier text, so renaming the HUD member changes the panel
    /// name.
    /// </summary>
    public override string PanelName => PlayerProfilePanel2.PanelName2.HUD.ToString();

    /// <summary>
    /// The explicit implementation makes the interface's gameObject return the component's own
    /// GameObject.
    /// </summary>
    GameObject IUiPanel.gameObject => base.gameObject;

    [SerializeField]
    private UITab _tab;
    public UITab Tab => _tab;

    [SerializeField]
    private Text _handsText;
    [SerializeField]
    private LerpFillMPImage _vpip;
    [SerializeField]
    private LerpFillMPImage _pfr;
    [SerializeField]
    private LerpFillMPImage _ats;
    [SerializeField]
    private LerpFillMPImage _3bet;
    [SerializeField]
    private LerpFillMPImage _cbet;

    /// <summary>
    /// Gauge sections are bound one time, so later changes to them are not shown; digit and percent
    /// follow the model.
    /// </summary>
    protected override void BindRowFields(BindingSet<ViewBase<PlayerProfilePanel2.HudPanel>, PlayerProfilePanel2.HudPanel> bindingSet) {
        bindingSet.Bind(_vpip).For(v => v.Sections).To(vm => vm.PreflopStats.VPIP.Sections).OneTime();
        bindingSet.Bind(_vpip).For(v => v.Digit).To(vm => vm.PreflopStats.VPIP.Digit).OneWay();
        // The shown number and the fill come from two separate model values, Digit and Percent, so
        // they can differ.
        bindingSet.Bind(_vpip).For(v => v.TargetValue).To(vm => vm.PreflopStats.VPIP.Percent).OneWay();
        
        bindingSet.Bind(_pfr).For(v => v.Sections).To(vm => vm.PreflopStats.PFR.Sections).OneTime();
        bindingSet.Bind(_pfr).For(v => v.Digit).To(vm => vm.PreflopStats.PFR.Digit).OneWay();
        bindingSet.Bind(_pfr).For(v => v.TargetValue).To(vm => vm.PreflopStats.PFR.Percent).OneWay();
        
        bindingSet.Bind(_ats).For(v => v.Sections).To(vm => vm.PreflopStats.ATS.Sections).OneTime();
        bindingSet.Bind(_ats).For(v => v.Digit).To(vm => vm.PreflopStats.ATS.Digit).OneWay();
        bindingSet.Bind(_ats).For(v => v.TargetValue).To(vm => vm.PreflopStats.ATS.Percent).OneWay();
        
        bindingSet.Bind(_3bet).For(v => v.Sections).To(vm => vm.PreflopStats.N3BET.Sections).OneTime();
        bindingSet.Bind(_3bet).For(v => v.Digit).To(vm => vm.PreflopStats.N3BET.Digit).OneWay();
        bindingSet.Bind(_3bet).For(v => v.TargetValue).To(vm => vm.PreflopStats.N3BET.Percent).OneWay();
        
        bindingSet.Bind(_cbet).For(v => v.Sections).To(vm => vm.PreflopStats.CBET.Sections).OneTime();
        bindingSet.Bind(_cbet).For(v => v.Digit).To(vm => vm.PreflopStats.CBET.Digit).OneWay();
        bindingSet.Bind(_cbet).For(v => v.TargetValue).To(vm => vm.PreflopStats.CBET.Percent).OneWay();

        // Hands is bound one way, so the text also follows later changes to the hand count.
        bindingSet.Bind(_handsText).For(v => v.text).To(vm => vm.Hands).OneWay();
    }
}
}
