/*
 * Shows a hand description text and sets this element's RectTransform height from one of two
 * serialized styles, single-line or double-line.
 */
using System;
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

public class PlayerHandValue : UIMonoBehaviour
{
	[SerializeField]
	private Text _hand_text;

	[SerializeField]
	private Style _styleSingleLine;

	[SerializeField]
	private Style _styleDoubleLine;

	public void SetHandText(string text, int lineCount)
	{
		_hand_text.text = text;
		// Any count other than 1, including 0, picks the double-line style.
		ApplyStyle((lineCount == 1) ? _styleSingleLine : _styleDoubleLine);
	}

	public void SetHandTextWithHeight(string text, int lineCount)
	{
		_hand_text.text = text;
		ApplyDisplayStyle((lineCount == 1) ? _styleSingleLine : _styleDoubleLine);
	}

	public void SetDisp(string text, int lineCount)
	{
		_hand_text.text = text;
		ApplyDisplayStyle((lineCount == 1) ? _styleSingleLine : _styleDoubleLine);
	}

	/// <summary>
	/// Clearing leaves the current height unchanged.
	/// </summary>
	public void Clear()
	{
		_hand_text.text = string.Empty;
	}

	public void ClearText()
	{
		_hand_text.text = string.Empty;
	}

	private void ApplyInvertedStyle(Style style)
	{
		UiTextHelpers.SetHeight(rectTransform, style.Height);
	}

	private void ApplyStyle(Style style)
	{
		UiTextHelpers.SetHeight(rectTransform, style.Height);
	}

	public void SetHandTextInverted(string text, int lineCount)
	{
		_hand_text.text = text;
		// Here the test is against 0, so a count of 1 picks the double-line style, unlike in
		// SetHandText.
		ApplyInvertedStyle((lineCount == 0) ? _styleSingleLine : _styleDoubleLine);
	}

	/// <summary>
	/// All three Apply methods do the same thing: they set the height from the style.
	/// </summary>
	private void ApplyDisplayStyle(Style style)
	{
		UiTextHelpers.SetHeight(rectTransform, style.Height);
	}

	public PlayerHandValue()
	{
	}

	[Serializable]
	public class Style
	{
		[SerializeField]
		public float Height;
	}
}
