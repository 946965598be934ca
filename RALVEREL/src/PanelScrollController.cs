/*
 * Keeps named panel view models in a dictionary for a tab-style scroll and switches which one is
 * shown. SetPanels or AddPanel register entries, bind their commands and feed them to the item
 * list. Selection goes through the SelectPanelName2 setter or the matching Apply and Change
 * methods. Each of these hides the old panel, stores the name with a change notice and shows the
 * new panel. InitCommand selects whatever InitPanelName holds at the moment it runs.
 */
#nullable enable
using System;
using System.Collections.Generic;
using DG.Tweening;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

public class PanelScrollController : ItemListViewModel<PanelScrollItem>, ITabPanelViewModel
{
	public string InitPanelName
	{
		get { return _initpanelName; }
		set { this._initpanelName = value; }
	}

	public SimpleCommand InitCommand
	{
		get { return _initCommand; }
	}

	readonly SimpleCommand _initCommand;

	/// <summary>
	/// This command is built in the constructor to pass a panel name to the selection setter.
	/// </summary>
	public SimpleCommand<string> ChangeTabCommand2 {get;}

	public string SelectPanelName2
	{
		get { return _selectPanelName; }
		set
		{
			// Selection is ignored until panels exist, and choosing the same name again does
			// nothing, so the current panel is not hidden and reshown.
			if (_panelViewModels.Count == 0) return;
			if (_selectPanelName == value) return;
			if (!string.IsNullOrWhiteSpace(_selectPanelName) && _panelViewModels.TryGetValue(_selectPanelName, out var vm))
				vm.HidePanelCommand.Execute(null);

			// Set returns true only when the value changed, and the new panel is shown only then;
			// a name with no registered panel leaves nothing shown.
			if (Set(ref _selectPanelName, value, "SelectPanelName2"))
			{
				if (!string.IsNullOrWhiteSpace(_selectPanelName) && _panelViewModels.TryGetValue(_selectPanelName, out var newVm))
					newVm.ShowPanelCommand.Execute(null);
			}
		}
	}

	void OnChangeSelectPanel(string panelName)
	{
		SelectPanelName2 = panelName;
	}

	public PanelScrollController(Loxodon.Framework.Services.IServiceContainer container) : base(container, -1L)
	{
		ChangeTabCommand2 = new SimpleCommand<string>(OnChangeSelectPanel);
		// InitPanelName is read when the command executes, not when it is constructed, so it can
		// be assigned afterwards.
		_initCommand = new SimpleCommand(() => { SelectPanelName2 = InitPanelName; });
	}

	public void SetPanels(PanelViewEntry[] panels)
	{
		if (panels == null || panels.Length == 0)
		{
			Logger.LogWarning("PanelScroll", "panelVM null");
			return;
		}

		// Replaces all earlier entries; Dictionary.Add throws if two entries share a ViewName.
		_panelViewModels.Clear();
		foreach (var panel in panels)
		{
			_panelViewModels.Add(panel.ViewName, panel.PanelVM);
			panel.PanelVM.BindCommands();
		}

		int length = panels.Length;
		int count = 0;
		// The full array is applied starting from index 0.
		ApplyItemData(length, count, panels);
	}

	protected override PanelScrollItem CreateItemViewModel()
	{
		return new PanelScrollItem(_container);
	}

	public void ApplySelectPanel(string panelName)
	{
		if (_panelViewModels.Count == 0) return;
		if (_selectPanelName == panelName) return;
		if (!string.IsNullOrWhiteSpace(_selectPanelName) && _panelViewModels.TryGetValue(_selectPanelName, out var vm))
			vm.HidePanelCommand.Execute(null);

		// Same switch and change notice as SelectPanelName2.
		if (Set(ref _selectPanelName, panelName, "SelectPanelName2"))
		{
			if (!string.IsNullOrWhiteSpace(_selectPanelName) && _panelViewModels.TryGetValue(_selectPanelName, out var newVm))
				newVm.ShowPanelCommand.Execute(null);
		}
	}

	public void ApplySelectPanelSound(string panelName)
	{
		if (_panelViewModels.Count == 0) return;
		// Uses the same hide, notify and show sequence as ApplySelectPanel.
		if (_selectPanelName == panelName) return;
		if (!string.IsNullOrWhiteSpace(_selectPanelName) && _panelViewModels.TryGetValue(_selectPanelName, out var vm))
			vm.HidePanelCommand.Execute(null);

		if (Set(ref _selectPanelName, panelName, "SelectPanelName2"))
		{
			if (!string.IsNullOrWhiteSpace(_selectPanelName) && _panelViewModels.TryGetValue(_selectPanelName, out var newVm))
				newVm.ShowPanelCommand.Execute(null);
		}
	}

	public bool HasPanel(string panelName)
	{
		try
		{
			// A null name makes ContainsKey throw; the exception is logged and the method returns
			// false.
			return _panelViewModels.ContainsKey(panelName);
		}
		catch (Exception ex)
		{
			Logger.LogException("PanelScroll", ex);
			return false;
		}
	}

	public string GetInitPanelName()
	{
		return _initpanelName;
	}

	public void SetInitPanelName(string panelName)
	{
		_initpanelName = panelName;
	}

	public Loxodon.Framework.Commands.SimpleCommand GetInitCommand()
	{
		return _initCommand;
	}

	public void ChangeSelectedPanel(string panelName)
	{
		// Performs the same switch as the SelectPanelName2 setter.
		if (_panelViewModels.Count == 0) return;
		if (_selectPanelName == panelName) return;
		if (!string.IsNullOrWhiteSpace(_selectPanelName) && _panelViewModels.TryGetValue(_selectPanelName, out var vm))
			vm.HidePanelCommand.Execute(null);

		if (Set(ref _selectPanelName, panelName, "SelectPanelName2"))
		{
			if (!string.IsNullOrWhiteSpace(_selectPanelName) && _panelViewModels.TryGetValue(_selectPanelName, out var newVm))
				newVm.ShowPanelCommand.Execute(null);
		}
	}

	public void AddPanelEntry(PanelViewEntry entry)
	{
		if (_panelViewModels.ContainsKey(entry.ViewName)) return;

		// Count, Add 위치 바뀌면 ApplyItemData 파라미터 수정
		int count = _panelViewModels.Count;
		_panelViewModels.Add(entry.ViewName, entry.PanelVM);
		entry.PanelVM.BindCommands();

		// Like AddPanel, passes the new length and the old count as the start index, e.g. 4 and 3.
		ApplyItemData(count + 1, count, new[] { entry });
	}

	public string GetSelectPanelName()
	{
		return _selectPanelName;
	}

	public void AddPanel(PanelViewEntry entry)
	{
		// A name that is already registered is skipped without a warning, and the existing entry
		// and its item stay unchanged.
		if (_panelViewModels.ContainsKey(entry.ViewName)) return;

		// Count, Add 위치 바뀌면 ApplyItemData 파라미터 수정
		int count = _panelViewModels.Count;
		_panelViewModels.Add(entry.ViewName, entry.PanelVM);
		entry.PanelVM.BindCommands();

		ApplyItemData(count + 1, count, new[] { entry });
	}

	/// <summary>
	/// Panelname을 키로 Panelview에 접근한다
	/// </summary>
	readonly Dictionary<string, IPanelCommands> _panelViewModels = new Dictionary<string, IPanelCommands>();

	public bool HasPanelKey(string panelName)
	{
		try
		{
			// Handles a null name the same way as HasPanel, with a different log tag.
			return _panelViewModels.ContainsKey(panelName);
		}
		catch (Exception ex)
		{
			Logger.LogException("msg_leaderboard_player_guide_3_title", ex);
			return false;
		}
	}

    public bool HasPanelByName(string panelName)
    {
	    try
	    {
		    // Another copy of the same lookup and null handling.
		    return _panelViewModels.ContainsKey(panelName);
	    }
	    catch (Exception ex)
	    {
		    Logger.LogException("type", ex);
		    return false;
	    }
    }

	private string _initpanelName;
	private string _selectPanelName;

	/// <summary>
	/// Left empty because items come from SetPanels and the add methods, not from paging.
	/// </summary>
	protected override void LoadPageData(int pageIndex, int pageSize)
	{
	}
}
