/*
 * Displays a result badge: a jackpot marker that is shown or hidden, a formatted club chip amount,
 * and an animation object that is switched on or off. The refresh methods format the amount
 * without scaling and leave the animation object hidden. ShowResult and Play use automatic scaling
 * and switch the animation object on. Animation events can also switch it: the string "Show" turns
 * it on through HandleShowEvent, and "Hide" turns it off through OnAnimationEvent.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BBJResultBiscuit : UIMonoBehaviour, IAnimationEventListener
    {
        /// <summary>
        /// Compared with AnimationEvent.stringParameter in OnAnimationEvent, while HandleShowEvent
        /// compares against a literal "Show" instead.
        /// </summary>
        private const string AnimEventHide = "Hide";

        [SerializeField] private GameObject _animObj;
        [SerializeField] private GameObject _jackpotObj;
        [SerializeField] private Text _text;

        public void ShowAnimObject()
        {
            _animObj.SetActive(true);
        }

        /// <summary>
        /// Only the exact parameter "Show" has an effect, and any other string is ignored.
        /// </summary>
        public void HandleShowEvent(AnimationEvent evt)
        {
            if (evt.stringParameter == "Show")
            {
                ShowAnimObject();
            }
        }

        public void HideAnimObject()
        {
            _animObj.SetActive(false);
        }

        /// <summary>
        /// Listener callback that reacts to "Hide" alone, so any other event string leaves the
        /// animation object unchanged.
        /// </summary>
        public void OnAnimationEvent(AnimationEvent evt)
        {
            if (evt.stringParameter == AnimEventHide)
            {
                Hide();
            }
        }

        /// <summary>
        /// Switching the animation object off before the first frame keeps it hidden until a show
        /// call or a show event turns it on.
        /// </summary>
        private void Awake()
        {
            _animObj.SetActive(false);
        }

        public void Hide()
        {
            _animObj.SetActive(false);
        }

        /// <summary>
        /// Updates the jackpot marker and the amount and keeps the animation object hidden.
        /// </summary>
        public void RefreshResultNotScaled(bool isJackpot, int displayType, long amount)
        {
            _jackpotObj.SetActive(isJackpot);
            _text.text = NumberFormatting.FormatClubChip(displayType, amount, ScalingMode.NotScaled);
            _animObj.SetActive(false);
        }

        public void ShowResult(bool isJackpot, int displayType, long amount)
        {
            _jackpotObj.SetActive(isJackpot);
            _text.text = NumberFormatting.FormatClubChip(displayType, amount, ScalingMode.Auto);
            _animObj.SetActive(true);
        }

        public void Play(bool isJackpot, int displayType, long amount)
        {
            _jackpotObj.SetActive(isJackpot);
            _text.text = NumberFormatting.FormatClubChip(displayType, amount, ScalingMode.Auto);
            _animObj.SetActive(true);
        }

        public void RefreshResultNotScaledSecond(bool isJackpot, int displayType, long amount)
        {
            _jackpotObj.SetActive(isJackpot);
            _text.text = NumberFormatting.FormatClubChip(displayType, amount, ScalingMode.NotScaled);
            _animObj.SetActive(false);
        }

        public void RefreshResultNotScaledThird(bool isJackpot, int displayType, long amount)
        {
            _jackpotObj.SetActive(isJackpot);
            _text.text = NumberFormatting.FormatClubChip(displayType, amount, ScalingMode.NotScaled);
            _animObj.SetActive(false);
        }
    }
}
