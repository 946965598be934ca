/*
 * Implements ITextFormatter with methods that all return an empty string, whatever target Text and
 * flags they receive. They never read or change the target.
 */
using UnityEngine.UI;

public class TextValueResolver : ITextFormatter {
	/// <summary>
	/// Each method has the same shape, a Text target with primary and optional secondary flags.
	/// None of them uses its arguments or differs in result.
	/// </summary>
	public string ResolveString(Text target, bool primary, bool secondary = false)
	{
		return string.Empty;
	}

	public string ResolveName(Text target, bool primary, bool secondary = false)
	{
		return string.Empty;
	}

	public string ResolveLabel(Text target, bool primary, bool secondary = false)
	{
		return string.Empty;
	}

	public string ResolveAmount(Text target, bool primary, bool secondary = false)
	{
		return string.Empty;
	}

	public string ResolveStatus(Text target, bool primary, bool secondary = false)
	{
		return string.Empty;
	}

	public string ResolveTitle(Text target, bool primary, bool secondary = false)
	{
		return string.Empty;
	}

	public string FormatText(Text target, bool primary, bool secondary = false)
	{
		return string.Empty;
	}

	public string ResolveMessage(Text target, bool primary, bool secondary = false)
	{
		return string.Empty;
	}

	public string ResolveDescription(Text target, bool primary, bool secondary = false)
	{
		return string.Empty;
	}

	public string ResolveValue(Text target, bool primary, bool secondary = false)
	{
		return string.Empty;
	}
}
