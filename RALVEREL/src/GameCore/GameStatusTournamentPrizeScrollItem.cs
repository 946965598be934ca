/*
 * Row view for one tournament rank prize entry; it binds one way to the rank range, the prize text
 * and their colors.
 */
namespace RALVEREL
{
	using UnityEngine;
	using UnityEngine.UI;
	using Loxodon.Framework.Binding.Builder;
	using Loxodon.Framework.Binding;

	public class GameStatusTournamentPrizeScrollItem : ViewBase<TournamentInfoViewModel.RankPrizeItem>
	{
		[SerializeField]
		private Text _rank;
		[SerializeField]
		private Text _prize;

		/// <summary>
		/// The bindings are one way only, so changes to the view model update the two labels, while
		/// nothing on the labels flows back.
		/// </summary>
		protected override void BindRowFields(BindingSet<ViewBase<TournamentInfoViewModel.RankPrizeItem>, TournamentInfoViewModel.RankPrizeItem> bindingSet)
		{
			bindingSet.Bind(_rank).For(v => v.text).To(vm => vm.RankRange).OneWay();
			bindingSet.Bind(_rank).For(v => v.color).To(vm => vm.RankColor).OneWay();
			bindingSet.Bind(_prize).For(v => v.color).To(vm => vm.PrizeColor).OneWay();
			bindingSet.Bind(_prize).For(v => v.text).To(vm => vm.Prize).OneWay();
		}
	}
}
