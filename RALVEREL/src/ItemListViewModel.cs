/*
 * Keeps an observable list of item view models whose length follows a server-reported total,
 * filling only the slots that a received page covers. ApplyItemData grows or trims the list, binds
 * the page's models from startIndex on, then renumbers every item's Index and updates IsEmpty. New
 * items come from the subclass's CreateItemViewModel and are wired to HandleItemClick, which calls
 * OnItemSelected before raising onClickItem.
 */
using System.Collections.Generic;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public abstract class ItemListViewModel<TItemViewModel>
	: PagedListViewModel
	where TItemViewModel : IClickableItem
{
	public readonly ObservableList<TItemViewModel> Items;
	public UnityEvent<TItemViewModel> onClickItem { get; } = new UnityEvent<TItemViewModel>();

	static ItemListViewModel()
	{
		PagedListViewModel.PropertyNameItems = "Items";
	}

	protected ItemListViewModel(IServiceContainer container, long id = -1) : base(container, id)
	{
		Items = new ObservableList<TItemViewModel>();
	}

	protected virtual void OnItemSelected(TItemViewModel item)
	{
	}

	protected abstract TItemViewModel CreateItemViewModel();

	protected void ClearItems()
	{
		Items.Clear();
	}

	private void HandleItemClick(IClickableItem item)
	{
		if (item is TItemViewModel)
		{
			TItemViewModel itemViewModel = (TItemViewModel)item;
			OnItemSelected(itemViewModel);
			onClickItem?.Invoke(itemViewModel);
		}
	}

	protected void ApplyItemData(int totalCount, int startIndex, ObservableModel[] models)
	{
		// A page that starts beyond the total is dropped, leaving the list, indices and IsEmpty
		// unchanged.
		if (totalCount < startIndex)
		{
			return;
		}

		if (totalCount == 0 || models == null)
		{
			if (Items.Count > 0)
			{
				Items.Clear();
			}

			_recvDataCount = 0;
			ViewLastIndex = -1;
		}
		else
		{
			_recvDataCount = startIndex + models.Length;
			ViewLastIndex = startIndex;
			int count = Items.Count;

			// Example: 4 items, total 10, page at 4 with 3 models: 6 new items fill slots 4 to 9,
			// and slots 4 to 6 get data.
			if (count < totalCount)
			{
				TItemViewModel[] array = new TItemViewModel[totalCount - count];
				for (int i = 0; i < totalCount - count; i++)
				{
					TItemViewModel itemViewModel = CreateItemViewModel();
					itemViewModel.OnClickEvent.AddListener(HandleItemClick);
					// A new row that this page covers gets its data before the list shows it.
					if (0 <= count + i - startIndex && count + i - startIndex < models.Length)
						itemViewModel.Bind(models[count + i - startIndex]);
					array[i] = itemViewModel;
				}

				Items.AddRange(array);
			}
			else if (count > totalCount)
			{
				Items.RemoveRange(totalCount, count - totalCount);
			}

			for (int j = 0; j < models.Length; j++)
			{
				Items[j + startIndex].Bind(models[j]);
			}
		}

		// Every item's Index is rewritten because growing or trimming the list can shift
		// positions.
		for (int i = 0, count = Items.Count; i < count; i++)
		{
			Items[i].Index.Value = i;
		}

		IsEmpty.Value = totalCount == 0;
	}

	protected override void UnsubscribeAll()
	{
		base.UnsubscribeAll();

		// Items are disposed here but stay in the list.
		foreach (TItemViewModel item in Items)
		{
			item.Dispose();
		}
	}

	protected void ScrollToPosition(int index)
	{
		// An index past the list is ignored, so no scroll request is raised.
		if (index >= Items.Count)
		{
			return;
		}

		MovePosScrollRequest?.Raise(new Addon.LoxodonFramework.OSA.LoxodonOSAScrollContext_MoveScrollToPosition(index));
	}
}
