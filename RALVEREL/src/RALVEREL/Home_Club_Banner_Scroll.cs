/*
 * Shows club banners in a snap scroller and moves to the next panel on a timer. SetDisp resizes
 * the scroller's panels to match the new banner list and refreshes each item. OnSecond is
 * subscribed only while the object is enabled; it counts onSecond ticks and moves one panel
 * forward every fifth tick. ResetBannerTimer and OnScrollEnd restart that count.
 */
using System.Collections.Generic;
using UnityEngine;
using DanielLochner.Assets.SimpleScrollSnap;

namespace RALVEREL
{
    public class Home_Club_Banner_Scroll : MonoBehaviour
    {
        [SerializeField]
        private SimpleScrollSnap _scroll;
        [SerializeField]
        private GameObject _obj;
        public void InitScroll()
        {
        }

        List<ClubPackets.P_Banner> _lists = new List<ClubPackets.P_Banner>();
        int _change_banner_secs = 0;
        /// <summary>
        /// Number of ticks between automatic panel changes; _change_banner_secs counts up to it.
        /// </summary>
        int _max_change_banner_secs = 5;

        ClubPackets.P_Banner GetBanner(int index)
        {
            if (index < 0 || _lists.Count <= index)
                return null;

            return _lists[index];
        }

        public void SetDisp(List<ClubPackets.P_Banner> lists)
        {
            var old_count = _lists.Count;
            _lists = lists;

            // Negative when the list grew, so the loop runs zero times; e.g. 5 old and 2 new
            // banners removes 3 panels from the back.
            var delete_count = old_count - lists.Count;
            for (var i = 0; i < delete_count; i++)
            {
                _scroll.RemoveFromBack();
            }

            for (var i = 0; i < lists.Count; i++)
            {
                // Indices past the old count need a new panel before the child can be filled; e.g.
                // 3 old and 5 new banners adds panels at 3 and 4.
                if (old_count <= i)
                {
                    _scroll.AddToBack(_obj);

                    var child = _scroll.Content.GetChild(i);
                    if (null != child)
                    {
                        child.GetComponent<Home_Club_Banner_Scroll_Item>().SetDisplay(GetBanner(i));
                    }
                }
                else
                {
                    var child = _scroll.Content.GetChild(i);
                    if (null != child)
                    {
                        child.GetComponent<Home_Club_Banner_Scroll_Item>().SetDisplay(GetBanner(i));
                    }
                }
            }

            // Dragging is enabled only when there are two or more banners.
            transform.GetComponent<UnityEngine.UI.ScrollRect>().enabled = 1 < _lists.Count ? true : false;
        }

        private void SetIndex(int index)
        {
            _scroll.GoToPanel(index, false);
        }

        private void OnSecond()
        {
            if (0 == _lists.Count)
                return;

            if (_max_change_banner_secs <= ++_change_banner_secs)
            {
                _change_banner_secs = 0;
                // Wraps to the first panel; with 3 banners and panel 2 current, the next index is
                // 0.
                SetIndex((_scroll.CurrentPanel + 1) % _lists.Count);
            }
        }
        private void OnEnable()
        {
            TimeEvents.onSecond.AddListener(OnSecond);
        }
        private void OnDisable()
        {
            TimeEvents.onSecond.RemoveListener(OnSecond);
        }

        public void ResetBannerTimer() 
        {
            _change_banner_secs = 0;
        }

        public void OnScrollEnd() 
        {
            _change_banner_secs = 0;
        }
    }
}
