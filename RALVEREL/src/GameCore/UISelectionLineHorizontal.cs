/*
 * Sizes and places a horizontal bar between two x positions, with each end either rounded by half
 * the bar's height or square with an extra margin. The MPImage is fetched on demand and cached.
 */
using MPUIKIT;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    [RequireComponent(typeof(MPImage))]
    public class UISelectionLineHorizontal : UIMonoBehaviour
    {
        [SerializeField]
        private float _fromX;
        
        [SerializeField]
        private float _toX;
        
        [SerializeField]
        private bool _leftRound;
        
        [SerializeField]
        private bool _rightRound;
        
        [SerializeField]
        private float _marginX;
        
        private MPImage _mpImage;
        
        protected MPImage mpImage
        {
            get
            {
                // Fetches the MPImage again if the cached one is not valid.
                if (UnityExtensions.IsValid(_mpImage))
                    return _mpImage;
                
                _mpImage = GetComponent<MPImage>();
                
                return _mpImage;
            }
        }
        
        public void SetDisp(float xFrom, float xTo, bool leftRound, bool rightRound)
        {
            _fromX = xFrom;
            _toX = xTo;
            _leftRound = leftRound;
            _rightRound = rightRound;
            
            SetDisp();
        }
        
        public void SetDisp()
        {
            // Sorts the endpoints so from is never greater than to.
            if (_fromX > _toX)
            {
                var swap = _toX;
                
                _toX = _fromX;
                _fromX = swap;
            }
            
            // Half the height, so a rounded end forms a full semicircle.
            var radius = rectTransform.sizeDelta.y * 0.5f;
            
            var rect = mpImage.Rectangle;
            rect.CornerRadius = new Vector4(_leftRound ? radius : 0, _rightRound ? radius : 0, _rightRound ? radius : 0, _leftRound ? radius : 0);
            mpImage.Rectangle = rect;
            
            // Example: from 10 to 50 with height 20 gives radius 10; with both ends rounded, posX
            // is 0 and the width is 60. If the left end is square with margin 4, posX is -4 and
            // the width is 64.
            float posX = _leftRound ? _fromX - radius : _fromX - radius - _marginX;
            float sizeX = System.Math.Abs(_toX - _fromX) + radius * 2;
            
            if (!_leftRound)
                sizeX += _marginX;
            
            if (!_rightRound)
                sizeX += _marginX;
            
            UiTextHelpers.SetAnchoredX(rectTransform, posX);
            UiTextHelpers.SetWidth(rectTransform, sizeX);
        }
    }
}
