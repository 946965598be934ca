/*
 * Holds the colour entries for one prefixed theme of a sate item row and its popup, and picks
 * which per-state colour group applies to a tour. The constructor builds all twenty entries by
 * pairing the same prefix with each format key: fourteen single entries, plus six TourStateColors
 * groups of four keys each. After construction, callers read the fields directly or go through
 * SelectByPhaseNamedReason, which maps a phase and timer state to one of the six groups. The class
 * is Serializable, so its public fields can also come from serialized data.
 */
using System;
using UnityEngine;
using LocalizedText = ColorEntry;

namespace RALVEREL
{
    [Serializable]
    public class SateItemColors
    {
        /// <summary>
        /// Each format key has one {0} slot ahead of a fixed suffix. The key is handed unformatted
        /// to the entry constructor together with the prefix. The keys are private, so this list
        /// fixes which colours an instance can carry.
        /// </summary>
        private const string FormatTitleText = "{0}_sate_item_title_text_color";
        private const string FormatEligibleTitleText = "{0}_sate_item_eligibility_title_text_color";
        private const string FormatEligibleContentText = "{0}_sate_item_eligibility_buyin_text_color";

        private const string FormatPlayerImage = "{0}_sate_item_player_image_color";
        private const string FormatPlayerText = "{0}_sate_item_player_text_color";
        private const string FormatStartTimeImage = "{0}_sate_item_start_time_image_color";
        private const string FormatStarTimeText = "{0}_sate_item_start_time_text_color";
        private const string FormatPrizeImage = "{0}_sate_item_prize_image_color";
        private const string FormatPrizeText = "{0}_sate_item_prize_text_color";
        private const string FormatLDollarImage = "{0}_sate_item_ldollar_image_color";
        private const string FormatLDollarText = "{0}_sate_item_ldollar_text_color";

        private const string FormatPrizePlusSymbol = "{0}_sate_item_prize_plus_color";

        /// <summary>
        /// Each state block below supplies, in order, a state-text key, a time key and two gradient
        /// keys. This matches the argument order of the TourStateColors calls in the constructor.
        /// </summary>
        private const string FormatRunningStateText = "{0}_sate_item_state_running_text_color";
        private const string FormatRunningTimeText = "{0}_sate_item_state_running_time_color";
        private const string FormatRunningGradient1 = "{0}_sate_item_state_running_gradient_1_color";
        private const string FormatRunningGradient2 = "{0}_sate_item_state_running_gradient_2_color";

        private const string FormatRegStateText = "{0}_sate_item_state_reg_text_color";
        private const string FormatRegTimeText = "{0}_sate_item_state_reg_time_color";
        private const string FormatRegGradient1 = "{0}_sate_item_state_reg_gradient_1_color";
        private const string FormatRegGradient2 = "{0}_sate_item_state_reg_gradient_2_color";

        private const string FormatLateRegStateText = "{0}_sate_item_state_latereg_text_color";
        private const string FormatLateRegTimeText = "{0}_sate_item_state_latereg_time_color";
        private const string FormatLateRegGradient1 = "{0}_sate_item_state_latereg_gradient_1_color";
        private const string FormatLateRegGradient2 = "{0}_sate_item_state_latereg_gradient_2_color";

        private const string FormatStandByStateText = "{0}_sate_item_state_standby_text_color";
        private const string FormatStandByTimeText = "{0}_sate_item_state_standby_time_color";
        private const string FormatStandByGradient1 = "{0}_sate_item_state_standby_gradient_1_color";
        private const string FormatStandByGradient2 = "{0}_sate_item_state_standby_gradient_2_color";

        private const string FormatAnnouncedStateText = "{0}_sate_item_state_announced_text_color";
        private const string FormatAnnouncedTimeText = "{0}_sate_item_state_announced_time_color";
        private const string FormatAnnouncedGradient1 = "{0}_sate_item_state_announced_gradient_1_color";
        private const string FormatAnnouncedGradient2 = "{0}_sate_item_state_announced_gradient_2_color";

        private const string FormatEndedStateText = "{0}_sate_item_state_ended_text_color";
        private const string FormatEndedTimeText = "{0}_sate_item_state_ended_time_color";
        private const string FormatEndedGradient1 = "{0}_sate_item_state_ended_gradient_1_color";
        private const string FormatEndedGradient2 = "{0}_sate_item_state_ended_gradient_2_color";
        /// <summary>
        /// These two keys use the sate_popup segment instead of sate_item, while still sharing the
        /// same prefix slot.
        /// </summary>
        private const string FormatPopupImage = "{0}_sate_popup_bg_color";
        private const string FormatBackIcon = "{0}_sate_popup_back_icon_color";

        /// <summary>
        /// Public and mutable, so a caller can replace one entry after construction without
        /// touching the others.
        /// </summary>
        public LocalizedText TitleText;
        public LocalizedText EligibleTitleText;
        public LocalizedText EligibleContentText;
        public LocalizedText PlayerImage;
        public LocalizedText PlayerText;
        public LocalizedText StartTimeImage;
        public LocalizedText StarTimeText;
        public LocalizedText PrizeImage;
        public LocalizedText PrizeText;
        public LocalizedText LDollarImage;
        public LocalizedText LDollarText;

        public LocalizedText PrizePlusSymbol;

        public LocalizedText PopupImage;

        public LocalizedText BackIcon;

        /// <summary>
        /// One group per tour display state, chosen by SelectByPhaseNamedReason.
        /// </summary>
        public TourStateColors Running;
        public TourStateColors Reg;
        public TourStateColors LateReg;
        public TourStateColors StandBy;
        public TourStateColors Announced;
        public TourStateColors Ended;

        /// <summary>
        /// Phase is checked first: view, Registration and end pick Announced, Reg and Ended
        /// whatever the timer state is, so Registration with standby still returns Reg. Any other
        /// phase falls through to the timer state, where time gives LateReg, standby gives StandBy
        /// and every other value gives Running.
        /// </summary>
        public TourStateColors SelectByPhaseNamedReason(TableSessionEvent phase, TimerState reason)
        {
            switch (phase)
            {
                case TableSessionEvent.view:
                    return this.Announced;
                case TableSessionEvent.Registration:
                    return this.Reg;
                case TableSessionEvent.end:
                    return this.Ended;
                default:
                    // Reached only for phases other than the three above. This inner switch has no
                    // default, so unmatched timer states leave it and return Running below.
                    switch (reason)
                    {
                        case TimerState.time:
                            return this.LateReg;
                        case TimerState.standby:
                            return this.StandBy;
                    }
                    return this.Running;
            }
        }

        /// <summary>
        /// Every entry is built from the same prefix, so two instances with different prefixes
        /// differ only in which keys they read. The prefix is passed through unchecked, so a null
        /// or empty value reaches each entry constructor as given.
        /// </summary>
        public SateItemColors(string prefix)
        {
            this.TitleText = new LocalizedText(prefix, FormatTitleText);
            this.EligibleTitleText = new LocalizedText(prefix, FormatEligibleTitleText);
            this.EligibleContentText = new LocalizedText(prefix, FormatEligibleContentText);
            this.PlayerImage = new LocalizedText(prefix, FormatPlayerImage);
            this.PlayerText = new LocalizedText(prefix, FormatPlayerText);
            this.StartTimeImage = new LocalizedText(prefix, FormatStartTimeImage);
            this.StarTimeText = new LocalizedText(prefix, FormatStarTimeText);
            this.PrizeImage = new LocalizedText(prefix, FormatPrizeImage);
            this.PrizeText = new LocalizedText(prefix, FormatPrizeText);
            this.LDollarImage = new LocalizedText(prefix, FormatLDollarImage);
            this.LDollarText = new LocalizedText(prefix, FormatLDollarText);
            this.PrizePlusSymbol = new LocalizedText(prefix, FormatPrizePlusSymbol);

            this.PopupImage = new LocalizedText(prefix, FormatPopupImage);

            this.BackIcon = new LocalizedText(prefix, FormatBackIcon);

            // Argument order for each group is state text, time text, gradient 1, gradient 2.
            // Reordering the keys here would swap colours between those parts without any error.
            this.Running = new TourStateColors(prefix, FormatRunningStateText, FormatRunningTimeText, FormatRunningGradient1, FormatRunningGradient2);
            this.Reg = new TourStateColors(prefix, FormatRegStateText, FormatRegTimeText, FormatRegGradient1, FormatRegGradient2);
            this.LateReg = new TourStateColors(prefix, FormatLateRegStateText, FormatLateRegTimeText, FormatLateRegGradient1, FormatLateRegGradient2);
            this.StandBy = new TourStateColors(prefix, FormatStandByStateText, FormatStandByTimeText, FormatStandByGradient1, FormatStandByGradient2);
            this.Announced = new TourStateColors(prefix, FormatAnnouncedStateText, FormatAnnouncedTimeText, FormatAnnouncedGradient1, FormatAnnouncedGradient2);
            this.Ended = new TourStateColors(prefix, FormatEndedStateText, FormatEndedTimeText, FormatEndedGradient1, FormatEndedGradient2);
        }
    }
}
