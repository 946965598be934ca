/*
 * Splash-screen inventory panel. It resets its horizontal scroll each time it is enabled, toggles
 * its own GameObject, and hands one click callback to every item. Each show or hide method checks
 * activeSelf first, so a call that would not change the state does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace RALVEREL.Splash
{
    public class UISplashInventory : MonoBehaviour
    {
        [SerializeField] private ScrollRect scrollRect;
        [SerializeField] private UISplashInventoryItem[] items;

        /// <summary>
        /// Normalized horizontal scroll position applied on each enable, where 0 is the left end of
        /// the content.
        /// </summary>
        [SerializeField]
        private float defaultHorizontalNormalizedPosition;

        private void OnEnable()
        {
            scrollRect.horizontalNormalizedPosition = defaultHorizontalNormalizedPosition;
            // The event is raised by hand with the resulting position, so scroll listeners react
            // to the reset as they would to a drag.
            scrollRect.onValueChanged?.Invoke(scrollRect.normalizedPosition);
        }

        public void Show()
        {
            if (gameObject.activeSelf) return;

            gameObject.SetActive(true);
        }
        
        public void Hide()
        {
            if (!gameObject.activeSelf) return;

            gameObject.SetActive(false);
        }

        public void ShowIfHidden()
        {
            // This returns when visible, so it only activates an object that is hidden.
            if (gameObject.activeSelf) return;

            gameObject.SetActive(true);
        }

        public void HideIfVisibleLater()
        {
            // This returns when hidden, so only a visible object is deactivated;
            // the same goes for the two methods below.
            if (!gameObject.activeSelf) return;

            gameObject.SetActive(false);
        }

        public void HideIfVisibleNow()
        {
            if (!gameObject.activeSelf) return;

            gameObject.SetActive(false);
        }

        public void HideIfVisible()
        {
            if (!gameObject.activeSelf) return;

            gameObject.SetActive(false);
        }

        public void HideIfShown()
        {
            if (!gameObject.activeSelf) return;

            gameObject.SetActive(false);
        }

        /// <summary>
        /// Every item receives the same Action&lt;int&gt;, and SetListenersByLoop does identical
        /// work.
        /// </summary>
        public void SetCallback(System.Action<int> onClick)
        {
            foreach (var item in items)
            {
                item.SetListener(onClick);
            }
        }


        public void SetListenersByLoop(System.Action<int> onClick)
        {
            foreach (var item in items)
            {
                item.SetListener(onClick);
            }
        }
    }
}
