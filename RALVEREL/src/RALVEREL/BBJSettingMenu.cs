/*
 * Connects a jackpot on/off toggle and three buttons to a ClubJackpotViewModel. A toggle click
 * sends UseJackpotToggleCommand with the toggle's selection and locks the toggle. The view model's
 * Club.Jackpot.UseJackpot value then returns through the UseJackpot setter, which shows that value
 * and unlocks the toggle.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening.Plugins;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Views;

namespace RALVEREL
{
    public class BBJSettingMenu : ViewBase<ClubJackpotViewModel>
    {
        [Header("Menu")]
        [SerializeField]
        private ToggleEffect2 _useJackpotToggle = default;
        
        [SerializeField]
        private Button _topUpButton = null;
        
        [SerializeField]
        private Button _topUpHistoryButton = null;
        
        [SerializeField]
        private Button _customizedSettingButton = null;

        /// <summary>
        /// Holds the last value pushed in by the view model, not the toggle's own state, so the two
        /// can differ between a click and the view model's reply.
        /// </summary>
        private bool _useJackpot;

        /// <summary>
        /// 토글 초기 값 세팅
        /// </summary>
        public bool UseJackpot
        {
            // Setting this from the view model re-enables the toggle after a click locked it.
            set
            {
                _useJackpot = value;
                _useJackpotToggle.SetSelect(_useJackpot);
                _useJackpotToggle.interactive = true;
            }
            
            get => _useJackpot;
        }
        
        private void OnToggleClicked()
        {
            // Locks the toggle after a click until the bound value comes back from the view model,
            // which stops repeated commands.
            _useJackpotToggle.interactive = false;
        }

        protected override void Start()
        {
            base.Start();

            // This listener is on the same OnClick event that BindRowFields binds to the command,
            // so one click both sends the command and locks the toggle.
            _useJackpotToggle.OnClick.AddListener(OnToggleClicked);
        }

        /// <summary>
        /// The OneWay binding means a click never writes UseJackpot here. The toggle only unlocks
        /// when the view model changes Club.Jackpot.UseJackpot.
        /// </summary>
        protected override void BindRowFields(BindingSet<ViewBase<ClubJackpotViewModel>, ClubJackpotViewModel> bindingSet)
        {
            // Data -> Visual
            bindingSet.Bind(this)
                .For(v => v.UseJackpot)
                .To(vm => vm.Club.Jackpot.UseJackpot).OneWay();
            
            // Visual -> Data
            bindingSet.Bind(_useJackpotToggle)
                .For(v => v.OnClick)
                .To(vm => vm.UseJackpotToggleCommand)
                .CommandParameter(() => _useJackpotToggle.IsSelected());

            // These three buttons pass no parameter and only forward clicks to show commands on
            // the view model.
            bindingSet.Bind(_topUpButton)
                .For(v => v.onClick)
                .To(vm => vm.ShowTopUpCommand);
            
            bindingSet.Bind(_topUpHistoryButton)
                .For(v => v.onClick)
                .To(vm => vm.ShowTopUpHistoryCommand);
            
            bindingSet.Bind(_customizedSettingButton)
                .For(v => v.onClick)
                .To(vm => vm.ShowCustomizedSettingCommand);
        }
    }
}
