/// <summary>
/// Turns one ClubLevelInfo into the display strings and text colour for one row of a tournament
/// blind table. Initialize fills the observable properties after the base class has stored the
/// info. A level with a non-zero multiDay becomes an end-of-day row that shows only a localized
/// label, and any other level shows its level number, blinds, ante and interval.
/// </summary>
public class BlindItemViewModel : ViewModelBase3<ClubLevelInfo> {
	public readonly RALVEREL.ObsProperty<bool> IsMultiDayEndLv = new RALVEREL.ObsProperty<bool> (false);
	public readonly RALVEREL.ObsProperty<bool> IsCurrentLv = new RALVEREL.ObsProperty<bool> (false);
	public readonly RALVEREL.ObsProperty<string> Lv = new RALVEREL.ObsProperty<string> ();
	public readonly RALVEREL.ObsProperty<string> Blind = new RALVEREL.ObsProperty<string> ();
	public readonly RALVEREL.ObsProperty<string> Ante = new RALVEREL.ObsProperty<string> ();
	public readonly RALVEREL.ObsProperty<string> Minute = new RALVEREL.ObsProperty<string> ();
	public readonly RALVEREL.ObsProperty<string> EndDay = new RALVEREL.ObsProperty<string> ();
	public readonly RALVEREL.ObsProperty<UiThemeElement> TextColor = new RALVEREL.ObsProperty<UiThemeElement> ();

	public BlindItemViewModel(Loxodon.Framework.Services.IServiceContainer container, long id = -1L) : base (container, id) {

	}

	public override void Initialize (ClubLevelInfo info) {
		base.Initialize(info);

		IsCurrentLv.Value = info.isCurrentLv;
		// The current level gets its own theme element so it stands out from the other rows.
		TextColor.Value = IsCurrentLv.Value ? UiThemeElement.TourInfoBlindCurrentLvText : UiThemeElement.TourInfoBlindText;
		
		IsMultiDayEndLv.Value = info.multiDay != 0;

		if (IsMultiDayEndLv.Value) {
			// The translation key is built from the day number. For example, multiDay 2 looks up
			// "label_end_day_2".
			EndDay.Value = string.Format(Singleton2<LocalizationManager>.Instance.Translate(string.Format("label_end_day_{0}", info.multiDay)));

			// Blanks the numeric columns so a reused view model does not show values from an
			// earlier level.
			Minute.Value = Ante.Value = Blind.Value = Lv.Value = string.Empty;
		} else {
			this.EndDay.Value = string.Empty;
			this.Lv.Value = NumberFormatting.FormatGrouped(info.lv);

			// For the SixPlusHo variant only the small blind is shown. Any other variant shows
			// "sb/bb", each part formatted for the club given by clubNo.
			this.Blind.Value = PokerGameExtensions.GetVariant(info.si_no) == GameVariant2.SixPlusHo ? 
				NumberFormatting.FormatChipsForMode(true, info.clubNo, info.blind.sb) :
				NumberFormatting.FormatChipsForMode(true, info.clubNo, info.blind.sb) + "/" + NumberFormatting.FormatChipsForMode(true, info.clubNo, info.blind.bb);
			this.Ante.Value = NumberFormatting.FormatChipsForMode(true, info.clubNo, info.blind.ante);
			// Formats the blind interval as a minutes:seconds clock string.
			this.Minute.Value = TimeHelpers.FormatClockMinutesSeconds(info.blind.interval);	
		}
	}
}
