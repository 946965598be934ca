/*
 * Lays out up to three reward entries (chips, coin count, ticket count) in a row, with plus signs
 * between them, and shares the row's free width among the visible texts. The numeric SetDisp
 * formats each value and passes the strings to the string SetDisp, where an empty string hides
 * that entry. The width used is the RectTransform width captured once, at Awake or the first
 * SetDisp, whichever comes first.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
public class GGMultiCurrencyClub : MonoBehaviour
{
	[SerializeField] private GameObject[] _plus_objs;
	[SerializeField] private GameObject[] _item_objs;
	[SerializeField] private GameObject[] _icon_objs;
	[SerializeField] private Text[] _item_texts;

	public float _min_width = 82;

	private bool _init_yn = false;
	private float _init_width = 0;

	public void SetDisp(int itemWidth, long chips, int coinID, int ticketID)
	{
		// A zero or negative value gives an empty string, so that entry is hidden.
		string chipu = 0 < chips ? NumberFormatting.FormatClubChip(itemWidth, chips, ScalingMode.Auto) : "";
		string coinu = 0 < coinID ? "x" + NumberFormatting.FormatGrouped(coinID) : "";
		string ticketu = 0 < ticketID ? "x" + NumberFormatting.FormatGrouped(ticketID) : "";

		SetDisp(itemWidth, chipu, coinu, ticketu);
	}

	public void SetDisp(int itemWidth, string chipu, string coinu, string ticketu)
	{
		InitIfNeed();

		int item_count = GetItemCount(chipu, coinu, ticketu);

		string[] strs = new string[]
		{
			chipu,
			coinu,
			ticketu,
		};

		// Starts from the captured width and subtracts each visible plus sign and icon, leaving
		// what is left for text.
		float hosei_width = _init_width;

		_plus_objs[0].SetActive (!string.IsNullOrEmpty(chipu) && !string.IsNullOrEmpty(coinu));
		if (_plus_objs[0].activeSelf == true)
		{
			hosei_width -= _plus_objs[0].GetComponent<RectTransform>().sizeDelta.x;
		}
		
		// The second plus sign shows when a ticket follows at least one earlier entry.
		_plus_objs[1].SetActive ((!string.IsNullOrEmpty(chipu) || !string.IsNullOrEmpty(coinu)) && !string.IsNullOrEmpty(ticketu));
		if (_plus_objs[1].activeSelf == true)
		{
			hosei_width -= _plus_objs[1].GetComponent<RectTransform>().sizeDelta.x;
		}

		for (int i = 0; i < 3; i++)
		{
			if (!string.IsNullOrEmpty(strs[i]))
			{
				hosei_width -= _icon_objs[i].GetComponent<RectTransform>().sizeDelta.x;
			}
		}
        
		for ( int i = 0; i < 3; i++)
		{
			_item_objs[i].SetActive(!string.IsNullOrEmpty(strs[i]));
		}

		// With nothing to show, every item is already hidden and no text is fitted, which also
		// avoids dividing by a zero all_length.
		if (item_count == 0)
			return;

		float[] kuri_width = new float[3];
		int all_length = strs[0].Length + strs[1].Length + strs[2].Length;
		for ( int i = 0; i < 3; i++)
		{
			if (!string.IsNullOrEmpty(strs[i]))
			{
				// Each text gets a share proportional to its length: strings of 3, 2 and 5
				// characters with 200 left give 60, 40 and 100.
				kuri_width[i] = hosei_width * strs[i].Length / all_length;
				UiTextHelpers.FitTextWithinParent(_item_texts[i].transform.parent, _item_texts[i], strs[i], kuri_width[i], _min_width, 0f);
			}
		}
	}

	private void Awake()
	{
		InitIfNeed();
	}

	void InitIfNeed()
	{
		if (_init_yn)
			return;

		_init_yn = true;
		// The width is read only once, so later resizing is not reflected.
		_init_width = GetComponent<RectTransform>().rect.width;
	}

	private int GetItemCount(string chipu, string coinu, string ticketu)
	{
			int count = 0;
			if (!string.IsNullOrEmpty(chipu))
				count++;
			if (!string.IsNullOrEmpty(coinu))
				count++;
			if (!string.IsNullOrEmpty(ticketu))
				count++;

			return count;
	}
}

}
