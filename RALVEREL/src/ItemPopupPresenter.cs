/*
 * Wraps one TournamentDetailPanel as the only item of a list view model so it can be shown as a
 * popup. Showing and hiding are forwarded to the item's own commands. After BindCommands has run,
 * the item's close request is relayed as this presenter's ClosePopupRequest.
 */
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Views;
using Loxodon.Framework.Commands;
using Loxodon.Log;
using DG.Tweening;

public class ItemPopupPresenter : ItemListViewModel<TournamentDetailPanel>, IPanelCommands
{
	private TournamentDetailPanel _itemModel;

	private void OnClose(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs args)
	{
		ClosePopupRequest.Raise();
	}

	/// <summary>
	/// Returns the one instance given to the constructor rather than building a new item.
	/// </summary>
	protected override TournamentDetailPanel CreateItemViewModel() => _itemModel;

	/// <summary>
	/// There is no paging; the list is filled once in the constructor.
	/// </summary>
	protected override void LoadPageData(int id, int clientWidth)
	{
	}

	protected override void OnShowPanel()
	{
		_itemModel.ShowPanelCommand.Execute(null);
	}

	public ItemPopupPresenter(Loxodon.Framework.Services.IServiceContainer container, long no, TournamentDetailPanel itemModel) : base(container, no)
	{
		_itemModel = itemModel;
		Items.Add(itemModel);
	}

	protected override void OnHidePanel()
	{
		_itemModel.HidePanelCommand.Execute(null);
	}

	public override void BindCommands()
	{
		base.BindCommands();

		_itemModel.ClosePopupRequest.Raised += OnClose;
	}
}
