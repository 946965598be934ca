/*
 * Panel bound to a BBJInformationViewModel. When the data context is applied, it hands the view
 * model's Triggers to a child trigger view and exposes its serialized tab.
 */
using UnityEngine;

namespace RALVEREL
{
    public class BBJInformationRulesPanel : PanelBase<BBJInformationViewModel>, IUiPanel
    {
        [Header("Tab")]
        [SerializeField]
        private UITab _tab;
        [SerializeField]
        private BBJTriggerView _triggersView;
        public UITab Tab { get { return _tab; } }
        /// <summary>
        /// Explicit IUiPanel member that returns this component's own GameObject.
        /// </summary>
        UnityEngine.GameObject IUiPanel.gameObject { get { return gameObject; } }

        protected override void ApplyDataContext(BBJInformationViewModel viewModel)
        {
            // The base binding runs before the trigger view receives its view model.
            base.ApplyDataContext(viewModel);
            _triggersView.SetViewModel(viewModel.Triggers);
        }

        /// <summary>
        /// GetTab through GetTab7 and the Tab property all return the same _tab field.
        /// </summary>
        public UITab GetTab() { return _tab; }

        public UITab GetTab2() { return _tab; }

        public UITab GetTab3() { return _tab; }

        public UITab GetTab4() { return _tab; }

        public UITab GetTab5() { return _tab; }

        public UITab GetTab6() { return _tab; }

        public UITab GetTab7() { return _tab; }
    }
}
