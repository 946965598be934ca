/*
 * Handles the confirm popup for cancelling an account deletion. Confirm sends the cancel request
 * for the current user with their login session key. On success it raises the close request and
 * disposes this view model. Cancel shuts the app down instead.
 */
using System;
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;

public class ConfirmPopupViewModel : PanelViewModel
{
    public readonly SimpleCommand ClickConfirmCommand;
    public readonly SimpleCommand ClickCancelCommand;

    public ConfirmPopupViewModel(IServiceContainer container) : base(container, -1L) 
    {
        ClickConfirmCommand = new SimpleCommand(ClickConfirm);
        ClickCancelCommand = new SimpleCommand(ClickCancel); 
    }

    private void ClickConfirm()
    {
        ClickConfirmImpl().Forget();
    }
    private void ClickCancel()
    {
        AppEnvironment.ShutdownSafely();
    }

    private async UniTaskVoid ClickConfirmImpl()
    {
        // The request is awaited, so no close or dispose happens until the server has replied.
        ApiClient.ApiResult<ApiClient.AccountApi.AccountDeleteCancel.AccountDeleteCancelResponse> results = await ApiClient.AccountApi.AccountDeleteCancel.PostAccountDeleteCancelAsync(Singleton2<UserAccount>.Instance.GetUserNo(), Singleton2<UserAccount>.Instance.GetOtpLoginSessionKey(), true);

        // A transport failure or any nonzero result code shows a localized warning and returns,
        // leaving this popup open so confirm can be tried again.
        if (results.IsSucceeded == false || results.Resp.result != 0)
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_api_err"), MessageBoxKind.Warning, -1L);
            return;
        }
        ClosePopupRequest?.Raise();
        Dispose();
    }

    protected override void CloseAndDispose()
    {
    }
}
