/*
 * Lets the player replace their avatar with a gallery image. The command opens the picker, and a
 * successful pick starts an async upload whose server reply decides the rest. On success, the same
 * encoded bytes are cached locally under the file name from the returned URL. The account's avatar
 * is then updated, a confirmation popup is shown and the panel closes.
 */
using System.IO;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;
using UnityEngine;
using Cysharp.Threading.Tasks;

//아바타 / 프로필 화면관련 작업
public class CustomAvatarViewModel : PanelViewModel
{
    public readonly SimpleCommand ChangeAvatarCustomCommand;

    public CustomAvatarViewModel(IServiceContainer container, long gcKey = -1) : base(container, gcKey)
    {
        ChangeAvatarCustomCommand = new SimpleCommand(OpenAvatarGallery);
    }

	private void OpenAvatarGallery()
	{
		Singleton2<OptionsManager>.Instance.Gallery.PickImageFromGallery(ProfileImagePicker.ImageTarget.user_avatar, 1, OnAvatarImagePicked);
	}

	private void OnAvatarImagePicked(int result, string path, UnityEngine.Texture2D texture)
	{
		// Only a result of 0 starts the upload; any other result is ignored and the panel stays
		// open.
		if (result == 0)
		{
			UploadCustomAvatar(texture, path).Forget();
		}			
	}

    private async UniTaskVoid UploadCustomAvatar(UnityEngine.Texture2D texture, string path)
    {
		// Encoded once, so the uploaded bytes and the locally cached file are identical.
		byte[] texture_data = Singleton2<OptionsManager>.Instance.Gallery.EncodeTexture(texture, true);	
		// 네트워크용 데이터 처리

        ApiClient.ApiResult<ApiClient.AccountApi.ChangeAvatarCustomApi.ChangeAvatarCustomResponse> response = await ApiClient.AccountApi.ChangeAvatarCustomApi.PostAsync(Singleton2<UserAccount>.Instance.GetUserNo(), Singleton2<UserAccount>.Instance.GetOtpLoginSessionKey(), new ApiClient.BinaryPayload("file", texture_data, "custom_avatar.jpg", "image/jpeg"), true);

		if (!response.IsSucceeded)
		{
			Singleton2<PopupManager3>.Instance.ShowApiError((int)response.ErrorType);
			return;
		}

		// Stops when TryHandleErrorCode returns false; like the transport failure above, this
		// leaves the panel open.
		if (!ErrorPopups.TryHandleErrorCode(response.Resp.result, response.Resp.Code, "", null, ""))
		{
			return;
		}

		string filename = Path.GetFileName(response.Resp.avatar_url);

		// The local file takes the server's file name, matching the URL that SetAvatar stores
		// below.
		await ManagedFolderCleaner.WriteBytesAsyncOne(ClubImageExtensions.ResolveFolderPath(filename, AssetCategory.AvatarCustom, false), texture_data, texture_data.Length);

		Singleton2<UserAccount>.Instance.SetAvatar(response.Resp.avatar_id, response.Resp.avatar_url, AvatarKind.custom);
		Singleton2<UserAccount>.Instance.ChangeAvatarImage(response.Resp.avatar_url);
		Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_avatar_change_success"), MessageBoxKind.Confirm, -1);

		CloseAndDispose();
    }
}
