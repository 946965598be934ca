/*
 * Shows a row of stacked chip images from a growing pool of clones of a template object. ShowChip
 * makes sure the pool reaches the requested index, puts the sprite on that chip and turns on a
 * gradient overlay once the index reaches a threshold. Hide turns off the row, the gradient and
 * every pooled chip, but keeps the pool so later calls reuse the same images.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class GGChipsLine : MonoBehaviour
    {
        [SerializeField] GameObject _origin;
        [SerializeField] Transform _chipParent;
        [SerializeField] List<Image> _chipImages;
        [SerializeField] GameObject _gradientObj;
        /// <summary>
        /// With the default of 4, the gradient appears when the fifth chip (index 4) is shown.
        /// </summary>
        [SerializeField] int _showGradientThreshold = 4;

        /// <summary>
        /// Clones the template until the list holds an entry at index cnt. For example, with 4
        /// images and cnt 6, three clones are made for indices 4, 5 and 6. A negative cnt skips the
        /// loop and the list indexer throws.
        /// </summary>
        Image GetChipByNeed(int cnt)
        {
            while(_chipImages.Count <= cnt)
            {
                var temp = Instantiate(_origin);
                var tr = temp.transform;
                tr.SetParent(_chipParent);
                // SetParent keeps world placement by default, so scale and size are copied from
                // the template to make each clone match it inside the parent.
                tr.localScale = _origin.transform.localScale;
                tr.localPosition = Vector3.zero;
                tr.GetComponent<RectTransform>().sizeDelta = _origin.GetComponent<RectTransform>().sizeDelta;
                var img = tr.GetComponent<Image>();
                // New clones start hidden; only ShowChip turns one on.
                temp.SetActive(false);
                _chipImages.Add(img);
            }
            return _chipImages[cnt];
        }
        
        // 요강! 칩 얼마나 쌓고 있는지 알려줘야함!
        public void ShowChip(int cnt, Sprite spr)
        {
            if(!gameObject.activeSelf)
                gameObject.SetActive(true);

            var img = GetChipByNeed(cnt);
            
            img.sprite = spr;
            img.gameObject.SetActive(true);

            // The gradient is only switched off again by Hide, not when lower indices are shown
            // later.
            if(cnt >= _showGradientThreshold)
            {
                if(!_gradientObj.activeSelf)
                {
                    _gradientObj.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Hides the template chip and shows the gradient.
        /// </summary>
        public void HideRootShowGradient()
        {
            _origin.SetActive(false);
            _gradientObj.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
            _gradientObj.SetActive(false);
            foreach(var chip in _chipImages)
            {
                chip.gameObject.SetActive(false);
            }
        }
    }
}
