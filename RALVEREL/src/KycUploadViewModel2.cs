/*
 * Lets the user pick up to three KYC documents. Items starts as a mirror of the account's KYC
 * upload list. Each picked file is copied into persistent storage under a fresh numbered name. The
 * copy is then checked for extension, duplicate content and size, and on success it is added both
 * to the account list and to Items. Removing an item takes it out of both, and Next only proceeds
 * when at least one item exists.
 */
using System;
using System.IO;
using System.Linq;
using Crosstales.Common.Util;
using Crosstales.FB;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;
using UnityEngine;

public class KycUploadViewModel2 : AccountViewModel
{
	public readonly SimpleCommand ClickUploadCommand;

	public readonly SimpleCommand ClickNextCommand;

	public readonly ObservableList<FilterItemViewModel> Items = new ObservableList<FilterItemViewModel>();

	/// <summary>
	/// Counter for temp file names; it only grows, so names from this instance are not reused.
	/// </summary>
	private int _imageSequenceNum;

	public KycUploadViewModel2(IServiceContainer container)
		: base(container)
	{
		ClickUploadCommand = new SimpleCommand(OnClickUpload);
		ClickNextCommand = new SimpleCommand(OnClickNext);
		foreach (FilePreviewItem uploadFile in Account.KycModel.UploadFiles)
		{
			Items.Add(new FilterItemViewModel(uploadFile, OnRemoveItem, container));
		}
	}

	private void OnClickUpload()
	{
		// With three items already present, a fourth pick is refused before the browser opens.
		if (Items.Count >= 3)
		{
			Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_upload_error3"), MessageBoxKind.Warning);
			return;
		}
		ExtensionFilter[] extensions = new ExtensionFilter[2]
		{
			new ExtensionFilter("Image Files", "png", "jpg", "jpeg", "pdf", "heic", "heif"),
			new ExtensionFilter("All Files", "*")
		};
		string text = Singleton<FileBrowser>.Instance.OpenSingleFile("Open File", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "", extensions);
		if (!string.IsNullOrEmpty(text))
		{
			// Nothing is added when the browser returns null or an empty string, as on cancel.
			AddUploadFile(Items.Count, text);
		}
	}

	public void OnMessageReceived(YesNoUnknown result, object data)
	{
	}

	private void OnRemoveItem(FilterItemViewModel item)
	{
		Items.Remove(item);
		Account.KycModel.ResetUploadFile(item.Model);
		item.Dispose();
	}

	private void AddUploadFile(int index, string path)
	{
		if (path == null)
		{
			return;
		}
		try
		{
			string extension = Path.GetExtension(path);
			string text;
			// The counter advances until a free name is found: if kyc_temp_img_1.png exists and
			// the counter was 0, it moves on and settles on kyc_temp_img_2.png.
			do
			{
				_imageSequenceNum++;
				text = Path.Combine(Application.persistentDataPath, string.Format(string.Format("kyc_temp_img_{0}{1}", _imageSequenceNum, extension)));
			}
			while (File.Exists(text));
			// Validation below runs on this copy, which keeps the original file's extension.
			File.Copy(path, text, overwrite: true);
			path = text;
			if (!IsSupportedExtension(path))
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_upload_error4"), MessageBoxKind.Warning);
			}
			else if (Items.Any((FilterItemViewModel x) => x.Model.Path.Value.Equals(path) || IsSameContent(x.Model.Path.Value, path)))
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_files_error4"), MessageBoxKind.Confirm);
			}
			else if (10240000 < new FileInfo(path).Length)
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_upload_error2"), MessageBoxKind.Confirm);
			}
			else
			{
				FilePreviewItem file = new FilePreviewItem(path);
				// Added to the account list and to Items together, so both stay in step for
				// OnRemoveItem.
				Account.KycModel.UploadFiles.Add(file);
				Items.Add(new FilterItemViewModel(file, OnRemoveItem, _container));
			}
		}
		catch (FileNotFoundException)
		{
		}
	}

	private static bool IsSameContent(string pathA, string pathB)
	{
		// Comparing lengths first avoids reading both files whenever the sizes differ.
		if (new FileInfo(pathA).Length != new FileInfo(pathB).Length)
		{
			return false;
		}
		return File.ReadAllBytes(pathA).SequenceEqual(File.ReadAllBytes(pathB));
	}

	private bool IsSupportedExtension(string path)
	{
		string[] array = new string[6] { ".png", ".jpg", ".jpeg", ".pdf", ".heic", ".heif" };
		string[] array2 = array;
		foreach (string strA in array2)
		{
			// The comparison ignores case, so ".JPG" and ".HeIc" are accepted.
			if (Path.GetExtension(path).Equals(strA, StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}
		}
		return false;
	}

	private void OnClickNext()
	{
		if (Items.Count == 0)
		{
			Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_upload_error1"), MessageBoxKind.Warning);
		}
		else
		{
			Singleton2<PopupManager3>.Instance.ShowKycCheckInformationPopup();
		}
	}
}
