/*
 * Runs a contact-us form popup. ShowPopup resets it to the input step, prefills the email for
 * email logins and refreshes the upload slots. Up to three attachments are picked through a file
 * browser. Each one is thumbnailed, checked for duplicates and size, then stored by slot index in
 * _upload_files, which decides which slot buttons and previews are shown. OnClickSend validates
 * the email and text, prefixes user and device details, turns newlines into HTML breaks and sends
 * the inquiry asynchronously. On a successful, zero-result response the popup switches to its
 * second step, where the same send button closes it.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Crosstales.FB;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class ContactUsPopup : BasePopupMonoBehaviour
	{
		#region  local value
		[SerializeField] private InputField _email;

		[SerializeField] private InputField _contents;

		[SerializeField] private Image[] _imgs;

		[SerializeField] private GameObject[] _upload_objs;

		[SerializeField] private GameObject[] _upload_btns;
		[SerializeField] private GameObject[] _upload_imgs;

		[SerializeField] private GameObject[] _step_objs;

		[SerializeField] private GameObject[] _confirm_btns;

		[SerializeField] private Sprite _video_img;

		/// <summary>
		/// Holds one path per attachment slot, and an empty string marks a free slot. Its three
		/// entries match the fixed three-step loop in UpdateUploadStatus.
		/// </summary>
		private string[] _upload_files = { "", "", "" };

		#endregion

		#region API요청
		/// <summary>
		/// Only a successful request with result 0 advances the popup. A failed request reports
		/// code -1 and a nonzero result reports that code. Both leave the form on step 0, so the
		/// user can send again.
		/// </summary>
		private async UniTaskVoid Inquiry1VS1(string md5Guid, string email, string contents, string[] uploadFiles)
		{
			var apiresp = await Singleton2<MembershipService>.Instance.SendInquiry(md5Guid, email, contents, uploadFiles);

			if (!apiresp.IsSucceeded)
			{
				ErrorPopups.ShowErrorCode(-1, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
				return;
			}

			if (apiresp.Resp.result != 0)
			{
				ErrorPopups.ShowErrorCode(apiresp.Resp.result, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
				return;
			}

			_step_objs[0].SetActive(false);
			_step_objs[1].SetActive(true);

			_confirm_btns[0].SetActive(false);
			_confirm_btns[1].SetActive(true);
		}
		#endregion



		#region 팝업 정보 빌리지
		public override PopupType2 PopupType => PopupType2.ContactUs;

		/// <summary>
		/// Resets the popup to the input step each time it opens. _upload_files is not cleared
		/// here, so files chosen earlier stay in their slots.
		/// </summary>
		public override bool ShowPopup()
		{
			RectTransform rectTransform = transform.GetComponent<RectTransform>();

			if (rectTransform != null)
				UiTextHelpers.ResetOffsets(rectTransform);

			_step_objs[0].SetActive(true);
			_step_objs[1].SetActive(false);

			_confirm_btns[0].SetActive(true);
			_confirm_btns[1].SetActive(false);

			// Only email logins prefill the address, using the saved id; other login types start
			// with an empty field.
			_email.text = Singleton2<LoginManager>.Instance.SavedAccountType == LoginProvider2.email ? Singleton2<LoginManager>.Instance.SavedId : string.Empty;

			UpdateUploadStatus();

			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);
			
			return base.ShowPopup();
		}

		/// <summary>
		/// Waits for the full-screen slide-out animation, when that component is present, before
		/// closing, so the popup is not removed mid-animation.
		/// </summary>
		private IEnumerator MoveOutPopup()
		{
			var fullScreenPopupOpenAnimator = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
			if (fullScreenPopupOpenAnimator != null)
				yield return StartCoroutine(fullScreenPopupOpenAnimator.MoveOutFullScreen());

			ClosePopup(false);
		}
		#endregion

		#region 팝업 버튼들

		public override void OnClickClose()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

			StartCoroutine(MoveOutPopup());
		}

		/// <summary>
		/// idx selects the attachment slot. A cancelled or empty selection leaves that slot
		/// unchanged.
		/// </summary>
		public void OnClicKSelectImage(int idx)
		{
			ExtensionFilter[] extensions = new[]
			{
				new ExtensionFilter("Image Files", "png", "jpg", "jpeg" ),
				new ExtensionFilter("Video Files", "mp4", "mov", "wav", "avi"),
				new ExtensionFilter("All Files", "*" ),
			};

			var path = FileBrowser.Instance.OpenSingleFile("Open File", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "", extensions);

			if (!string.IsNullOrEmpty(path))
			{
				RemakeImage(idx, path);
			}
		}


		/// <summary>
		/// Builds a 170-pixel texture (a video frame or the image itself), then rejects a path
		/// already stored in any slot before handing off to SetUploadStatus. A
		/// FileNotFoundException is swallowed and leaves the slot as it was.
		/// </summary>
		private void RemakeImage(int idx, string path)
		{
			if (path == null)
				return;

			try
			{
				Texture2D texture = null;
				if (IsMovie(path) == true)
				{
					texture = NativeGallery.GetVideoThumbnail(path, 170, -1d, false, true, false);
				}
				else
				{
					texture = NativeGallery.LoadImageAtPath(path, 170, true, false, false);
				}

				if (IsDuplicateFile(path) == true)
				{
					Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_files_error4"), MessageBoxKind.Confirm, -1L);
					return;
				}

				SetUploadStatus(idx, path, texture);
			}
			catch (FileNotFoundException)
			{

			}
		}


		/// <summary>
		/// One button serves both steps. On step 0 it validates and sends; on step 1, reached only
		/// after a successful send, it closes the popup.
		/// </summary>
		public void OnClickSend()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

			if (_step_objs[0].activeSelf == true)
			{
				if (CheckValidation() == false)
					return;

				string contents = $"NickName:{Singleton2<UserAccount>.Instance.GetNickname()}\n" +
			  $"ID:{Singleton2<UserAccount>.Instance.GetUserId()}\n" +
			  $"OS Type:{AppEnvironment.OSType}\n" +
			  $"Version:{Application.version}\n" +
			  $"Device Model:{SystemInfo.deviceModel}\n" +
			  $"Device OV Ver:{AppEnvironment.OSVersion}\n\n\n" + _contents.text;

				// Applies to the header and the user's text alike, e.g. "ID:42\n" becomes
				// "ID:42<br />".
				contents = contents.Replace("\n", "<br />");

				// Fire-and-forget: success or failure is handled inside Inquiry1VS1. All three
				// slot entries are passed, including empty ones.
				Inquiry1VS1(string.Empty, _email.text, contents, _upload_files).Forget();
			}
			else
			{
				OnClickClose();
			}
		}

		#endregion

		#region 추가 기능에서 사용하는 파일업로드 버튼 처리 관련 
		/// <summary>
		/// Frees one slot and refreshes the visuals; the slot's sprite is left as is until a new
		/// file replaces it.
		/// </summary>
		public void OnClickCloseUploadImg(int idx)
		{
			_upload_files[idx] = "";
			UpdateUploadStatus();
		}

		/// <summary>
		/// Switches between the no-attachment panel (_upload_objs[0]) and the attachment panel
		/// (_upload_objs[1]). Per-slot buttons and previews are only updated when at least one file
		/// exists. Example: slots {a, "", b} give a count of 2, so slot 1 shows its add button and
		/// slots 0 and 2 show previews.
		/// </summary>
		private void UpdateUploadStatus()
		{
			int fileCount = 0;
			for (int i = 0; i < _upload_files.Length; i++)
			{
				if (string.IsNullOrEmpty(_upload_files[i]) == false)
				{
					fileCount++;
				}
			}

			_upload_objs[0].SetActive(fileCount == 0 ? true : false);
			_upload_objs[1].SetActive(fileCount == 0 ? false : true);

			if (fileCount == 0)
				return;

			for (int i = 0; i < 3; i++)
			{
				_upload_btns[i].SetActive(string.IsNullOrEmpty(_upload_files[i]));
				_upload_imgs[i].SetActive(!string.IsNullOrEmpty(_upload_files[i]));
			}
		}

		#endregion


		#region 기록 파일 데이터 처리
		/// <summary>
		/// Uses exact string comparison, so the same file reached through a differently written
		/// path is not caught.
		/// </summary>
		private bool IsDuplicateFile(string file)
		{
			for (int i = 0; i < _upload_files.Length; i++)
			{
				if (file == _upload_files[i])
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The size limits use 1024*1000 bytes per MB: images may be up to 10,240,000 bytes and
		/// videos (by MIME type) up to 51,200,000. An oversized file shows an error and leaves the
		/// slot unchanged.
		/// </summary>
		private void SetUploadStatus(int idx, string path, Texture2D texture = null)
		{
			long maxSize = 10 * 1024 * 1000; //10MB

			if (IsMovie(path) == true)
			{
				maxSize = 50 * 1024 * 1000; //50MB
			}

			var fileInfo = new FileInfo(path);

			if (maxSize < fileInfo.Length)
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_files_error2"), MessageBoxKind.Confirm, -1L);
				return;
			}

			_upload_files[idx] = path;
			UpdateUploadStatus();

			// With no texture the slot shows the generic video sprite at its native size.
			// Otherwise the texture becomes a centered sprite forced to 170x170.
			if (texture == null)
			{
				_imgs[idx].sprite = _video_img;
				_imgs[idx].SetNativeSize();
				return;
			}

			Rect rect = new Rect(0, 0, texture.width, texture.height);
			_imgs[idx].sprite = Sprite.Create(texture, rect, new Vector2(0.5f, 0.5f));
			_imgs[idx].GetComponent<RectTransform>().sizeDelta = new Vector2(170, 170);
		}

		/// <summary>
		/// Fills the slot with a fixed marker string instead of a path, so the slot counts as an
		/// attachment and shows its preview.
		/// </summary>
		public void SetPlaceholderImage(int idx)
		{
			_upload_files[idx] = "ggi_Show10";
			UpdateUploadStatus();
		}

		public void OnConfirmAppSettings(YesNoUnknown sender, object pArgs)
		{

		}

		/// <summary>
		/// Only MP4, QuickTime and AVI MIME types count as video; any other result is treated as an
		/// image.
		/// </summary>
		bool IsMovie(string file)
		{
			string media = "";
			MimeTypeResolver.TryGetMimeType(file, out media);

			if ("video/mp4" == media || "video/quicktime" == media || "video/x-msvideo" == media)
			{
				return true;
			}
			return false;
		}

		#endregion

		#region 화면 입력 확인 
		/// <summary>
		/// Checks run in order: email present, email format valid, body present. The first failure
		/// shows its message and stops. Text made only of whitespace passes the empty checks.
		/// </summary>
		private bool CheckValidation()
		{
			if (string.IsNullOrEmpty(_email.text) == true)
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_empty_email"), MessageBoxKind.Confirm, -1L);
				return false;
			}

			if (NumberFormatting.IsValidEmail(_email.text) == false)
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_incorrect_email"), MessageBoxKind.Confirm, -1L);
				return false;
			}

			if (string.IsNullOrEmpty(_contents.text) == true)
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_empty_inquiry"), MessageBoxKind.Confirm, -1L);
				return false;
			}

			return true;
		}
		#endregion
	}
}
