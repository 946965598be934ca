/*
 * Shows a run icon and a rake figure for one row, set either by direct UpdateUI calls or by
 * one-way bindings to a RunDisplayModel.
 */
using DG.Tweening;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;


namespace RALVEREL
{
    public class UIVpip : ViewBase<RunDisplayModel>
    {
        [SerializeField] private GameObject[] _goRunTypes;

        [SerializeField]
        private Text _vpip_text;
        private TemperatureLevel _runIcon;

        public TemperatureLevel RunIcon
        {
            get
            {
                return _runIcon;
            }
            set
            {
                _runIcon = value;

                // The converted level becomes a zero-based index. A level of 2 shows the second
                // object, and a level of 0 gives -1 and hides them all.
                int runType = (int)VpipColorHelper.ConvertEarningSustainLevel(_runIcon) - 1;
                for (int i = 0, count = _goRunTypes.Length; i < count; i++)
                {
                    // Exactly one object is active when the index is in range. Otherwise all of
                    // them are hidden.
                    _goRunTypes[i].SetActive((runType == i));
                }
            }
        }

        public void UpdateUI_RunInfo(TemperatureLevel run)
        {
            RunIcon = run;
        }

        public void UpdateUI_VpipBps(bool potRakebackOn, int buttonIndex, int myRake, int displayBb)
        {
            // This uses integer division that truncates, so 250 shows "2" and 99 shows "0".
            _vpip_text.text = (myRake / 100).ToString();

            // The colour is recomputed only when red is 1 or the current colour is not a grey. A
            // grey whose red is below 1 is left as it is.
            if (_vpip_text.color.r == 1f ||
                _vpip_text.color.r != _vpip_text.color.g ||
                _vpip_text.color.g != _vpip_text.color.b)
            {
                _vpip_text.color = potRakebackOn ? VpipColorHelper.ToColor(VpipColorHelper.GetVpipLevel(buttonIndex, myRake, displayBb)) : VpipColorHelper.ToColor(RiskLevel.none);
            }
        }

        protected override void BindRowFields(BindingSet<ViewBase<RunDisplayModel>, RunDisplayModel> bindingSet)
        {
            // Without a RunDisplayModel context nothing is bound, so the row keeps whatever
            // UpdateUI calls set.
            if (this.GetDataContext() as RunDisplayModel == null)
                return;

            // This goes through the RunIcon setter, so every model change also switches the active
            // icon.
            bindingSet.Bind(this).For(v => v.RunIcon).To(vm => vm.RunIcon).OneWay();
            bindingSet.Bind(_vpip_text).For(v => v.text).To(vm => vm.DisplayText).OneWay();
            bindingSet.Bind(_vpip_text).For(v => v.color).To(vm => vm.DisplayColor).OneWay();
        }
    }
}
