/*
 * View model for one entry in a list of file filters, wrapping a FilePreviewItem. The filter
 * command opens a filter popup built for the KYC file category and passes in the current FileType.
 * The popup reports the chosen index back through OnForcusLeft, which writes it into the model.
 * The delete command hands this instance to the owner's callback.
 */
using System;
using DG.Tweening;
using RALVEREL;
using UnityEngine;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Services;


public class FilterItemViewModel : AccountViewModel
{
    public readonly FilePreviewItem Model;
    
    public readonly Loxodon.Framework.Commands.SimpleCommand ClickFilterCommand;
    public readonly Loxodon.Framework.Commands.SimpleCommand ClickDeleteCommand;

    private Action<FilterItemViewModel> _onDeleteAction;
    public FilterItemViewModel(FilePreviewItem dataFilterItemModel,Action<FilterItemViewModel> onDeleteCallback,IServiceContainer container) : base(container, -1L)
    {
        Model = dataFilterItemModel;
        ClickFilterCommand = new Loxodon.Framework.Commands.SimpleCommand(ClickFilter);
        ClickDeleteCommand = new Loxodon.Framework.Commands.SimpleCommand(ClickDelete);
        _onDeleteAction = onDeleteCallback;
    }
    
    /// <summary>
    /// Receives the index picked in the popup, stores it as FileType and takes FilterName from the
    /// model's own FilterInfo entry at that index.
    /// </summary>
    void OnForcusLeft(int curIndexValue)
    {
        Model.FileType.Value = curIndexValue;
        Model.FilterName.Value = Model.FilterInfo.data[curIndexValue].field;
    }

    private void ClickFilter()
    {
        // The option list is built fresh on each click, and the model's current FileType is passed
        // as the selected index.
        Singleton2<PopupManager3>.Instance.ShowFilterPopup(
            FilterBuilder.GetFilterInfo(DataCategory.KycFile, Array.Empty<string>()),
            Model.FileType.Value,
            OnForcusLeft, ThemeMode.Auto);
    }

    private void ClickDelete()
    {
        // With no callback supplied, deleting does nothing.
        _onDeleteAction?.Invoke(this);
    }
}
