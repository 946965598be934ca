/*
 * Turns a DayStage into display text for data binding. Each conversion method returns the enum's
 * display name, except for one stage it replaces with localized text: day_final, shadow, separator
 * or set2. Converting back to a DayStage is not supported and throws.
 */
using System;
using Loxodon.Framework.Binding.Converters;

public class TicketLabelConverter : IConverter<DayStage, string>, IConverter, IDisposable
{
	public object ConvertBack(object value)
	{
		throw new NotSupportedException();
	}

	public DayStage ConvertBack(string value)
	{
		throw new NotSupportedException();
	}

	public void Dispose()
	{
	}

	/// <summary>
	/// The object overload unboxes into the typed overload, so a value that is not a boxed DayStage
	/// throws on the cast instead of falling back to a display name.
	/// </summary>
	public object Convert(object value)
	{
		return Convert((DayStage)value);
	}

	public string Convert(DayStage value)
	{
		if (value != DayStage.day_final)
		{
			return GeneralExtensions.GetDisplayName(value);
		}
		return Singleton2<LocalizationManager>.Instance.Translate("label_ticket_day1s");
	}

	public string ConvertShadowLabel(DayStage value)
	{
		if (value != DayStage.shadow)
		{
			return GeneralExtensions.GetDisplayName(value);
		}
		return Singleton2<LocalizationManager>.Instance.GetLocalizedText("Shadow");
	}

	public string ConvertSeparator(DayStage value)
	{
		if (value != DayStage.separator)
		{
			return GeneralExtensions.GetDisplayName(value);
		}
		return Singleton2<LocalizationManager>.Instance.GetLocalizedText("-");
	}

	public string ConvertSetLabel(DayStage value)
	{
		if (value != DayStage.set2)
		{
			return GeneralExtensions.GetDisplayName(value);
		}
		return Singleton2<LocalizationManager>.Instance.GetLocalizedText("atu_set2");
	}
}
