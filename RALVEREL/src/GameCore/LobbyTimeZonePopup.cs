/*
 * Lists every offset in TimeHelpers.TimezoneMinutes, highlights the club's current one and sends
 * an edit request when a different one is confirmed. ShowPopup reads the club number and current
 * minutes from _vParam, reuses or creates list items, sizes the scroll content and scrolls to the
 * selection; clicking an item only moves the selection. OnRequest turns true once a request is
 * sent. It then blocks further sends, the info popup and closing until ShowPopup clears it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	/// <summary>
	/// 시간대 팝업
	/// </summary>
	public class LobbyTimeZonePopup : FullPopupMonoBehaviour
	{
        [SerializeField] private GameObject _originItem;
        [SerializeField] private VerticalLayoutGroup _content;
        [SerializeField] private ScrollRect _scrollRect;
        [SerializeField] private GGButtonEx3 _buttonConfirm; 

        private int _club_no;
        private int _time_zone_minute;
		private int _selectedIdx;
		private List<LobbyTimeZoneListItem> _items = new List<LobbyTimeZoneListItem>();

        public bool OnRequest;

        

        public void OnClickInfo()
		{
            if (OnRequest)
                return;

			Singleton2<PopupManager3>.Instance.ShowTimeZoneInfoPopup();
		}

		private bool Changable
		{
			// True only when the picked entry differs from the club's stored offset, so
			// re-confirming the current zone sends nothing; UpdateUI copies this onto the confirm
			// button.
			get { return _time_zone_minute != TimeHelpers.TimezoneMinutes[_selectedIdx]; }
		}

        public override bool ShowPopup()
        {
            var rt = transform.GetComponent<RectTransform>();

            if(rt != null)
            {
                UiTextHelpers.ResetOffsets(rt);
            }
                

            _club_no = BundleExtensions.GetClubNo(_vParam, 0);
            _time_zone_minute = (short)_vParam.GetInt("time_zone_minute");

			int cnt = TimeHelpers.TimezoneMinutes.Count;

            // Every pooled item is hidden first, so any beyond the current count stay hidden; the
            // loop below reactivates only the first cnt.
            foreach (var item in _items)
                item.SetActive(false);

            while (_items.Count < cnt)
			{
                var item = GameObject.Instantiate(_originItem).transform;
                item.SetParent(_content.transform);
                item.localPosition = Vector3.zero;
                item.localScale = Vector3.one;
                item.localRotation = Quaternion.Euler(Vector3.zero);
                _items.Add(item.GetComponent<LobbyTimeZoneListItem>());
			}

            for (int i = 0; i < cnt; ++i)
			{
                // Copied on each pass so each listener captures its own index rather than the
                // shared loop variable.
                int index = i;
                var minutes = TimeHelpers.TimezoneMinutes[i];
                var item = _items[i];
				item.Disp(minutes);
				item.SetActive(true);
                if (_time_zone_minute == minutes)
				{
					// _selectedIdx isn't reset before the loop, so if no entry matches the stored
					// minutes it keeps its earlier value (0 on the first show).
					_selectedIdx = i;
					item.SetSelected(true);
				}
				else
				{
					item.SetSelected(false);
				}

				item.Button.onClick.AddListener(() => OnClickItem(index));
			}

            var rect = _scrollRect.content;
            // Content height is (item height + spacing) × count − spacing; e.g. 60 px items, 10 px
            // spacing and 4 items give 70×4−10 = 270, and Max keeps an empty list at 0.
            var height = Mathf.Max(0f, (_originItem.GetComponent<RectTransform>().sizeDelta.y + _content.spacing) * cnt - _content.spacing);
            UiTextHelpers.SetHeight(rect, height);
            UiTextHelpers.ScrollToItem(_scrollRect, _selectedIdx, cnt, 1, 0.5f);

            OnRequest =false;
            UpdateUI();

            return true;
        }

        public void OnClickConfirm()
		{
            if (!Changable || OnRequest)
                return;

            NetworkHub.Sender.EditClubAdminTimeZone(_club_no, TimeHelpers.TimezoneMinutes[_selectedIdx]);

            OnRequest = true;
        }

        public void SendTimeZoneChange()
		{
            if (!Changable || OnRequest)
                return;

            NetworkHub.Sender.EditClubAdminTimeZone(_club_no, TimeHelpers.TimezoneMinutes[_selectedIdx]);

            OnRequest = true;
        }

		public override PopupType2 PopupType
		{
			get { return PopupType2.ClubTimeZone; }
		}

        private void OnClickItem(int idx)
        {
			_selectedIdx = idx;
			for (int i = 0, count = _items.Count; i < count; ++i)
				_items[i].SetSelected(i == idx);
			UpdateUI();
		}

		public void OnClickClose2()
		{
            if (OnRequest)
                return;

            OnClickClose();
		}

		private void UpdateUI()
		{
            _buttonConfirm.interactable = Changable;
        }
	}

}
