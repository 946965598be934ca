/*
 * View model for a user's KYC profile. It exposes observable name, country, address and birth-date
 * fields that are filled from the server's KYC reply, plus a list of upload previews.
 * ReleaseResources blanks every field, frees each preview's texture and empties the list. The
 * file-removal methods all do the same two steps.
 */
using RALVEREL;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;

public class KycProfileViewModel : SocketViewModel
{
	public readonly ObsProperty<string> FullName = new ObsProperty<string>(string.Empty);

	public readonly ObsProperty<string> CountryCode = new ObsProperty<string>(string.Empty);

	public readonly ObsProperty<string> Address1 = new ObsProperty<string>(string.Empty);

	public readonly ObsProperty<string> Address2 = new ObsProperty<string>(string.Empty);

	public readonly ObsProperty<string> BirthDate = new ObsProperty<string>(string.Empty);

	public readonly ObservableList<FilePreviewItem> UploadFiles = new ObservableList<FilePreviewItem>();

	public KycProfileViewModel(IMessenger messenger, IServiceContainer container)
		: base(messenger, container)
	{
		// The subscription is made in the constructor, so replies received before construction do
		// not fill the fields.
		_socketSubscriber.Subscribe<ProfileMessages.P_Profile_KYC_Get_RES>(OnKycInfoReceived);
	}

	private void OnKycInfoReceived(ProfileMessages.P_Profile_KYC_Get_RES response)
	{
		// Replies carrying an error code leave every field as it was, so stale values remain until
		// the next successful reply.
		if (response.err_cd == ErrorCode2.no_error)
		{
			FullName.Value = response.real_name;
			CountryCode.Value = response.country_code;
			Address1.Value = response.address_1;
			Address2.Value = response.address_2;
			BirthDate.Value = response.birthday;
		}
	}

	public override void ReleaseResources()
	{
		FullName.Value = string.Empty;
		CountryCode.Value = string.Empty;
		Address1.Value = string.Empty;
		Address2.Value = string.Empty;
		BirthDate.Value = string.Empty;
		// Textures are freed before Clear, while the items are still reachable from the list.
		foreach (FilePreviewItem uploadFile in UploadFiles)
		{
			uploadFile.ReleaseTexture();
		}
		UploadFiles.Clear();
	}

	public void ArchiveUploadFile(FilePreviewItem file)
	{
		// The texture is freed before removal, even when the file is not in the list. Each of the
		// following methods does the same.
		file.ReleaseTexture();
		UploadFiles.Remove(file);
	}

	public void ReleaseUploadFile(FilePreviewItem file)
	{
		file.ReleaseTexture();
		UploadFiles.Remove(file);
	}

	public void DeleteUploadFile(FilePreviewItem file)
	{
		file.ReleaseTexture();
		UploadFiles.Remove(file);
	}

	public void ResetUploadFile(FilePreviewItem file)
	{
		file.ReleaseTexture();
		UploadFiles.Remove(file);
	}

	public void ClearUploadFile(FilePreviewItem file)
	{
		file.ReleaseTexture();
		UploadFiles.Remove(file);
	}

	public void RejectUploadFile(FilePreviewItem file)
	{
		file.ReleaseTexture();
		UploadFiles.Remove(file);
	}

	public void CancelUploadFile(FilePreviewItem file)
	{
		file.ReleaseTexture();
		UploadFiles.Remove(file);
	}

	public void VerifyUploadFile(FilePreviewItem file)
	{
		file.ReleaseTexture();
		UploadFiles.Remove(file);
	}

	public void ExpireUploadFile(FilePreviewItem file)
	{
		file.ReleaseTexture();
		UploadFiles.Remove(file);
	}
}
