/*
 * Club inbox scroll panel that adds one binding to the base row bindings: the presenter's
 * ResizeRequest is wired to a handler that refreshes the row holders currently on screen.
 */
using System.Collections;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Views;

namespace RALVEREL
{
	public class InBoxClubPanel : PanelScrollBase<ClubInboxListPresenter>
	{
		public override string PanelName => PanelRegistry.PanelKind.Club.ToString();

		protected override void BindRowFields(BindingSet<ViewBase<ClubInboxListPresenter>, ClubInboxListPresenter> bindingSet)
		{
			base.BindRowFields(bindingSet);
			bindingSet.Bind<InBoxClubPanel>(this).For(v => v.OnResizeRequest).To<InteractionRequest>(vm => vm.ResizeRequest);
		}

		/// <summary>
		/// Walks every item index and relies on ForceUpdateViewsHolderIfVisible to skip rows that
		/// are not visible.
		/// </summary>
		private void OnResizeRequest(object sender, InteractionEventArgs args)
		{
			for (int i = 0; i < _scroll.Items.Count; i++)
			{
				_scroll.ForceUpdateViewsHolderIfVisible(i);
			}
		}
	}
}
