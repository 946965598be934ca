/// <summary>
/// Returns the translated "&lt;id&gt;_eligible" text when that key exists; a blank id or a missing
/// key gives false and an empty title.
/// </summary>
public static class EligibilityText
{
	public static bool TryGetEligibleText(string stickerId, out string title)
	{
		title = string.Empty;
		if (string.IsNullOrWhiteSpace(stickerId) || !Singleton2<LocalizationManager>.Instance.ContainsKey(stickerId + "_eligible"))
		{
			return false;
		}
		title = Singleton2<LocalizationManager>.Instance.Translate(stickerId + "_eligible");
		return true;
	}
}
