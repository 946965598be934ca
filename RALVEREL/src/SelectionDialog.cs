/*
 * Dialog model listing bad-beat trigger items with single selection. Each item reports clicks to
 * OnItemSelected, which records the chosen number and re-flags every item so only matching ones
 * stay selected. ConfirmCommand calls the callback only when the choice differs from the starting
 * number, then closes and disposes the dialog, which disposes every item.
 */
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.ViewModels;
using Loxodon.Framework.Views;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Asynchronous;
using Cysharp.Threading.Tasks;

using System;
using Loxodon.Log;
using DG.Tweening;

using RALVEREL;

public class SelectionDialog : ClubCommandBase
{
	public readonly Loxodon.Framework.Observables.ObservableList<BbjHandItem> Items;
	public readonly Loxodon.Framework.Commands.SimpleCommand ConfirmCommand;
	private readonly int _originNo;
	private int _selectedNo;
	public readonly string Title;

	private System.Action<int> _confirmCallback;

	/// <summary>
	/// Lists every bad-beat trigger of the structure, with the one numbered selectedNo selected.
	/// </summary>
	public SelectionDialog(int selectedNo, ClubPermissions.BlindStructure structure, System.Action<int> confirmCallback, int clubNo, Loxodon.Framework.Services.IServiceContainer container, long ownerId)
		: base(clubNo, container, ownerId)
	{
		_originNo = selectedNo;
		_confirmCallback = confirmCallback;
		ConfirmCommand = new Loxodon.Framework.Commands.SimpleCommand(OnConfirm);
		Items = new Loxodon.Framework.Observables.ObservableList<BbjHandItem>();
		foreach (ClubPermissions.BlindStructure.BadBeatTrigger trigger in structure.BBJTriggers.Values)
		{
			Items.Add(new BbjHandItem(new TriggerData(trigger), structure, false, OnItemSelected, clubNo, container, -1L));
		}
		_selectedNo = selectedNo;
		foreach (BbjHandItem item in Items)
		{
			// If no trigger has that number, no item starts selected.
			item.Selected.Value = ObsProperty<int>.ImplicitToValue(item.No) == _selectedNo;
		}
	}

	private void OnConfirm()
	{
		// Confirming an unchanged choice skips the callback but still closes the dialog.
		if (_originNo != _selectedNo)
		{
			_confirmCallback?.Invoke(_selectedNo);
		}

		CloseAndDispose();
	}

	private void OnItemSelected(BbjHandItem item)
	{
		_selectedNo = ObsProperty<int>.ImplicitToValue(item.No);

		// All items are re-flagged, so the previously selected one is cleared.
		foreach (BbjHandItem atom in Items)
		{
			atom.Selected.Value = ObsProperty<int>.ImplicitToValue(atom.No) == _selectedNo;
		}
	}

    protected override void UnsubscribeAll()
	{
		base.UnsubscribeAll();

		// The items built in the constructor are disposed here, after the base unsubscribe.
		foreach (BbjHandItem item in Items)
		{
			item.Dispose();
		}
	}
}
