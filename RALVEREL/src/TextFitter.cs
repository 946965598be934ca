/*
 * Formats one stored string for a Unity Text and can first reconfigure how that Text sizes itself.
 * Every method uses the same guard, isResize with best fit already on. When it passes, the method
 * sets the font size to the larger of fontSize and resizeTextMaxSize and applies a best-fit flag
 * and a horizontal overflow mode. It then returns NumberFormatting.FormatBigBlindLabel for the
 * stored content and that Text. The methods differ only in the two settings they apply.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TextFitter : ITextFormatter
{
	private string _content;

	/// <summary>
	/// Turns best fit off and lets text overflow horizontally.
	/// </summary>
	public string GetOverflowTextNoFit(Text value, bool isResize, bool isNotAddedRtl = false)
	{
		// Turning best fit off means later calls on the same Text skip this block, because the
		// guard needs it on.
		if (isResize && value.resizeTextForBestFit)
		{
			// Example: fontSize 20 with resizeTextMaxSize 40 becomes a fixed 40, while a fontSize
			// of 48 stays 48.
			int num = Math.Max(value.fontSize, value.resizeTextMaxSize);
			value.resizeTextForBestFit = false;
			value.fontSize = num;
			value.horizontalOverflow = HorizontalWrapMode.Overflow;
		}
		return NumberFormatting.FormatBigBlindLabel(this._content, value);
	}

	/// <summary>
	/// Turns best fit off and wraps text horizontally.
	/// </summary>
	public string GetWrappedTextNoFit(Text value, bool isResize, bool isNotAddedRtl = false)
	{
		if (isResize && value.resizeTextForBestFit)
		{
			int num = Math.Max(value.fontSize, value.resizeTextMaxSize);
			value.resizeTextForBestFit = false;
			value.fontSize = num;
			value.horizontalOverflow = HorizontalWrapMode.Wrap;
		}
		return NumberFormatting.FormatBigBlindLabel(this._content, value);
	}

	/// <summary>
	/// The content is fixed for the object's lifetime, and every method formats this same string.
	/// </summary>
	public TextFitter(string content)
	{
		this._content = content;
	}

	/// <summary>
	/// Keeps best fit on while raising fontSize, so the guard still passes on later calls; text
	/// wraps.
	/// </summary>
	public string GetWrappedTextFit(Text value, bool isResize, bool isNotAddedRtl = false)
	{
		if (isResize && value.resizeTextForBestFit)
		{
			int num = Math.Max(value.fontSize, value.resizeTextMaxSize);
			value.resizeTextForBestFit = true;
			value.fontSize = num;
			value.horizontalOverflow = HorizontalWrapMode.Wrap;
		}
		return NumberFormatting.FormatBigBlindLabel(this._content, value);
	}

	/// <summary>
	/// Applies the same settings as GetOverflowTextNoFit.
	/// </summary>
	public string FormatText(Text value, bool isResize, bool isNotAddedRtl = false)
	{
		if (isResize && value.resizeTextForBestFit)
		{
			int num = Math.Max(value.fontSize, value.resizeTextMaxSize);
			value.resizeTextForBestFit = false;
			value.fontSize = num;
			value.horizontalOverflow = HorizontalWrapMode.Overflow;
		}
		return NumberFormatting.FormatBigBlindLabel(this._content, value);
	}

	/// <summary>
	/// Applies the same settings as GetWrappedTextFit.
	/// </summary>
	public string GetWrappedTextFitAlt(Text value, bool isResize, bool isNotAddedRtl = false)
	{
		if (isResize && value.resizeTextForBestFit)
		{
			int num = Math.Max(value.fontSize, value.resizeTextMaxSize);
			value.resizeTextForBestFit = true;
			value.fontSize = num;
			value.horizontalOverflow = HorizontalWrapMode.Wrap;
		}
		return NumberFormatting.FormatBigBlindLabel(this._content, value);
	}

	/// <summary>
	/// Applies the same settings as GetWrappedTextNoFit.
	/// </summary>
	public string GetWrappedTextStatic(Text value, bool isResize, bool isNotAddedRtl = false)
	{
		if (isResize && value.resizeTextForBestFit)
		{
			int num = Math.Max(value.fontSize, value.resizeTextMaxSize);
			value.resizeTextForBestFit = false;
			value.fontSize = num;
			value.horizontalOverflow = HorizontalWrapMode.Wrap;
		}
		return NumberFormatting.FormatBigBlindLabel(this._content, value);
	}

	/// <summary>
	/// Applies the same settings as GetWrappedTextNoFit.
	/// </summary>
	public string GetWrappedTextStaticAlt(Text value, bool isResize, bool isNotAddedRtl = false)
	{
		if (isResize && value.resizeTextForBestFit)
		{
			int num = Math.Max(value.fontSize, value.resizeTextMaxSize);
			value.resizeTextForBestFit = false;
			value.fontSize = num;
			value.horizontalOverflow = HorizontalWrapMode.Wrap;
		}
		return NumberFormatting.FormatBigBlindLabel(this._content, value);
	}

	/// <summary>
	/// Applies the same settings as GetWrappedTextNoFit.
	/// </summary>
	public string GetWrappedTextStaticBase(Text value, bool isResize, bool isNotAddedRtl = false)
	{
		if (isResize && value.resizeTextForBestFit)
		{
			int num = Math.Max(value.fontSize, value.resizeTextMaxSize);
			value.resizeTextForBestFit = false;
			value.fontSize = num;
			value.horizontalOverflow = HorizontalWrapMode.Wrap;
		}
		return NumberFormatting.FormatBigBlindLabel(this._content, value);
	}
}
