using DG.Tweening;
using UnityEngine;

namespace RALVEREL
{
    public class CommunityCard : CardBase
    {
        public void OnClick() { }
        public override void Hide()
        {
            // Tweens on the card and its image are stopped first so none keeps moving a hidden
            // card.
            transform.DOKill();
            _imageLargeCard.DOKill();
            base.Hide();
        }

        /// <summary>
        /// 플랍 하이라이팅 하는 Tweener
        /// </summary>
        /// <param name="glow"></param>
        /// <param name="animation"></param>
        /// <returns></returns>
        public Tweener DoHighlight(bool glow, bool animation)
        {
            // The method returns null for an inactive card and also when animation is off, so
            // callers must handle null.
            if (!activeSelf)
            {
                return null;
            }
            SetColor(glow ? ColorMode.TYPE_NONE : ColorMode.TYPE_WHITE);

            // Any running move is killed so the new position does not fight an old tween.
            _imageLargeCard.DOKill(false);
            if (!animation)
            {
                // Without animation, the card image snaps to the height that matches glow.
                Vector3 pos = _imageLargeCard.transform.localPosition;
                pos.y = glow ? _posYHighlighted : _posYDefault;
                _imageLargeCard.transform.localPosition = pos;
                return null;
            }

            return _imageLargeCard.transform.DOLocalMoveY(glow ? _posYHighlighted : _posYDefault, 0.2f);
        }
    }
}
