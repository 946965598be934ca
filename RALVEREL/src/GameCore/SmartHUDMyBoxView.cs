/*
 * Shows or hides a profile panel bound to a PlayerProfilePanel2 view model, fading its canvas
 * group in or out. The view model's show and hide requests, the dim and close buttons, and a lost
 * table seat drive a single Show flag. FixedUpdate polls the view model through
 * onCheckMyPlayerInTable, then moves alpha toward that flag. Input blocking switches at once,
 * while the fade follows over later ticks.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Interactivity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SmartHUDMyBoxView : ViewBase<PlayerProfilePanel2>
    {
        [SerializeField] private Button _buttonDim;
        [SerializeField] private CanvasGroup _canvasGroup;
        [SerializeField] private PanelScroll _panelScroll;
        [SerializeField] private Button _buttonClose;
        [SerializeField] private Button _buttonProfile;

        /// <summary>
        /// Alpha change per second, so a full fade lasts 0.2 s; at a 0.02 s fixed step each tick
        /// moves alpha by 0.1.
        /// </summary>
        private float _speed = 5;

        private bool _show;
        public bool IsMyPlayerInTable { get; set; }

        public UnityEvent onCheckMyPlayerInTable = new UnityEvent();
        private CooldownTimer _dateTimer = new CooldownTimer(0.5f, true, true);

        private void Awake()
        {
            _buttonDim.onClick.AddListener(OnHide);
            _buttonClose.onClick.AddListener(OnHide);
            // Starts hidden and non-interactive until a show request arrives.
            OnHide();
        }

        private void FixedUpdate()
        {
            if (_dateTimer.IsExpired())
            {
                _dateTimer.RestartNow();
                // Bound to CheckMeCommand, which lets the view model refresh IsMyPlayerInTable.
                onCheckMyPlayerInTable?.Invoke();
            }

            if (Show)
            {
                // Closes the panel as soon as the player is no longer at the table, even mid-fade.
                if (IsMyPlayerInTable == false)
                {
                    OnHide();
                    return;
                }

                if (_canvasGroup.alpha >= 1)
                    return;

                _canvasGroup.alpha = Mathf.Min(1, _canvasGroup.alpha + Time.deltaTime * _speed);
            }
            else
            {
                if (_canvasGroup.alpha <= 0)
                    return;

                _canvasGroup.alpha = Mathf.Max(0, _canvasGroup.alpha - Time.deltaTime * _speed);
            }
        }

        private bool Show
        {
            get
            {
                return _show;
            }
            set
            {
                _show = value;
                // The dim button's active state follows Show, so it only catches clicks while the
                // panel is open.
                UnityExtensions.SetActiveIfChanged(_buttonDim.gameObject, _show);
            }
        }

        protected override void ApplyDataContext(PlayerProfilePanel2 newViewModel)
        {
            base.ApplyDataContext(newViewModel);
            // Passes the nested scroll view model on, since its panel has its own binding.
            _panelScroll.SetViewModel(newViewModel.ScrollVM);
        }

        protected override void BindRowFields(BindingSet<ViewBase<PlayerProfilePanel2>, PlayerProfilePanel2> bindingSet)
        {
            bindingSet.Bind(this).For(v => v.OnHideRequest).To(vm => vm.HideRequest);
            bindingSet.Bind(this).For(v => v.OnShowRequest).To(vm => vm.ShowRequest);

            bindingSet.Bind(this).For(v => v.IsMyPlayerInTable).To(vm => vm.IsMyPlayerInTable);

            bindingSet.Bind(this).For(v => v.onCheckMyPlayerInTable).To(vm => vm.CheckMeCommand);

            bindingSet.Bind(_buttonProfile).For(v => v.onClick).To(vm => vm.ClickProfileCommand).OneWay();
        }

        public void OnShowRequest(object obj, InteractionEventArgs args)
        {
            Show = true;
            _canvasGroup.blocksRaycasts = true;
            _canvasGroup.interactable = true;
        }

        public void OnHideRequest(object obj, InteractionEventArgs args)
        {
            Show = false;
            _canvasGroup.blocksRaycasts = false;
            _canvasGroup.interactable = false;
        }

        private void OnHide()
        {
            Show = false;
            _canvasGroup.blocksRaycasts = false;        
            _canvasGroup.interactable = false;
        }
    }
}
