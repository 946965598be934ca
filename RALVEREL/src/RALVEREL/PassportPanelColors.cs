/*
 * Holds one ColorEntry for each text field of a country's live event passport panel. The
 * constructor passes the same country code, plus a format string, to each entry. Each format
 * places a {0} slot before a field suffix, so string.Format with a code such as "kr" and the venue
 * label format gives "kr_venue_label".
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// Serializable lets Unity store the public ColorEntry fields when this class is a field of a
    /// serialized component.
    /// </summary>
    [Serializable]
    public class PassportPanelColors
    {
        const string FormatTitleText = "{0}_live_event_title";
        const string FormatStartDateTitleText = "{0}_start_date_label";
        const string FormatStartDateContentText = "{0}_start_date_value";
        const string FormatVenueTitleText = "{0}_venue_label";
        const string FormatVenueContentText = "{0}_venue_value";
        const string FormatEligibleTitleText = "{0}_eligible_label";
        const string FormatEligibleValueText = "{0}_eligible_value";

        public ColorEntry TitleText;
        public ColorEntry StartDateTitleText;
        public ColorEntry StartDateContentText;
        public ColorEntry VenueTitleText;
        public ColorEntry VenueContentText;
        public ColorEntry EligibleTitleText;
        public ColorEntry EligibleValueText;

        /// <summary>
        /// All seven entries are built from the same countryCode; only the format differs.
        /// </summary>
        public PassportPanelColors(string countryCode)
        {
            TitleText = new ColorEntry(countryCode, FormatTitleText);
            StartDateTitleText = new ColorEntry(countryCode, FormatStartDateTitleText);
            StartDateContentText = new ColorEntry(countryCode, FormatStartDateContentText);
            VenueTitleText = new ColorEntry(countryCode, FormatVenueTitleText);
            VenueContentText = new ColorEntry(countryCode, FormatVenueContentText);
            EligibleTitleText = new ColorEntry(countryCode, FormatEligibleTitleText);
            EligibleValueText = new ColorEntry(countryCode, FormatEligibleValueText);
        }
    }
}
