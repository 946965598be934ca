/*
 * Shows the detail header of a tournament: status badge, status label, countdown, three prize
 * amounts and a set of prize fields, all filled from a TournamentDetailPanel view model.
 * BindRowFields wires one-way bindings, so a change to the view model's Status runs the Status
 * setter. That setter picks which formatter the countdown calls for the new status. Each formatter
 * returns the time text and also rewrites the description label on every call, so the label
 * follows the formatter in use.
 */
using Loxodon.Framework.Binding.Builder;
using MPUIKIT;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Detail
{
    public class TourInfoDetailMainView : RALVEREL.ViewBase<TournamentDetailPanel>
    {
        [SerializeField] private MPImage _statusImage = default;
        [SerializeField] private Text _statusText = default;
        [SerializeField] private Text _statusTimeText = default;
        [SerializeField] private Text _statusDescText = default;

        [SerializeField] private RALVEREL.UICountDownTime _countDownTime = default;
        [SerializeField] private RALVEREL.GGMultiCurrency3 _totalMultiCurrency = default;
        [SerializeField] private RALVEREL.GGMultiCurrency3 _firstMultiCurrency = default;
        [SerializeField] private RALVEREL.GGMultiCurrency3 _nextMultiCurrency = default;
        [SerializeField] private RALVEREL.SerializableDictionary<PrizeInfoFlags, FieldView> _field = default;
        private TournamentDetailPanel.TournamentStatus _status;

        /// <summary>
        /// Formatter for Standby: sets the "resume in" label and returns a countdown with the same
        /// flags as the Announced and LateReg formatters.
        /// </summary>
        private string SeachTime(long time)
        {
            _statusDescText.text = Singleton2<LocalizationManager>.Instance.Translate("label_resume_in");
            return TimeHelpers.FormatCountdown(time, true, false);
        }

        /// <summary>
        /// Formatter for Running: treats the value as a Unix timestamp, converts it to local time
        /// and shows the seconds elapsed since then as hours, minutes and seconds, so this status
        /// counts up rather than down.
        /// </summary>
        private string OnTimeFormatRun(long time)
        {
            _statusDescText.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_running_time");
            return TimeHelpers.FormatHoursMinutesSeconds(TimeHelpers.SecondsSince(TimeHelpers.UnixToLocalDate(time, true)));
        }

        protected override void ApplyDataContext(TournamentDetailPanel viewModel)
        {
            base.ApplyDataContext(viewModel);

            // Each key's integer value picks the view model's MainField entry, so a key whose enum
            // value is 2 gets MainField[2]; every key in the dictionary must be a valid index
            // there.
            foreach (PrizeInfoFlags key in _field.Keys)
            {
                // Unity's bool conversion skips entries whose FieldView is unassigned or
                // destroyed.
                if (_field[key])
                    _field[key].SetViewModel(viewModel.MainField[(int)key]);
            }
        }

        public TournamentDetailPanel.TournamentStatus Status
        {
            get => _status;
            set
            {
                // Setting the same status again does nothing, so the formatter is only reassigned
                // when the status really changes.
                if (_status == value) return;
                _status = value;
                // The badge is hidden only for None and shown for every other status.
                UnityExtensions.SetActiveIfChanged(_statusImage.gameObject, _status != TournamentDetailPanel.TournamentStatus.None);
                switch (_status)
                {
                    case TournamentDetailPanel.TournamentStatus.Announced:
                        _countDownTime.OnTimeFormat = OnTimeFormatRegIn;
                        break;
                    case TournamentDetailPanel.TournamentStatus.Register:
                        _countDownTime.OnTimeFormat = OnTimeFormatRegTime;
                        break;
                    case TournamentDetailPanel.TournamentStatus.Running:
                        _countDownTime.OnTimeFormat = OnTimeFormatRun;
                        break;
                    case TournamentDetailPanel.TournamentStatus.LateReg:
                        _countDownTime.OnTimeFormat = OnTimeFormatLR;
                        break;
                    case TournamentDetailPanel.TournamentStatus.Standby:
                        _countDownTime.OnTimeFormat = SeachTime;
                        break;
                    // End sets a fixed label and does not assign a formatter, so the countdown
                    // keeps the one it already had.
                    case TournamentDetailPanel.TournamentStatus.End:
                        _statusDescText.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_ended_at");
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Formatter for Register: within a day of the target time the label reads as registering
        /// time, farther out as a start time; unlike the others it passes false as the first
        /// countdown flag.
        /// </summary>
        private string OnTimeFormatRegTime(long time)
        {
            _statusDescText.text = Singleton2<LocalizationManager>.Instance.Translate(TimeHelpers.IsMoreThanADayAway(_countDownTime.TargetTime) ? "label_mtt_start_at" : "label_mtt_info_status_registering_time");
            return TimeHelpers.FormatCountdown(time, false, false);
        }

        /// <summary>
        /// Formatter for Announced: the label switches between the "registration open" and
        /// "registration open in" wording depending on whether the target time is more than a day
        /// away.
        /// </summary>
        private string OnTimeFormatRegIn(long time)
        {
            _statusDescText.text = Singleton2<LocalizationManager>.Instance.Translate(TimeHelpers.IsMoreThanADayAway(_countDownTime.TargetTime) ? "label_mtt_reg_open" : "label_mtt_reg_open_in");
            return TimeHelpers.FormatCountdown(time, true, false);
        }

        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<RALVEREL.ViewBase<TournamentDetailPanel>, TournamentDetailPanel> bindingSet)
        {
            // Binding the view itself to Status is what triggers the formatter switch in the
            // setter.
            bindingSet.Bind(this).For(v => v.Status).To(vm => vm.Status).OneWay();

            bindingSet.Bind(_countDownTime).For(v => v.TargetTime).To(vm => vm.ShowTime).OneWay();
            bindingSet.Bind(_countDownTime).For(v => v.StopTime).To(vm => vm.StopTime).OneWay();

            bindingSet.Bind(_totalMultiCurrency).For(v => v.PrizeData).To(vm => vm.TotalMultiPrize).OneWay();
            bindingSet.Bind(_firstMultiCurrency).For(v => v.PrizeData).To(vm => vm.FirstMultiPrize).OneWay();
            bindingSet.Bind(_nextMultiCurrency).For(v => v.PrizeData).To(vm => vm.NextMultiPrize).OneWay();

            bindingSet.Bind(_statusText).For(v => v.text).To(vm => vm.StatusText).OneWay();
            bindingSet.Bind(_statusDescText).For(v => v.text).To(vm => vm.StatusHead).OneWay();
            bindingSet.Bind(_statusTimeText).For(v => v.color).To(vm => vm.StatusColor).OneWay();
            bindingSet.Bind(_statusImage).For(v => v.GradientEffect).To(vm => vm.StatusEffect).OneWay();
        }

        /// <summary>
        /// Formatter for LateReg: sets the late-registration label and returns the countdown.
        /// </summary>
        private string OnTimeFormatLR(long time)
        {
            _statusDescText.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_lr_time");
            return TimeHelpers.FormatCountdown(time, true, false);
        }
    }

}
