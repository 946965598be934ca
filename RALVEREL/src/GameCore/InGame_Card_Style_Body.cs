namespace RALVEREL
{
	/// <summary>
	/// インゲームでのカードスタイル表示.
	/// </summary>
	public class InGame_Card_Style_Body : UnityEngine.MonoBehaviour
	{
		/// <summary>
		/// スクロールビュー.
		/// </summary>
		[UnityEngine.SerializeField] private SuperScrollView.LoopListView2 _view = null;
		/// <summary>
		/// 表示Item.
		/// </summary>
		[UnityEngine.SerializeField] private TableSettingItem _item = null;

		/// <summary>
		/// 親クラス.
		/// </summary>
		private TableSettingPopup _parent = null;

		/// <summary>
		/// カードスタイル数.
		/// </summary>
		private int _card_styles = 0;
		/// <summary>
		/// 初期カードスタイル.
		/// </summary>
		private int _card_style_dx = 0;

		/// <summary>
		/// カードスタイルの移動.
		/// </summary>
		/// <param name="index">対象カードスタイル.</param>
		public void ScrollToCardStyleWide(int index)
		{
			// Indices outside 0 to _card_styles-1 are ignored, so a call made before Init, while
			// the count is 0, has no effect.
			if (index < 0 || _card_styles <= index) return;
			// The second argument is the offset passed to MovePanelToItemIndex; each
			// ScrollToCardStyle variant differs only in this offset.
			_view.MovePanelToItemIndex(index, 557);
		}

		/// <summary>
		/// カードスタイルの移動.
		/// </summary>
		/// <param name="index">対象カードスタイル.</param>
		public void change_card_style(int index)
		{
			if (index < 0 || _card_styles <= index) return;
			_view.MovePanelToItemIndex(index, 0);
		}

		/// <summary>
		/// カードスタイルの移動.
		/// </summary>
		/// <param name="index">対象カードスタイル.</param>
		public void ScrollToCardStyleMid(int index)
		{
			if (index < 0 || _card_styles <= index) return;
			_view.MovePanelToItemIndex(index, 240);
		}

		/// <summary>
		/// カードスタイルの移動.
		/// </summary>
		/// <param name="index">対象カードスタイル.</param>
		public void ScrollToCardStyleRight(int index)
		{
			// Unlike the other scroll methods this one rejects index 0, so the first style can
			// never be reached through it.
			if (index < 1 || index >= _card_styles) return;
			_view.MovePanelToItemIndex(index, 1202);
		}
		/// <summary>
		/// 初期化
		/// </summary>
		private void Start()
		{
			// The snap callbacks are set before InitListView so that the first snap after the
			// initial scroll reaches the parent.
			_view.mOnSnapNearestChanged = OnSnapChange;
			_view.mOnSnapItemFinished = OnSnapEnd;
			// The item count comes from an earlier Init-style call, so one of those must run
			// before Start; otherwise the list stays empty.
			_view.InitListView(_card_styles, GetItemAtRow, null);
			// The initial style is only scrolled to when at least one style exists; an
			// out-of-range saved style is dropped by the bounds check.
			if (0 < _card_styles) change_card_style(_card_style_dx);
		}

		/// <summary>
		/// 初期カードスタイル表示.
		/// </summary>
		/// <param name="parent">親クラス.</param>
		/// <param name="card_styles">表示カード種.</param>
		/// <param name="card_style">初期カードスタイル.</param>
		public void Init(TableSettingPopup parent, int card_styles, int card_style)
		{
			_parent = parent;
			_card_styles = card_styles;
			_card_style_dx = card_style;
		}

		/// <summary>
		/// 対象Itemの表示.
		/// </summary>
		/// <param name="item">表示対象Item.</param>
		/// <param name="index">表示対象Itemのカードスタイル情報.</param>
		private void SetItemInfo(SuperScrollView.LoopListViewItem2 item, int index)
		{
			if (null == item) return;
			TableSettingItem setting_item = item.GetComponent<TableSettingItem>();
			// Prefabs without a TableSettingItem are left as they are instead of throwing.
			if (setting_item != null)
			{
				setting_item.ShowInfo(index);
			}
		}

		/// <summary>
		/// Snapで位置固定(終了)
		/// </summary>
		/// <param name="view">ListView</param>
		/// <param name="item">Itemview</param>
		private void OnSnapEnd(SuperScrollView.LoopListView2 view, SuperScrollView.LoopListViewItem2 item)
		{
			if (null == item) return;

			_parent?.OnSnapEnd(item.ItemIndex);
		}

		/// <summary>
		/// Snapで位置固定
		/// </summary>
		/// <param name="view">ListView</param>
		/// <param name="item">Itemview</param>
		private void OnSnapChange(SuperScrollView.LoopListView2 view, SuperScrollView.LoopListViewItem2 item)
		{
			if (null == item) return;

			// Both the nearest-item change and the snap finish report through OnSnapEnd, so the
			// parent sees the selection while the view is still moving as well.
			_parent?.OnSnapEnd(item.ItemIndex);
		}

		/// <summary>
		/// 対象Itemの表示.
		/// </summary>
		/// <param name="view">ListView.</param>
		/// <param name="index">表示対象Itemのカードスタイル情報.</param>
		/// <returns>表示対象のItem.</returns>
		private SuperScrollView.LoopListViewItem2 GetItemAtRow(SuperScrollView.LoopListView2 view, int index)
		{
			// Items are pooled by the template's GameObject name, so the prefab registered with
			// the view must have the same name as _item.
			SuperScrollView.LoopListViewItem2 item = view.NewListViewItem(_item.name);

			SetItemInfo(item, index);

			return item;
		}

		/// <summary>
		/// 初期カードスタイル表示.
		/// </summary>
		/// <param name="parent">親クラス.</param>
		/// <param name="card_styles">表示カード種.</param>
		/// <param name="card_style">初期カードスタイル.</param>
		public void ApplyCardStyleConfig(TableSettingPopup parent, int card_styles, int card_style)
		{
			_parent = parent;
			_card_styles = card_styles;
			_card_style_dx = card_style;
		}

		/// <summary>
		/// 初期カードスタイル表示.
		/// </summary>
		/// <param name="parent">親クラス.</param>
		/// <param name="card_styles">表示カード種.</param>
		/// <param name="card_style">初期カードスタイル.</param>
		public void ConfigureCardStyles(TableSettingPopup parent, int card_styles, int card_style)
		{
			_parent = parent;
			_card_styles = card_styles;
			_card_style_dx = card_style;
		}
	}
}
