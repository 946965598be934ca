/*
 * Popup that shows download progress as a slider and a percentage label, plays a click sound
 * before closing, and passes the Escape key to the scene router on every frame.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class WebAPKDownloading_Popup : BasePopupMonoBehaviour
	{
		[SerializeField]
		private Slider _download_slider = default;

		[SerializeField]
		private Text _download_per_text = default;

		/// <summary>
		/// Only a Yes answer shuts the app down; any other answer leaves it running.
		/// </summary>
		public void OnCloseQuitMessageBox(YesNoUnknown button, object context)
		{
			if (button == YesNoUnknown.Yes)
				AppEnvironment.ShutdownSafely();
		}

		public override PopupType2 PopupType => PopupType2.WebAPKDownloading_Popup;

		/// <summary>
		/// One integer drives both widgets: 42 sets the slider to 42 and the label to "42%".
		/// </summary>
		public void SetDispLoading(int percent)
		{
			_download_slider.value = percent;
			_download_per_text.text = string.Format("{0}%", percent);
		}

		public override void ClosePopup(bool playAnim = false)
		{
			base.ClosePopup(playAnim);
		}

        public override void OnClickClose()
        {
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            ClosePopup();
        }
        /// <summary>
        /// Resets the offsets when a RectTransform is present, and always reports success.
        /// </summary>
        public override bool ShowPopup()
		{
			var rt = transform.GetComponent<RectTransform>();
			if (rt != null)
				UiTextHelpers.ResetOffsets(rt);

			return true;
		}

        public void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
                SceneRouter.HandleBackKey();
        }
	}
}
