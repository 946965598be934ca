/// <summary>
/// Lists the user's KYC upload files as items and submits the KYC form when the confirm command
/// fires. The command starts a fire-and-forget upload guarded by a flag, which sends the stored
/// identity fields and file list to MembershipService. On success it opens the reviewing-documents
/// popup; a failure shows an error popup instead.
/// </summary>
public class KycUploadViewModel : AccountViewModel
{
    public readonly Loxodon.Framework.Observables.ObservableList<FilterItemViewModel> Items = new Loxodon.Framework.Observables.ObservableList<FilterItemViewModel>();
    public readonly Loxodon.Framework.Commands.SimpleCommand ClickConfirmCommand;
    
    public KycUploadViewModel(Loxodon.Framework.Services.IServiceContainer container)
        : base(container, -1L)
    {
        // Items mirror UploadFiles as they are at construction.
        foreach (var item in Account.KycModel.UploadFiles)
        {
            Items.Add(new FilterItemViewModel(item, null, container));
        }
        this.ClickConfirmCommand = new Loxodon.Framework.Commands.SimpleCommand(OnClickConfirm);
    }

    /// <summary>
    /// Set while a submission is in flight so repeated confirm clicks are ignored.
    /// </summary>
    private bool _onUpload = false;

    private async Cysharp.Threading.Tasks.UniTask<bool> SubmitKycAsync()
    {
        ApiClient.ApiResult<ApiClient.KycApi.KycSubmission.KycSubmissionResponse> result;
        System.Collections.Generic.List<int> fileTypes;
        System.Collections.Generic.List<string> filePaths;
        string[] dateParts;
        // BirthDate must hold three slash-separated parts; fewer makes the index access below
        // throw.
        dateParts = Account.KycModel.BirthDate.Value.Split('/');
        fileTypes = new System.Collections.Generic.List<int>();
        filePaths = new System.Collections.Generic.List<string>();
        foreach (var item in Account.KycModel.UploadFiles)
        {
            fileTypes.Add(item.FileType.Value);
            filePaths.Add(item.Path.Value);
        }
        // Reorders the parts as third-first-second, so "aa/bb/cccc" is sent as "cccc-aa-bb".
        result = await Singleton2<MembershipService>.Instance.SubmitUserInfo(Account.KycModel.FullName.Value, Account.KycModel.CountryCode.Value, Account.KycModel.Address1.Value, Account.KycModel.Address2.Value, dateParts[2] + "-" + dateParts[0] + "-" + dateParts[1], fileTypes, filePaths);
        // A failed request is reported as code -1; a server reply with a nonzero result reports
        // that code instead.
        if (!result.IsSucceeded)
        {
            ErrorPopups.ShowErrorCode(-1, System.Reflection.MethodBase.GetCurrentMethod().Name);
            return false;
        }
        if (result.Resp.result != 0)
        {
            ErrorPopups.ShowErrorCode(result.Resp.result, System.Reflection.MethodBase.GetCurrentMethod().Name);
            return false;
        }
        return true;
    }
    
    private void OnClickConfirm()
    {
        // Forget runs the upload without awaiting it, so the command returns at once.
        UploadAsync().Forget();
    }

    private async Cysharp.Threading.Tasks.UniTaskVoid UploadAsync()
    {
        if (_onUpload)
            return;
        _onUpload = true;
        var res = await SubmitKycAsync();
        if (res)
        {
            Singleton2<PopupManager3>.Instance.ShowKycReviewingDocumentsPopup();
        }
        _onUpload = false;
    }
}
