/*
 * Applies one text-fitting style to a Unity Text and returns the stored content unchanged. Every
 * public method calls ApplyFit with a fixed best-fit flag and a fixed horizontal overflow mode.
 * The methods differ only in that pair, and none of them reads the extra parameter. Settings
 * change only when the caller passes fit and the Text does not already use best fit.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TextFitStyle : ITextFormatter
{
	private string _content;

	public TextFitStyle(string content)
	{
		_content = content;
	}

	/// <summary>
	/// Raising resizeTextMaxSize to at least fontSize keeps best fit from capping below the set
	/// size. For example, fontSize 30 with a max of 24 becomes 30. When bestFit is false the guard
	/// stays open, so a later call can still apply a style.
	/// </summary>
	private string ApplyFit(Text text, bool fit, bool bestFit, HorizontalWrapMode overflow)
	{
		if (fit && !text.resizeTextForBestFit)
		{
			text.resizeTextForBestFit = bestFit;
			text.resizeTextMaxSize = Math.Max(text.fontSize, text.resizeTextMaxSize);
			text.horizontalOverflow = overflow;
		}
		return _content;
	}

	public string FormatText(Text text, bool fit, bool extra = false)
	{
		// Best fit with wrapping. ApplyLabelFitWrap, ApplyValueFitWrap and ApplyUnitFitWrap use
		// the same pair.
		return ApplyFit(text, fit, true, HorizontalWrapMode.Wrap);
	}

	public string ApplyNoFitOverflowTitle(Text text, bool fit, bool extra = false)
	{
		// No best fit, with overflow. The caption, badge and amount methods use the same pair.
		return ApplyFit(text, fit, false, HorizontalWrapMode.Overflow);
	}

	public string ApplyFitOverflowBody(Text text, bool fit, bool extra = false)
	{
		// Best fit with overflow. The note, status and message methods use the same pair.
		return ApplyFit(text, fit, true, HorizontalWrapMode.Overflow);
	}

	public string ApplyCaptionNoFitOverflow(Text text, bool fit, bool extra = false)
	{
		return ApplyFit(text, fit, false, HorizontalWrapMode.Overflow);
	}

	public string ApplyLabelFitWrap(Text text, bool fit, bool extra = false)
	{
		return ApplyFit(text, fit, true, HorizontalWrapMode.Wrap);
	}

	public string ApplyNoFitWrap(Text text, bool fit, bool extra = false)
	{
		// No best fit, with wrapping. The footer, tag, count, button and prompt methods use the
		// same pair.
		return ApplyFit(text, fit, false, HorizontalWrapMode.Wrap);
	}

	public string ApplyFooterNoFitWrap(Text text, bool fit, bool extra = false)
	{
		return ApplyFit(text, fit, false, HorizontalWrapMode.Wrap);
	}

	public string ApplyNoteFitOverflow(Text text, bool fit, bool extra = false)
	{
		return ApplyFit(text, fit, true, HorizontalWrapMode.Overflow);
	}

	public string ApplyTagNoFitWrap(Text text, bool fit, bool extra = false)
	{
		return ApplyFit(text, fit, false, HorizontalWrapMode.Wrap);
	}

	public string ApplyBadgeNoFitOverflow(Text text, bool fit, bool extra = false)
	{
		return ApplyFit(text, fit, false, HorizontalWrapMode.Overflow);
	}

	public string ApplyValueFitWrap(Text text, bool fit, bool extra = false)
	{
		return ApplyFit(text, fit, true, HorizontalWrapMode.Wrap);
	}

	public string ApplyUnitFitWrap(Text text, bool fit, bool extra = false)
	{
		return ApplyFit(text, fit, true, HorizontalWrapMode.Wrap);
	}

	public string ApplyCountNoFitWrap(Text text, bool fit, bool extra = false)
	{
		return ApplyFit(text, fit, false, HorizontalWrapMode.Wrap);
	}

	public string ApplyStatusFitOverflow(Text text, bool fit, bool extra = false)
	{
		return ApplyFit(text, fit, true, HorizontalWrapMode.Overflow);
	}

	public string ApplyMessageFitOverflow(Text text, bool fit, bool extra = false)
	{
		return ApplyFit(text, fit, true, HorizontalWrapMode.Overflow);
	}

	public string ApplyButtonNoFitWrap(Text text, bool fit, bool extra = false)
	{
		return ApplyFit(text, fit, false, HorizontalWrapMode.Wrap);
	}

	public string ApplyPromptNoFitWrap(Text text, bool fit, bool extra = false)
	{
		return ApplyFit(text, fit, false, HorizontalWrapMode.Wrap);
	}

	public string ApplyAmountNoFitOverflow(Text text, bool fit, bool extra = false)
	{
		return ApplyFit(text, fit, false, HorizontalWrapMode.Overflow);
	}
}
