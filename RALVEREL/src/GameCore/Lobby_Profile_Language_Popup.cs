/*
 * Shows a scrollable list of the available languages, lets the user pick one, and applies the
 * choice. ShowPopup builds one item per language, sorted by SettingOrder, marks the saved setting
 * and scrolls it into view. Clicking an item updates _settingIndex and the highlight.
 * OnClickChange then either closes, shows a warning, or runs ChangeTask, which saves the index,
 * calls NetworkHub.Sender.ChangeSetting and closes behind a loading overlay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class Lobby_Profile_Language_Popup : FullPopupMonoBehaviour
	{
		public override PopupType2 PopupType
		{
			get { return PopupType2.LanguagePopup; }
		}

		[SerializeField] private GameObject _origin;
		[SerializeField] private ScrollRect _scrollRect;
		[SerializeField] private VerticalLayoutGroup _contentLayout;
		private List<Lobby_Profile_Language_Item> _items;
		/// <summary>
		/// Setting index of the selected language, not its position in the sorted list;
		/// OnClickChange compares it with the saved index to see whether anything changed.
		/// </summary>
		private int _settingIndex;
		private async UniTaskVoid ChangeTask()
		{
            Singleton2<LocalizationManager>.Instance.SaveSettingIndex(this._settingIndex);
            NetworkHub.Sender.ChangeSetting();
            Singleton2<PopupManager3>.Instance.ShowLoading(true, true, "", true, 11f);
            SceneRouter.ClearFocus();
            // Keeps the loading overlay up for one second before closing the popup and hiding it.
            await UniTask.Delay(1000);
            this.OnClickClose();
            Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);
        }
		public void OnClickChange()
		{
			if (Singleton2<LocalizationManager>.Instance.LoadSettingIndex() == this._settingIndex)
			{
				this.OnClickClose();
				return;
			}
			// In a standalone build the change is refused with a warning while TableManager counts
			// any table, and the popup closes without saving.
			if (AppEnvironment.IsStandaloneBuild())
			{
				if (0 < Singleton2<TableManager>.Instance.Count)
				{
					Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_change_language"), MessageBoxKind.Warning, -1L);
					this.OnClickClose();
					return;
				}
			}
			ChangeTask().Forget();
		}
		private void onDropDownListClicked_New(int nIndex)
		{
			this._settingIndex = nIndex;
			// Highlights only the item whose setting index matches the clicked one.
			foreach (var item in this._items)
			{
				item.Select(this._settingIndex == item.SettingIndex, false);
			}
		}
		public override bool ShowPopup()
		{
			RectTransform component = base.transform.GetComponent<RectTransform>();
			if (component != null)
			{
				UiTextHelpers.ResetOffsets(component);
			}
			this._settingIndex = Singleton2<LocalizationManager>.Instance.LoadSettingIndex();
			this._items = new List<Lobby_Profile_Language_Item>();
			var langTypeList = Singleton2<LocalizationManager>.Instance.GetLanguages().ToList();
			langTypeList.Sort((a, b) =>
			{
				if (a.SettingOrder <= b.SettingOrder)
					return -1;
				else
					return 1;
			});
			int tempSettingIndex = 0;
			for (int i = 0, count = langTypeList.Count; i < count; i++)
			{
				var langType = langTypeList[i];
				// SetParent keeps the world position, so the local rotation, scale and position
				// are reset afterwards to place the clone under the content.
				var newObj = UnityEngine.Object.Instantiate<GameObject>(this._origin).transform;
				newObj.SetParent(this._scrollRect.content);
				newObj.localRotation = Quaternion.Euler(Vector3.zero);
				newObj.localScale = Vector3.one;
				newObj.localPosition = Vector3.zero;
				var item = newObj.GetComponent<Lobby_Profile_Language_Item>();
				item.SetDisp(langType, this.onDropDownListClicked_New);
				var isSame = item.SettingIndex == this._settingIndex;
				if (isSame)
				{
					// Stores the list position of the saved language, not its setting index, for
					// the scroll calculation below.
					tempSettingIndex = i;
				}
				item.Select(isSame, true);
				this._items.Add(item);
			}
			var itemCount = langTypeList.Count;
			if (itemCount > 1)
			{
				var itemSize = this._origin.GetComponent<RectTransform>().rect.height;
				// Example: item height 100, spacing 10, five items and the saved language at
				// position 2 give a total of 540 and an offset of 220; with a 200 viewport the
				// position is 1 - 220/340, about 0.35.
				var allItemHeight = (itemSize * itemCount) + _contentLayout.spacing * Mathf.Max(0, itemCount - 1);
				var curItemHeight = (itemSize * tempSettingIndex) + _contentLayout.spacing * Mathf.Max(0, tempSettingIndex);
				var viewportHeight = this._scrollRect.viewport.rect.height;
				// When the content is shorter than the viewport the ratio is negative, Max turns
				// it into 0 and the list stays at the top (1); equal heights are skipped so the
				// division never divides by zero.
				if (allItemHeight > 0 && viewportHeight > 0 && Mathf.Abs(allItemHeight - viewportHeight) > float.Epsilon)
				{
					this._scrollRect.verticalNormalizedPosition = Mathf.Clamp01(1f - Mathf.Max(0, curItemHeight / (allItemHeight - viewportHeight)));
				}
			}
			return true;
		}
	}
}
