/*
 * Drives a six-digit verification code panel bound to TwoFactorAuthViewModel. BindRowFields wires
 * the confirm and resend buttons to the view model's commands, mirrors its resend countdown into
 * ResendTime, and binds the hidden input's text two-way to CodeValue. ApplyDataContext picks the
 * layout by platform. On Windows, six separate fields each push their text into the view model's
 * Code entries and move focus to a neighbour. Elsewhere, one hidden input feeds OnHiddenEnter,
 * which spreads its characters across display texts. Focus only starts jumping between the Windows
 * fields after InitInputFieldFocus has run.
 */
using System;
using System.Linq;
using DG.Tweening;
using RALVEREL.CyveRel;
using RALVEREL.CyveRel.Mfa;
using Loxodon.Framework.Binding;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel.Mfa
{
    public class MfaPanel : PanelBase<TwoFactorAuthViewModel>
    {
        /// <summary>
        /// Hashed once so the animator parameter is not looked up by string on each call;
        /// ApplyDataContext stores the verification method in it as an integer.
        /// </summary>
        private static readonly int Type = Animator.StringToHash("TYPE");

        [SerializeField] Button _confirmButton;
        [SerializeField] Button _resendButton;
        [SerializeField] Text _verificationText;
        [SerializeField] GameObject _inputCodePc;
        [SerializeField] InputField[] _codeInput;
        [SerializeField] Text _resendTimeText;
        [SerializeField] GameObjectWrapper[] _incorrectGo;
        [SerializeField] Animator _animator;
        [SerializeField] GameObject _inputCodeMobile;
        [SerializeField] Text[] _codeText;
        [SerializeField] GameObjectWrapper[] _incorrectGoMobile;
        [SerializeField] InputField _codeHiddenInput;

        private int _resendTime;
        private bool _isInitFocuesed;

        /// <summary>
        /// Setting the value swaps the resend button and the countdown text. At 0 only the button
        /// shows; otherwise only the text shows, and a positive value fills the localized
        /// "label_time_s" format, so 30 gives that format with 30.
        /// </summary>
        public int ResendTime
        {
            get { return _resendTime; } set
            {
                _resendTime = value;
                _resendButton.gameObject.SetActive(_resendTime == 0);
                _resendTimeText.gameObject.SetActive(_resendTime != 0);

                if (_resendTime > 0)
                {
                    _resendTimeText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_time_s"), _resendTime);
                }
            }
        }

        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<TwoFactorAuthViewModel>, TwoFactorAuthViewModel> bindingSet)
        {
            base.BindRowFields(bindingSet);
            bindingSet.Bind(_confirmButton).For(v => v.onClick).To(vm => vm.ConfirmCommand);
            bindingSet.Bind(_resendButton).For(v => v.onClick).To(vm => vm.ResendCommand);
            bindingSet.Bind(this).For(v => v.ResendTime).To(vm => vm.ResendTime);
            bindingSet.Bind(_codeHiddenInput).For(v => v.text, v => v.onValueChanged).To(vm => vm.CodeValue).TwoWay();
        }

        protected override void ApplyDataContext(TwoFactorAuthViewModel dataContext)
        {
            base.ApplyDataContext(dataContext);

            _animator.SetInteger(Type, (int)dataContext.Method);
            _verificationText.text = dataContext.MethodValue;

            if (AppEnvironment.IsWindowsPlatform())
            {
                _inputCodePc.SetActive(true);
                _inputCodeMobile.SetActive(false);
                _codeHiddenInput.gameObject.SetActive(false);

                // Assumes _codeInput and dataContext.Code each hold at least six entries.
                for (int i = 0; i < 6; i++)
                {
                    // Copies the loop index so each listener keeps its own position instead of
                    // sharing the loop variable.
                    int idx = i;

                    _codeInput[i].onValueChanged.AddListener(s =>
                    {
                        dataContext.Code[idx].Value = s;
                        // Clearing a box moves focus back one box and typing moves it forward one;
                        // the first and sixth boxes stop at the ends. Nothing moves until
                        // InitInputFieldFocus sets _isInitFocuesed, so values filled in before
                        // that do not shift focus.
                        if (s.Length == 0)
                        {
                            if (idx > 0 && _isInitFocuesed)
                                _codeInput[idx - 1].Select();
                        }
                        else
                        {
                            if (idx < 5 && _isInitFocuesed)
                                _codeInput[idx + 1].Select();
                        }
                    });
                }
            }
            else
            {
                _inputCodePc.SetActive(false);
                _inputCodeMobile.SetActive(true);
                _codeHiddenInput.gameObject.SetActive(true);

                _codeHiddenInput.onValueChanged.AddListener(OnHiddenEnter);
            }
        }

        /// <summary>
        /// On Windows this selects the first code box. On every platform it then turns on the
        /// auto-advance checked inside the Windows listeners.
        /// </summary>
        public void InitInputFieldFocus()
        {
            if (AppEnvironment.IsWindowsPlatform())
            {
                _codeInput[0].Select();
            }

            _isInitFocuesed = true;
        }

        /// <summary>
        /// Puts each character of the hidden input into its own display Text and blanks the rest,
        /// so "123" fills the first three texts with 1, 2 and 3 and clears the others. Assumes the
        /// string is no longer than _codeText.
        /// </summary>
        private void OnHiddenEnter(string s)
        {
            var idx = 0;
            if (s.Length > 0)
            {
                var charArray = s.ToCharArray();
                for (idx = 0; idx < charArray.Length; idx++)
                {
                    _codeText[idx].text = charArray[idx].ToString();
                }

                for (; idx < _codeText.Length; idx++)
                {
                    _codeText[idx].text = string.Empty;
                }
            }
            else
            {
                // With an empty string idx stays 0, so every display text is cleared.
                for (; idx < _codeText.Length; idx++)
                {
                    _codeText[idx].text = string.Empty;
                }
            }
        }
    }
}
