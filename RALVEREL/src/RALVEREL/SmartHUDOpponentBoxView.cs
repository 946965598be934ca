/*
 * Shows an opponent's stats panel bound to a PlayerInfoViewModel: five fill gauges, hand count,
 * nickname, country, note, and a currency label formatted through ChipDispData. Visibility is a
 * fade: Show, Hide, SetShown and SetHidden only set a flag, and Show also calls SetActive(true).
 * FixedUpdate then moves the CanvasGroup alpha toward 1 or 0 each step and calls SetActive(false)
 * once alpha sits at 0. Awake starts the panel fully transparent, so the first Show fades in from
 * nothing.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.ViewModels;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SmartHUDOpponentBoxView : ViewBase<PlayerInfoViewModel>
    {
        [SerializeField] private CanvasGroup _canvasGroup;
        [SerializeField] private Text _handsText;
        //
        [SerializeField] private LerpFillMPImage _vpip;
        [SerializeField] private LerpFillMPImage _pfr;
        [SerializeField] private LerpFillMPImage _ats;
        [SerializeField] private LerpFillMPImage _3bet;
        [SerializeField] private LerpFillMPImage _cbet;
        //
        [SerializeField] private Text _nickname;
        [SerializeField] private Text _country;
        [SerializeField] private Text _currency;
        [SerializeField] private Text _note;
        //
        private ITextFormatter _chipDispData = null;

        /// <summary>
        /// Setting a formatter rewrites _currency.text with what FormatText returns for that label;
        /// assigning null stores null and leaves the text as it was.
        /// </summary>
        public ITextFormatter ChipDispData
        {
            get => _chipDispData;
            set
            {
                _chipDispData = value;

                if( value != null)
                _currency.text = _chipDispData.FormatText(_currency, true, false);
            }
        }

        /// <summary>
        /// Each gauge reads Sections once when the bindings are applied, while Digit and
        /// TargetValue track later view-model changes. Binding this.ChipDispData goes through the
        /// setter above, so the currency label refreshes whenever the view-model's formatter
        /// changes.
        /// </summary>
        protected override void BindRowFields(BindingSet<ViewBase<PlayerInfoViewModel>, PlayerInfoViewModel> bindingSet)
        {
            //
            bindingSet.Bind(_vpip).For(v => v.Sections).To(vm => vm.PreflopStats.VPIP.Sections).OneTime();
            bindingSet.Bind(_vpip).For(v => v.Digit).To(vm => vm.PreflopStats.VPIP.Digit).OneWay();
            bindingSet.Bind(_vpip).For(v => v.TargetValue).To(vm => vm.PreflopStats.VPIP.Percent).OneWay();
            //
            bindingSet.Bind(_pfr).For(v => v.Sections).To(vm => vm.PreflopStats.PFR.Sections).OneTime();
            bindingSet.Bind(_pfr).For(v => v.Digit).To(vm => vm.PreflopStats.PFR.Digit).OneWay();
            bindingSet.Bind(_pfr).For(v => v.TargetValue).To(vm => vm.PreflopStats.PFR.Percent).OneWay();
            //
            bindingSet.Bind(_ats).For(v => v.Sections).To(vm => vm.PreflopStats.ATS.Sections).OneTime();
            bindingSet.Bind(_ats).For(v => v.Digit).To(vm => vm.PreflopStats.ATS.Digit).OneWay();
            bindingSet.Bind(_ats).For(v => v.TargetValue).To(vm => vm.PreflopStats.ATS.Percent).OneWay();
            //
            bindingSet.Bind(_3bet).For(v => v.Sections).To(vm => vm.PreflopStats.N3BET.Sections).OneTime();
            bindingSet.Bind(_3bet).For(v => v.Digit).To(vm => vm.PreflopStats.N3BET.Digit).OneWay();
            bindingSet.Bind(_3bet).For(v => v.TargetValue).To(vm => vm.PreflopStats.N3BET.Percent).OneWay();
            //
            bindingSet.Bind(_cbet).For(v => v.Sections).To(vm => vm.PreflopStats.CBET.Sections).OneTime();
            bindingSet.Bind(_cbet).For(v => v.Digit).To(vm => vm.PreflopStats.CBET.Digit).OneWay();
            bindingSet.Bind(_cbet).For(v => v.TargetValue).To(vm => vm.PreflopStats.CBET.Percent).OneWay();
            //
            bindingSet.Bind(_handsText).For(v => v.text).To(vm => vm.Hands).OneWay();
            bindingSet.Bind(_nickname).For(v => v.text).To(vm => vm.Nickname).OneWay();
            bindingSet.Bind(_country).For(v => v.text).To(vm => vm.Country).OneWay();
            //
            bindingSet.Bind(_note).For(v => v.text).To(vm => vm.Note).OneWay();
            //
            bindingSet.Bind(this).For(v => v.ChipDispData).To(vm => vm.ChipDispData).OneWay();
        }


        public void Show()
        {
            _show = true;
            SetActive(true);
        }

        public void Hide()
        {
            _show = false;
        }

        public void SetHidden()
        {
            _show = false;
        }

        /// <summary>
        /// Unlike Show, makes no SetActive call and only sets the flag that FixedUpdate reads.
        /// </summary>
        public void SetShown()
        {
            _show = true;
        }

        private bool _show = false;
        /// <summary>
        /// Alpha change per second. Inside FixedUpdate, Unity gives fixedDeltaTime as
        /// Time.deltaTime, so at 0.02 s each step moves 0.0574 and a full fade takes 18 steps,
        /// about 0.35 s.
        /// </summary>
        private float _speed = 2.87f;

        private void FixedUpdate()
        {
            if (_show)
            {
                // Once alpha reaches 1 the step does nothing; Mathf.Min below clamps the final
                // step so it lands exactly on 1.
                if (_canvasGroup.alpha >= 1.0f)
                {
                    return;
                }

                _canvasGroup.alpha = Mathf.Min(
                    1.0f,
                    _canvasGroup.alpha + Time.deltaTime * _speed
                );
            }
            else
            {
                // The step that brings alpha down to 0 does not call SetActive(false); that call
                // happens on the following step.
                if (_canvasGroup.alpha <= 0.0f)
                {
                    SetActive(false);
                    return;
                }

                _canvasGroup.alpha = Mathf.Max(
                    0.0f,
                    _canvasGroup.alpha - Time.deltaTime * _speed
                );
            }
        }

        private void Awake()
        {
            _canvasGroup.alpha = 0.0f;
        }
    }
}
