/*
 * Runs an auto-advancing banner carousel over a serialized texture array in a SuperScrollView loop
 * list. A timer counts up while the user is not dragging. Once it reaches _interval, the carousel
 * moves to the next banner and wraps around after the last one.
 */
using SuperScrollView;
using UnityEngine;
using UnityEngine.UI;

namespace Main_Banner
{
	[DisallowMultipleComponent]
	public sealed class MB_Handler : MonoBehaviour
	{
		[SerializeField]
		private LoopListView2 _view;

		[SerializeField]
		private GameObject _original;

		[SerializeField]
		private Texture[] _img;

		[SerializeField]
		private float _interval;

		private int _curIdx;

		private float _timer;

		private LoopListViewItem2 OnGetItemByIndex2(LoopListView2 listView, int index)
		{
			LoopListViewItem2 loopListViewItem = listView.NewListViewItem(_original.name);
			loopListViewItem.GetComponent<RawImage>().texture = _img[index];
			return loopListViewItem;
		}

		private void Start()
		{
			LoopListViewInitParam param = new LoopListViewInitParam
			{
				mSmoothDumpRate = 0.1f,
				mSnapVecThreshold = 99999f
			};
			// A null texture array gives an empty list.
			_view.InitListView((_img != null) ? _img.Length : 0, OnGetItemByIndex2, param);
		}

		private void Update()
		{
			if (_view.IsDraging)
			{
				_timer = 0f;
				return;
			}
			_timer += Time.deltaTime;
			if (!(_timer < _interval))
			{
				NextBanner();
			}
		}

		private void NextBanner()
		{
			_timer = 0f;
			if (_img == null || _img.Length == 0)
			{
				return;
			}
			int shownIdx = _view.CurSnapNearItemIndex;
			if (shownIdx >= 0)
			{
				_curIdx = shownIdx;
			}
			// Continues from the item the list is snapped nearest to. With 3 images and item 2
			// showing, (2 + 1) % 3 gives 0, the first banner.
			_curIdx = (_curIdx + 1) % _img.Length;
			_view.MovePanelToItemIndex(_curIdx, 0f);
		}
	}
}
