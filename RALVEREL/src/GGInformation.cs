/*
 * Fills the rows of an information scroll view with localized text each time it is enabled, then
 * sizes the scroll content to fit. Disp passes one translation key to UiTextHelpers.Fit per item
 * index, with _min_height as its last argument. It then adds up the rect heights of the extra
 * objects and the items to set the content height, so the heights are read after Fit has run.
 */
using UnityEngine;
using UnityEngine.UI;

public class GGInformation : MonoBehaviour
{
	#region Fields

	[SerializeField] private GameObject[] _etc_objs = null;
	[SerializeField] private GameObject[] _item_objs = null;
    [SerializeField] private Text[] _item_texts = null;

	/// <summary>
	/// Public, so Unity serializes it and it can be set in the Inspector; it is the last argument
	/// of every Fit call.
	/// </summary>
	public long _min_height = 58;
    #endregion Fields

    private void OnEnable()
    {
        Disp();
    }

    public void Refresh()
	{}

	public void ClearInfo()
	{
	}

    public void Awake()
	{}

	public void Disp()
	{
		// Each index 0 to 6 maps to one key and higher indices get no text; _item_texts needs at
		// least as many entries as _item_objs, or indexing throws.
		for (int i = 0; i < _item_objs.Length; i++)
		{
			switch (i)
			{
				case 0:
					UiTextHelpers.Fit(_item_objs[i], _item_texts[i], Singleton2<LocalizationManager>.Instance.Translate("platinum_membership_benefits_1"), 0L, _min_height);
					break;
				case 1:
					UiTextHelpers.Fit(_item_objs[i], _item_texts[i], Singleton2<LocalizationManager>.Instance.Translate("platinum_membership_benefits_2"), 0L, _min_height);
					break;
				case 2:
					UiTextHelpers.Fit(_item_objs[i], _item_texts[i], Singleton2<LocalizationManager>.Instance.Translate("msg_loyalty_bonus"), 0L, _min_height);
					break;
				case 3:
					UiTextHelpers.Fit(_item_objs[i], _item_texts[i], Singleton2<LocalizationManager>.Instance.Translate("platinum_membership_benefits_3"), 0L, _min_height);
					break;
				case 4:
					UiTextHelpers.Fit(_item_objs[i], _item_texts[i], Singleton2<LocalizationManager>.Instance.Translate("platinum_membership_benefits_4"), 0L, _min_height);
					break;
				case 5:
					UiTextHelpers.Fit(_item_objs[i], _item_texts[i], Singleton2<LocalizationManager>.Instance.Translate("platinum_membership_benefits_5"), 0L, _min_height);
					break;
				case 6:
					UiTextHelpers.Fit(_item_objs[i], _item_texts[i], Singleton2<LocalizationManager>.Instance.Translate("membership_purchase_notes"), 0L, _min_height);
					break;
			}
		}

		// Content height is the sum of all rect heights, e.g. one etc object of 100 plus items of
		// 58 and 80 gives 238.
		float fHeigt = 0;

		// _etc_objs may be null and is then skipped, but _item_objs is read without a check.
		if(_etc_objs != null)
        {
			for (int i = 0; i < _etc_objs.Length; i++)
			{
				fHeigt += _etc_objs[i].GetComponent<RectTransform>().rect.height;
			}
		}

		for (int i = 0; i < _item_objs.Length; i++)
		{
			fHeigt += _item_objs[i].GetComponent<RectTransform>().rect.height;
		}

		 // Only the height in the content's sizeDelta changes; its width is kept.
		 var Size = base.gameObject.GetComponent<ScrollRect>().content.GetComponent<RectTransform>();
		 Size.sizeDelta = new Vector2(Size.sizeDelta.x,fHeigt);
	}
}
