/// <summary>
/// Exposes the hand size of five and a translated no-low-hand label, which is looked up again on
/// each access.
/// </summary>
public static class HandRules
{
	public const int ValidHandCount = 5;

	public static string NoLowString => Singleton2<LocalizationManager>.Instance.Translate("label_no_low_hand_value");
}
