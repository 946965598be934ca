// Stand-in for DOTween Pro (DG.Tweening): the DOTweenAnimation component, a tween of its own object set up in the inspector and played by id.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum DOTweenAnimationType
    {
        None,
        Move,
        LocalMove,
        Rotate,
        LocalRotate,
        Scale,
        Color,
        Fade
    }

    public class DOTweenAnimation : MonoBehaviour
    {
        public DOTweenAnimationType animationType;
        public string id = "";
        public float duration = 1f;
        public float delay;
        public Ease easeType = Ease.OutQuad;
        public int loops = 1;
        public LoopType loopType;
        public bool autoPlay = true;
        public bool autoKill = true;
        public Vector3 endValueV3;
        public float endValueFloat;
        public Color endValueColor = new Color(1f, 1f, 1f, 1f);

        public Tween tween;

        private void Awake()
        {
            CreateTween();
        }

        private void Start()
        {
            if (autoPlay)
            {
                tween?.Play();
            }
        }

        private void OnDestroy()
        {
            tween?.Kill(false);
        }

        // The tween's target is this game object, so the DO* methods find every tween set up on it.
        public void CreateTween()
        {
            var tr = transform;
            switch (animationType)
            {
                case DOTweenAnimationType.Move:
                    tween = tr.DOMove(endValueV3, duration);
                    break;
                case DOTweenAnimationType.LocalMove:
                    tween = tr.DOLocalMove(endValueV3, duration);
                    break;
                case DOTweenAnimationType.Rotate:
                    tween = tr.DORotate(endValueV3, duration);
                    break;
                case DOTweenAnimationType.LocalRotate:
                    tween = tr.DOLocalRotate(endValueV3, duration);
                    break;
                case DOTweenAnimationType.Scale:
                    tween = tr.DOScale(endValueV3, duration);
                    break;
                case DOTweenAnimationType.Color:
                    var graphic = GetComponent<Graphic>();
                    tween = graphic != null ? graphic.DOColor(endValueColor, duration) : null;
                    break;
                case DOTweenAnimationType.Fade:
                    var group = GetComponent<CanvasGroup>();
                    var faded = GetComponent<Graphic>();
                    tween = group != null ? group.DOFade(endValueFloat, duration) : faded != null ? faded.DOFade(endValueFloat, duration) : null;
                    break;
            }
            if (tween == null)
            {
                return;
            }
            tween.SetTarget(gameObject).SetId(id).SetDelay(delay).SetEase(easeType).SetLoops(loops, loopType).SetAutoKill(autoKill);
            // Every tween stays paused until Start, even with autoPlay on, whereas DOTween Pro's
            // component leaves an autoPlay tween running from its creation and pauses only the
            // others.
            tween.playing = false;
        }

        public void DOPlay()
        {
            foreach (var t in TweenManager.Find(gameObject))
            {
                t.Play();
            }
        }

        public void DOPlayById(string id)
        {
            foreach (var t in TweenManager.Find(gameObject, id))
            {
                t.Play();
            }
        }

        public void DORestart()
        {
            foreach (var t in TweenManager.Find(gameObject))
            {
                t.Restart();
            }
        }

        public void DORewind()
        {
            foreach (var t in TweenManager.Find(gameObject))
            {
                t.Rewind();
            }
        }

        // Plays the first tween of this object's DOTweenAnimations that is neither playing nor complete.
        public void DOPlayNext()
        {
            // The scan starts again from the first component on every call, whereas DOTween Pro
            // keeps a counter of the last animation played and only moves forward from it.
            foreach (var animation in GetComponents<DOTweenAnimation>())
            {
                var t = animation.tween;
                if (t != null && t.active && !t.playing && !t.isComplete)
                {
                    t.Play();
                    return;
                }
            }
        }
    }
}
