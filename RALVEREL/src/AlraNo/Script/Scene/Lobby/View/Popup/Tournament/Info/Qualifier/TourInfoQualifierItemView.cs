/*
 * Shows one qualifier row of a recycled scroll list: BindRowFields ties the row's text, countdown,
 * prize, two colour themes and button to a LimitedRingVM, and also pushes the model's State into
 * this view. The countdown turns its remaining time into text through GetTimeText, which reads
 * that stored state, so both the state and the countdown target come from the same binding set.
 */
using DG.Tweening;
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Qualifier
{
	public class TourInfoQualifierItemView : LoxodonOSAScrollItemFixedView<LimitedRingVM>
	{
		[SerializeField] private Text _titleText;
		[SerializeField] private Text _headText;
		[SerializeField] private UICountDownTime _countDownTime;
		[SerializeField] private Text _eligibleText;
		[SerializeField] private GGMultiCurrency3 _prize;

		[SerializeField] private AlraNo.Script.Core.UI.ColorTheme.ColorThemeChange _headColor;
		[SerializeField] private AlraNo.Script.Core.UI.ColorTheme.ColorThemeChange _timeColor;

		[SerializeField] private Button _button;

		/// <summary>
		/// Binding target for vm.State; this setter, the six state-writing methods and the four
		/// readers below all share the _state field.
		/// </summary>
		public TableSessionEvent State
		{
			get => _state;
			set => _state = value;
		}

		private TableSessionEvent _state;

		/// <summary>
		/// All one-way: the row shows its satellite's title, state head and countdown, buy-in and prize; a click opens its info.
		/// </summary>
		protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<LimitedRingVM>, LimitedRingVM> bindingSet)
		{
			bindingSet.Bind(this).For(v => v.State).To(vm => vm.State).OneWay();
			bindingSet.Bind(_titleText).For(v => v.text).To(vm => vm.Title).OneWay();
			bindingSet.Bind(_headText).For(v => v.text).To(vm => vm.TimeHead).OneWay();
			// Assigned alongside the TargetTime binding so the countdown's remaining time is
			// turned into text by GetTimeText.
			_countDownTime.OnTimeFormat = GetTimeText;
			bindingSet.Bind(_countDownTime).For(v => v.TargetTime).To(vm => vm.TargetTime).OneWay();
			bindingSet.Bind(_eligibleText).For(v => v.text).To(vm => vm.Eligible).OneWay();
			bindingSet.Bind(_prize).For(v => v.PrizeData).To(vm => vm.Prize).OneWay();
			// Both colour themes follow the same StartColor value, so the head text and the time
			// change colour together.
			bindingSet.Bind(_headColor).For(v => v.color).To(vm => vm.StartColor).OneWay();
			bindingSet.Bind(_timeColor).For(v => v.color).To(vm => vm.StartColor).OneWay();
			bindingSet.Bind(_button).For(v => v.onClick).To(vm => vm.ClickCommand).OneWay();
		}

		#region Change Status

		public void ApplyState(TableSessionEvent status)
		{
			_state = status;
		}

		public void ResetState(TableSessionEvent status)
		{
			_state = status;
		}

		public void ChangeState(TableSessionEvent status)
		{
			_state = status;
		}

		public void AssignState(TableSessionEvent status)
		{
			_state = status;
		}

		public void UpdateState(TableSessionEvent status)
		{
			_state = status;
		}

		public void StoreState(TableSessionEvent status)
		{
			_state = status;
		}

		#endregion

		public TableSessionEvent ReadState()
		{
			return _state;
		}

		public TableSessionEvent PeekState()
		{
			return _state;
		}

		public TableSessionEvent FetchState()
		{
			return _state;
		}

		public TableSessionEvent CurrentState()
		{
			return _state;
		}

		private string GetLeftDaysText(long remainTime)
		{
			return TimeHelpers.FormatCountdown(remainTime, CurrentState() != TableSessionEvent.stop, false);
		}

		private string GetTimeText(long remainTime)
		{
			// The second argument is true for every state except Registration; the third is true
			// here, while the other two helpers pass false.
			return TimeHelpers.FormatCountdown(remainTime, State != TableSessionEvent.Registration, true);
		}

		private string GetEligibleText(long remainTime)
		{
			// The nested conditional reduces to CurrentState() == Registration, the opposite test
			// to GetTimeText.
			return TimeHelpers.FormatCountdown(remainTime, ((CurrentState() == TableSessionEvent.Registration ? 1 : 0) == 1 ? true : false), false);
		}
	}
}
