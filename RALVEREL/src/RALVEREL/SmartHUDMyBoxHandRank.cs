/*
 * Binds the hand rank panel to its view model, all one way. The single group is visible when
 * IsSingle and the double group when IsMulti. The single hand view shows Single's cards, rank text
 * and draw text, and the two double views show Hands[0] and Hands[1]. The hi-lo icon on each of
 * the three hand views follows IsHiLo.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;

namespace RALVEREL
{
	public class SmartHUDMyBoxHandRank : PanelBase<PlayerProfilePanel2.HandRankPanel>, IUiPanel
	{
		[SerializeField] private UITab _tab;
		[SerializeField] private CanvasGroupWrapper _canvasGroupSingle;
		[SerializeField] private SmartHUDMyBoxHand _single;
		[SerializeField] private CanvasGroupWrapper _canvasGroupDouble;
		[SerializeField] private SmartHUDMyBoxHand[] _double;

		public UITab Tab => _tab;
		GameObject IUiPanel.gameObject => gameObject;
		public override string PanelName => PlayerProfilePanel2.PanelName2.HandRank.ToString();

		protected override void BindRowFields(BindingSet<ViewBase<PlayerProfilePanel2.HandRankPanel>, PlayerProfilePanel2.HandRankPanel> set)
		{
			base.BindRowFields(set);
			set.Bind(_canvasGroupSingle).For(v => v.Visible).To(vm => vm.IsSingle).OneWay();
			set.Bind(_canvasGroupDouble).For(v => v.Visible).To(vm => vm.IsMulti).OneWay();

			set.Bind(_single.GoHiLoIcon).For(v => v.Active).To(vm => vm.IsHiLo).OneWay();
			set.Bind(_single).For(v => v.Cards).To(vm => vm.Single.Cards).OneWay();
			set.Bind(_single.Rank).For(v => v.text).To(vm => vm.Single.RankText).OneWay();
			set.Bind(_single.Draw).For(v => v.text).To(vm => vm.Single.DrawText).OneWay();

			// The count is fixed at 2, so _double needs at least two entries.
			for (int i = 0; i < 2; i++)
			{
				// Copying i gives each lambda its own index; capturing i itself would leave every
				// binding reading its final value, 2.
				int idx = i;
				set.Bind(_double[idx].GoHiLoIcon).For(v => v.Active).To(vm => vm.IsHiLo).OneWay();
				set.Bind(_double[idx]).For(v => v.Cards).To(vm => vm.Hands[idx].Cards).OneWay();
				set.Bind(_double[idx].Rank).For(v => v.text).To(vm => vm.Hands[idx].RankText).OneWay();
				set.Bind(_double[idx].Draw).For(v => v.text).To(vm => vm.Hands[idx].DrawText).OneWay();
			}

		}

	}
}
