/*
 * Shows a seat's last poker action as a badge image. DisplayActionText picks a sprite, a localized
 * label and a text color from the seat's LastAction, then builds a DOTween sequence that pops the
 * image in from zero scale over 0.1 s, holds it for 1 s and hides it. That sequence lives in
 * _doTweenSequence and is not auto-killed, so it stays alive until a clear or reset method kills
 * it. The other public methods toggle the image and either kill the sequence where it stands or
 * complete it first, so its tweens jump to their end state.
 */
namespace RALVEREL
{
    using UnityEngine;
    using UnityEngine.UI;
    using DG.Tweening;
    public class PlayerStatusLastAction : MonoBehaviour
    {
        [SerializeField]
        private Image _imageAction;
        private Sequence _doTweenSequence;

        // Use this for initialization
        private void Start()
        {

        }

        private void OnDisable()
        {
        }

        /// <summary>
        /// Check and call share the yellow background, bet and raise the blue one, fold the red
        /// one, and both all-in flags share orange with the same all-in label. An unmapped flag
        /// returns false before the image is touched. The sprite is always set for a mapped flag,
        /// but the label only if a child named "Text" exists.
        /// </summary>
        private bool _AddLastActionImage(Image image, CoButtonFlags lastAction)
        {
            Transform trsText = image.transform.Find("Text");
            Color color = new Color(0, 0, 0, 0);
            string textLastAction = "";
            string spriteName = "";
            switch (lastAction)
            {
                case CoButtonFlags.CO_BTN_CHECK:
                    color = ColorPalettes.Color.COLOR_LASTACTION_COLOR_CHECK;
                    textLastAction = Singleton2<LocalizationManager>.Instance.Translate("btn_action_check");
                    spriteName = "ggi_YellowBG";
                    break;

                case CoButtonFlags.CO_BTN_BET:
                    color = ColorPalettes.Color.COLOR_LASTACTION_COLOR_BET;
                    textLastAction = Singleton2<LocalizationManager>.Instance.Translate("btn_action_bet");
                    spriteName = "ggi_BlueBG";
                    break;

                case CoButtonFlags.CO_BTN_CALL:
                    color = ColorPalettes.Color.COLOR_LASTACTION_COLOR_CALL;
                    textLastAction = Singleton2<LocalizationManager>.Instance.Translate("btn_action_call");
                    spriteName = "ggi_YellowBG";
                    break;

                case CoButtonFlags.CO_BTN_RAISE:
                    color = ColorPalettes.Color.COLOR_LASTACTION_COLOR_RAISE;
                    textLastAction = Singleton2<LocalizationManager>.Instance.Translate("btn_action_raise");
                    spriteName = "ggi_BlueBG";
                    break;

                case CoButtonFlags.CO_BTN_FOLD:
                    color = ColorPalettes.Color.COLOR_LASTACTION_COLOR_FOLD;
                    textLastAction = Singleton2<LocalizationManager>.Instance.Translate("btn_action_fold");
                    spriteName = "ggi_RedBG";
                    break;

                case CoButtonFlags.CO_BTN_ALLIN:
                    color = ColorPalettes.Color.COLOR_LASTACTION_COLOR_ALLIN;
                    textLastAction = Singleton2<LocalizationManager>.Instance.Translate("btn_action_allin");
                    spriteName = "ggi_OrangeBG";
                    break;

                case CoButtonFlags.CO_BTN_ALLIN_RAISE:
                    color = ColorPalettes.Color.COLOR_LASTACTION_COLOR_ALLIN;
                    textLastAction = Singleton2<LocalizationManager>.Instance.Translate("btn_action_allin");
                    spriteName = "ggi_OrangeBG";
                    break;
                default:
                    // 生成されたアクションはどれでもないのでテキスト化はスルー
                    return false;
            }

            image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", spriteName);

            if (null != trsText)
            {
                trsText.GetComponent<Text>().text = textLastAction;
                trsText.GetComponent<Text>().color = color;
            }

            return true;
        }

        /// <summary>
        /// Drops any running sequence without completing it, so the image shows at whatever scale
        /// the pop-in had reached.
        /// </summary>
        public void ShowLastAction(SeatInfo playerTable)
        {
            ClearAni();
            _imageAction.gameObject.SetActive(true);
        }

        /// <summary>
        /// Completes the pending sequence before hiding, so no tween is left halfway.
        /// </summary>
        public void HideLastAction(SeatInfo playerTable)
        {
            CompleteAndKillDoTween();
            _imageAction.gameObject.SetActive(false);
        }

        public void ShowActionInstant()
        {
            CompleteAndKillDoTween();
            _imageAction.gameObject.SetActive(true);
        }

        public void Refresh(SeatInfo playerTable)
        {
            ClearAni();
            _imageAction.gameObject.SetActive(false);
        }

        /// <summary>
        /// This method and the two reset and restart methods below do the same thing: they discard
        /// the old sequence without completing it and start an empty one.
        /// </summary>
        public void InitDOTweenSequence()
        {
            ClearAni();
            _doTweenSequence = DOTween.Sequence();
        }

        public void ResetTweenSequence()
        {
            ClearAni();
            _doTweenSequence = DOTween.Sequence();
        }

        public void RestartTweenSequence()
        {
            ClearAni();
            _doTweenSequence = DOTween.Sequence();
        }

        public void ClearStageEnd()
        {
            ClearAni();
            _imageAction.gameObject.SetActive(false);
        }

        /// <summary>
        /// DOKill() stops tweens on the transform where they are, while ResetAllAnimations uses
        /// DOKill(true) to complete them first. Both then force the scale to 1, so an interrupted
        /// pop-in never leaves the badge shrunk.
        /// </summary>
        public void ClearAllAni()
        {
            if (_imageAction != null)
            {
                _imageAction.transform.DOKill();
                _imageAction.transform.localScale = Vector3.one;
            }
            ClearAni();
        }

        public void ResetAllAnimations()
        {
            if (_imageAction != null)
            {
                _imageAction.transform.DOKill(true);
                _imageAction.transform.localScale = Vector3.one;
            }
            ClearAni();
        }

        /// <summary>
        /// Like ClearAllAni, but the stored sequence is completed rather than just killed.
        /// </summary>
        public void ResetImageAndKill()
        {
            if (_imageAction != null)
            {
                _imageAction.transform.DOKill();
                _imageAction.transform.localScale = Vector3.one;
            }
            CompleteAndKillDoTween();
        }

        /// <summary>
        /// Kills without completing and clears the field, so later null checks skip it. ClearAni
        /// below does the same.
        /// </summary>
        private void KillDoTween()
        {
            if (_doTweenSequence != null)
            {
                _doTweenSequence.Kill();
                _doTweenSequence = null;
            }
        }
        /// <summary>
        /// Kill(true) completes first, so the scale tween ends at 1 before the sequence is
        /// released.
        /// </summary>
        private void CompleteAndKillDoTween()
        {
            if (_doTweenSequence != null)
            {
                _doTweenSequence.Kill(true);
                _doTweenSequence = null;
            }
        }
        private void ClearAni()
        {
            if (_doTweenSequence != null)
            {
                _doTweenSequence.Kill();
                _doTweenSequence = null;
            }
        }
        /// <summary>
        /// Returns false and hides the image when the seat is disabled or null, when it has no
        /// action, or when the flag is unmapped. Because &amp;&amp; short-circuits,
        /// _AddLastActionImage runs only after the earlier checks pass.
        /// </summary>
        public bool DisplayActionText(SeatInfo playerTable, bool isDisable)
        {
            bool hasNewActionText = false;
            if (isDisable == false
                && playerTable != null
                && playerTable.LastAction != CoButtonFlags.CO_BTN_NONE
                && _AddLastActionImage(_imageAction, playerTable.LastAction) == true)
            {
                hasNewActionText = true;
            }

            if (hasNewActionText == false)
            {
                _imageAction.gameObject.SetActive(false);
                return false;
            }

            // Replaces any previous sequence, so repeated calls never leave two sequences driving
            // the same image.
            InitDOTweenSequence();

            Tweener tweener = _imageAction.transform.DOScale(Vector3.one, 0.1f).SetEase(Ease.OutQuad);

            // SetAutoKill(false) keeps the finished sequence reusable. OnPlay sets the scale to
            // zero and shows the image whenever playback starts, so each replay pops in again.
            // Timeline: from 0 to 0.1 s the scale goes 0→1 with OutQuad, from 0.1 to 1.1 s it
            // holds, and at 1.1 s the callback hides the image.
            _doTweenSequence
                .SetAutoKill(false)
                .OnPlay(() =>
                {
                    _imageAction.transform.localScale = Vector3.zero;
                    _imageAction.gameObject.SetActive(true);
                })
                .Append(tweener)
                .AppendInterval(1f)
                .AppendCallback(() =>
                {
                    _imageAction.gameObject.SetActive(false);
                });

            return true;
        }
    }
}
