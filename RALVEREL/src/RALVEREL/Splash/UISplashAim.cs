/*
 * Marker that follows a target UI transform. The Show-style methods store the target, set the
 * active state, place the marker and start trackPlayer. While the object stays active, trackPlayer
 * repositions the marker every half second and hides it once the target is no longer valid.
 * Several other methods only switch the object on or off and make both images fully transparent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace RALVEREL.Splash
{
    public class UISplashAim : SetPosBehaviour
    {
        [SerializeField] private Image _image;
        [SerializeField] private Image _afterImage;
        
        /// <summary>
        /// White with zero alpha, so the images become invisible while keeping their colour
        /// channels.
        /// </summary>
        private Color _colorOnHide = new Color(1, 1, 1, 0);

        /// <summary>
        /// The transform holder being followed; a null value ends the tracking loop.
        /// </summary>
        private IUiTransformHolder _target;

        /// <summary>
        /// One wait object is created once and reused by every loop pass.
        /// </summary>
        private WaitForSeconds _cachedWaitForSeconds = new WaitForSeconds(0.5f);

        public void Show(IUiTransformHolder target)
        {
            _target = target;
            
            gameObject.SetActive(true);
            
            SetPos(_target);
            
            // nameof keeps the coroutine name string in step with the method name.
            StartCoroutine(nameof(trackPlayer));
        }

        /// <summary>
        /// Shows the object with both images transparent. ResetAndActivate, ActivateImages,
        /// EnableClearImages and EnableFadedImages do the same.
        /// </summary>
        public void ActivateWithColor()
        {
            gameObject.SetActive(true);
            _image.color = _colorOnHide;
            _afterImage.color = _colorOnHide;
        }

        /// <summary>
        /// Same work as Hide and DeactivateImages.
        /// </summary>
        public void HideAndReset()
        {
            gameObject.SetActive(false);
            _image.color = _colorOnHide;
            _afterImage.color = _colorOnHide;
        }

        public void ResetAndActivate()
        {
            gameObject.SetActive(true);
            _image.color = _colorOnHide;
            _afterImage.color = _colorOnHide;
        }

        public void ActivateImages()
        {
            gameObject.SetActive(true);
            _image.color = _colorOnHide;
            _afterImage.color = _colorOnHide;

        }

        public void DeactivateImages()
        {
            gameObject.SetActive(false);
            _image.color = _colorOnHide;
            _afterImage.color = _colorOnHide;
        }

        private IEnumerator trackPlayer()
        {
            // activeSelf ignores parent objects, so the loop keeps running when only a parent is
            // inactive.
            while (gameObject.activeSelf)
            {
                if (_target == null)
                {
                    yield break;
                }
            
                // The position is updated before the validity check, so an invalid target still
                // gets one last placement.
                SetPos(_target);

                if (!_target.IsValid)
                {
                    // Hide deactivates the object, and the while condition then ends the loop.
                    Hide();
                }
                
                // Between updates the marker can lag a moving target by up to half a second.
                yield return _cachedWaitForSeconds;
            }
        }

        /// <summary>
        /// Places the marker at the target but leaves the object inactive; SetTargetHidden does the
        /// same.
        /// </summary>
        public void InitTargetHidden(IUiTransformHolder _target)
        {
            // The parameter shadows the field, so "this." is needed to store it.
            this._target = _target;
            
            gameObject.SetActive(false);
            
            SetPos(_target);
            
            StartCoroutine(nameof(trackPlayer));
        }

        public void EnableClearImages()
        {
            gameObject.SetActive(true);
            _image.color = _colorOnHide;
            _afterImage.color = _colorOnHide;
        }

        public void SetTargetHidden(IUiTransformHolder _target)
        {
            this._target = _target;
            
            gameObject.SetActive(false);
            
            SetPos(_target);
            
            StartCoroutine(nameof(trackPlayer));
        }

        public void EnableFadedImages()
        {
            gameObject.SetActive(true);
            _image.color = _colorOnHide;
            _afterImage.color = _colorOnHide;
        }

        /// <summary>
        /// Same steps as Show and SetTargetVisible.
        /// </summary>
        public void ShowTargetLoop(IUiTransformHolder _target)
        {
            this._target = _target;
            
            gameObject.SetActive(true);
            
            SetPos(_target);
            
            StartCoroutine(nameof(trackPlayer));
        }

        public void SetTargetVisible(IUiTransformHolder _target)
        {
            this._target = _target;
            
            gameObject.SetActive(true);
            
            SetPos(_target);
            
            StartCoroutine(nameof(trackPlayer));
        }

        public void Hide()
        {
            gameObject.SetActive(false);
            _image.color = _colorOnHide;
            _afterImage.color = _colorOnHide;
        }
    }
}
