/*
 * Shows a centered referral opening popup. Confirming runs the base confirm, then asks the popup
 * manager to close; the don't-show button, wired in Start, stores a user config on the server
 * before closing.
 */
using UnityEngine;
using DG.Tweening;
using RALVEREL;
using UnityEngine.UI;

namespace RALVEREL
{
	public class ReferAFriendOpeningPopup : CenterPopupMonoBehaviour
	{
		[SerializeField]
		private Button _dontShowButton;

		public override PopupType2 PopupType
		{
			get
			{
				return PopupType2.ReferAFriendOpening;
			}
		}

		protected override void Start()
		{
			base.Start();
			this._dontShowButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnClickDontShow));
		}

		protected override void HandleConfirm()
		{
			base.HandleConfirm();
			Singleton2<PopupManager3>.Instance.SendClosePopup();
		}

		/// <summary>
		/// This sends option "0" for the referee reward guide popup to the server, then closes.
		/// </summary>
		private void OnClickDontShow()
		{
			// Nothing here waits for a reply to this config call before the popup closes.
			NetworkHub.Sender.SetUserConfig(global::PopupType.refer_friend_referee_reward_guide_popup, "0", 0);
			this.OnClickClose();
		}
	}
}
