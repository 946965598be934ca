/*
 * Shows a tooltip with a nickname and formatted chip text that fades in and out through a
 * CanvasGroup's alpha. The _show flag drives the fade: FixedUpdate raises alpha toward 1 while the
 * flag is set and lowers it toward 0 otherwise, then deactivates the object once alpha reaches 0.
 * The public methods differ in the two flags they pass to the chip formatter, in whether they set
 * or clear _show, and in whether they switch the object through SetActive or ApplyActiveState. The
 * methods that only set the flag just turn a running fade around.
 */
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class ToolTipSitout : UIMonoBehaviour
    {
        [SerializeField]
        private CanvasGroup _fade_canvas;

        [SerializeField]
        private Text _nickname_text;

        [SerializeField]
        private Text _chips_text;

        /// <summary>
        /// Starts false, so an object activated without a show call fades out and then deactivates
        /// itself.
        /// </summary>
        bool _show = false;

        /// <summary>
        /// Alpha change per second; at 2.87, a full fade from 0 to 1 takes about 0.35 seconds.
        /// </summary>
        float _speed = 2.87f;

        public void UP_Show(string nickname , ITextFormatter chips)
        {
            _nickname_text.text = nickname;
            // Both formatter flags are false here; the other methods vary these two flags.
            _chips_text.text = chips.FormatText(_chips_text, false, false);
            _show = true;
            ApplyActiveState(true);
        }

        public void Hide()
        {
            // Only clears the flag, so an active tooltip fades out and then deactivates in
            // FixedUpdate.
            _show = false;
        }
        public void ShowTooltipInstant(string nickname, ITextFormatter chips)
        {
            _nickname_text.text = nickname;
            _chips_text.text = chips.FormatText(_chips_text, true , true);
            _show = true;
            // Sets _show and activates the object so the fade-in runs.
            SetActive(true);
        }

        public void HideTooltipFadingOut(string nickname, ITextFormatter chips)
        {
            _nickname_text.text = nickname;
            _chips_text.text = chips.FormatText(_chips_text, false, false);
            _show = false;
            // ApplyActiveState(true) with _show cleared lets FixedUpdate run the fade-out from the
            // current alpha.
            ApplyActiveState(true);
        }

        private void FixedUpdate()
        {
            if (_show)
            {
                if (_fade_canvas.alpha < 1.0f)
                {
                    // Inside FixedUpdate, Time.deltaTime gives the fixed step; for example, alpha
                    // 0.98 plus 0.02 × 2.87 is 1.0374, which Min cuts to 1.
                    _fade_canvas.alpha = Mathf.Min(1.0f, _fade_canvas.alpha + Time.deltaTime * _speed);
                }
            }
            else
            {
                // Deactivation waits for alpha to reach 0, so a hide finishes its fade before the
                // object turns off.
                if (_fade_canvas.alpha <= 0)
                {
                    SetActive(false);
                }
                else
                {
                    // Max keeps alpha from going below 0, so the next frame sees exactly 0 and
                    // deactivates.
                    _fade_canvas.alpha = Mathf.Max(0.0f, _fade_canvas.alpha - Time.deltaTime * _speed);
                }
            }
        }

        public void Show(string nickname , ITextFormatter chips)
        {
            _nickname_text.text = nickname;
            _chips_text.text = chips.FormatText(_chips_text, true, false);
            _show = true;
            SetActive(true);
        }


        /// <summary>
        /// Flag setters like this one leave the active state alone, so they only matter while the
        /// object is active and FixedUpdate is running.
        /// </summary>
        public void EnableShowFlag()
        {
            _show = true;
        }

        public void HideTooltipFading(string nickname, ITextFormatter chips)
        {
            _nickname_text.text = nickname;
            _chips_text.text = chips.FormatText(_chips_text, true, false);
            _show = false;
            // Passes false to ApplyActiveState with _show cleared, while the other methods that
            // set text and hide pass true.
            ApplyActiveState(false);
        }

        public void ClearShowFlag()
        {
            _show = false;
        }

        public void ResetShowFlag()
        {
            _show = false;
        }

        public void HideTooltipSitout(string nickname, ITextFormatter chips)
        {
            _nickname_text.text = nickname;
            _chips_text.text = chips.FormatText(_chips_text, false, true);
            _show = false;
            // Deactivates at once, so no fade-out runs and alpha keeps its current value for the
            // next show.
            SetActive(false);
        }

        public void HideTooltipWithChips(string nickname, ITextFormatter chips)
        {
            _nickname_text.text = nickname;
            _chips_text.text = chips.FormatText(_chips_text, true, true);
            _show = false;
            ApplyActiveState(true);
        }

        public void DisableShowFlag()
        {
            _show = false;
        }

        public void StopShowing()
        {
            _show = false;
        }

        public void SetHidden()
        {
            _show = false;
        }

        public void MarkHidden()
        {
            _show = false;
        }

        public void MarkVisible()
        {
            _show = true;
        }

        public void StartShowing()
        {
            _show = true;
        }
        public void ShowTooltipSitout(string nickname, ITextFormatter chips)
        {
            _nickname_text.text = nickname;
            _chips_text.text = chips.FormatText(_chips_text, false, true);
            _show = true;
            // Same as UP_Show, except the second formatter flag is true.
            ApplyActiveState(true);
        }
    }
}
