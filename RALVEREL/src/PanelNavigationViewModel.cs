/*
 * Tracks which tab panel is selected and keeps a back stack of earlier selections. Any change of
 * selection pushes the previous non-blank name, whether it comes from the setter,
 * ChangeTabCommand2, NavigateTo or SetSelectPanel. BackCommand pops that stack, and when the stack
 * is empty it raises ClosePopupRequest instead. InitCommand selects InitPanelName, so the initial
 * panel name has to be set before that command runs.
 */
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.ViewModels;
using System;
using System.Collections.Generic;

public class PanelNavigationViewModel : ViewModelBase, ITabPanelViewModel
{
    public readonly InteractionRequest ClosePopupRequest = new InteractionRequest();
    /// <summary>
    /// Only non-blank names are pushed here, and OnBack is the only code that pops them.
    /// </summary>
    private readonly Stack<string> _history = new Stack<string>();
    private string _initPanelName;

    public PanelNavigationViewModel()
    {
        ChangeTabCommand2 = new SimpleCommand<string>(OnChangeTab);
        _backCommand = new SimpleCommand(OnBack);
        _initCommand = new SimpleCommand(OnStart);
    }

    public SimpleCommand InitCommand
    {
        get { return _initCommand; }
    }

    public string InitPanelName
    {
        get { return _initPanelName; }
        set { _initPanelName = value; }
    }

    /// <summary>
    /// Throws when InitPanelName is null, empty or whitespace. It selects through the setter, so a
    /// panel already selected at that point is pushed onto the history.
    /// </summary>
    private void OnStart()
    {
        if (string.IsNullOrWhiteSpace(InitPanelName))
        {
            throw new Exception("You must do InitPanel before the Start()");
        }

        SelectPanelName2 = InitPanelName;
    }

    public string GetInitPanelName()
    {
        return _initPanelName;
    }

    public void SetInitPanelName(string panelName)
    {
        _initPanelName = panelName;
    }

    private readonly SimpleCommand _backCommand;

    public SimpleCommand BackCommand
    {
        get { return _backCommand; }
    }

    public string SelectPanelName2
    {
        get
        {
            return _selectPanelName2;
        }
        set
        {
            var prev = _selectPanelName2;
            // Set returns false for an unchanged value, so selecting the current panel again
            // neither notifies nor touches the history.
            if (!Set(ref _selectPanelName2, value, () => SelectPanelName2))
            {
                return;
            }

            // The very first selection has no previous name, so nothing is pushed. Example: select
            // "A", then "B", and the history holds "A".
            if (!string.IsNullOrWhiteSpace(prev))
            {
                _history.Push(prev);
            }
        }
    }

    public void NavigateTo(string panelName)
    {
        var prev = _selectPanelName2;
        // The same push-on-change rule and change notice as the setter.
        if (!Set(ref _selectPanelName2, panelName, () => SelectPanelName2))
        {
            return;
        }

        if (!string.IsNullOrWhiteSpace(prev))
        {
            _history.Push(prev);
        }
    }

    private string _selectPanelName2;

    /// <summary>
    /// ResetHistory has the same effect. Clearing the history makes the next Back close the popup.
    /// </summary>
    public void ClearHistory()
    {
        _history.Clear();
    }

    private void OnChangeTab(string panelName)
    {
        SelectPanelName2 = panelName;
    }

    public string GetSelectPanel()
    {
        return _selectPanelName2;
    }

    /// <summary>
    /// Returns the same instance as InitCommand, as GetInitCommandRef and GetStartCommand do.
    /// </summary>
    public SimpleCommand GetInitCommand()
    {
        return _initCommand;
    }

    public SimpleCommand GetInitCommandRef()
    {
        return _initCommand;
    }

    public void ResetHistory()
    {
        _history.Clear();
    }

    private void OnBack()
    {
        string lastOne;
        // Example: after selecting "A" then "B", Back returns to "A", and a second Back raises
        // ClosePopupRequest.
        if (_history.Count > 0)
        {
            lastOne = _history.Pop();
            // Writes the field directly rather than through the setter, so the popped name is not
            // pushed back onto the history. The change notice is therefore raised by hand.
            _selectPanelName2 = lastOne;
            RaisePropertyChanged(() => SelectPanelName2);
        }
        else
        {
            ClosePopupRequest.Raise();
        }
    }

    public string GetInitPanel()
    {
        return _initPanelName;
    }

    /// <summary>
    /// Follows the same push-on-change rule as NavigateTo.
    /// </summary>
    public void SetSelectPanel(string panelName)
    {
        var prev = _selectPanelName2;
        if (!Set(ref _selectPanelName2, panelName, () => SelectPanelName2))
        {
            return;
        }

        if (!string.IsNullOrWhiteSpace(prev))
        {
            _history.Push(prev);
        }
    }

    public SimpleCommand GetBackCommand()
    {
        return _backCommand;
    }

    public SimpleCommand GetStartCommand()
    {
        return _initCommand;
    }

    public SimpleCommand<string> ChangeTabCommand2 { get; }

    private readonly SimpleCommand _initCommand;
}
