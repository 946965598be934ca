/*
 * Panel model for choosing a new nickname during an account integration reset. On confirm it trims
 * and validates the name and sends it together with the stored previous key. It then reports any
 * errors, or shows a completion message and resumes login with the returned token. The panel
 * closes itself when the login response arrives over the socket.
 */
using System;
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;
using Loxodon.Framework.ViewModels;
using UnityEngine;
using UnityEngine.UI;
using RALVEREL;

public class NicknameChangeView : PanelViewModel
{
	public readonly ObsProperty<string> ChangeNickName = new ObsProperty<string>(string.Empty);

	public readonly SimpleCommand ConfirmCommand;

	private readonly string _preVdbUserKey;

	private async void OnConfirm()
	{
		// The trimmed name is written back so the bound field shows it; an invalid name returns
		// without any message.
		ChangeNickName.Value = ChangeNickName.Value.TrimEnd();
		if (!StringValidator.IsValidNickname(ObsProperty<string>.ImplicitToValue(ChangeNickName)))
		{
			return;
		}

		ApiClient.ApiResult<ApiClient.AccountApi.IntegrationApi.IntegrationResponse> result = await ApiClient.AccountApi.IntegrationApi.IntegrateAsync(
			ApiClient.AccountApi.IntegrationApi.IntegrationStep.Reset, _preVdbUserKey, ObsProperty<string>.ImplicitToValue(ChangeNickName), string.Empty, true);
		if (!result.IsSucceeded)
		{
			Singleton2<PopupManager3>.Instance.ShowApiError((int)result.ErrorType);
			return;
		}

		if (!ErrorPopups.TryHandleErrorCode(result.Resp.result, result.Resp.code, "", null, ""))
		{
			return;
		}

		Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_nickname_change_complete"), MessageBoxKind.Confirm, -1L);
		// This call is not awaited, and the panel stays open until OnLoginResponse closes it.
		Singleton2<LoginManager>.Instance.ResumeLoginWithToken(result.Resp.accessToken, false).Forget();
	}

	public NicknameChangeView(IServiceContainer container, string preVdbUserKey)
		: base(container, -1L)
	{
		_preVdbUserKey = preVdbUserKey;
		ConfirmCommand = new SimpleCommand(OnConfirm, false);
		_socketSubscriber.Subscribe<ProfileMessages.P_CONN_Login_V2_RES>(OnLoginResponse);
	}

	private void OnLoginResponse(ProfileMessages.P_CONN_Login_V2_RES response)
	{
		CloseAndDispose();
	}
}
