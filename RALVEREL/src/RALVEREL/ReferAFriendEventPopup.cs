/*
 * Popup that delegates to a serialized panel. Showing it passes the panel an event type read from
 * _vParam (0 if absent), enters the panel and stores false under "Popup_Refer_A_Friend_Mark".
 * Responses go to base, then to the panel, and closing sends a notification.
 */
namespace RALVEREL
{
	public class ReferAFriendEventPopup : FullPopupMonoBehaviour
	{
		[UnityEngine.SerializeField]
		private ReferAFriendEventPanel _panel;

		public override PopupType2 PopupType
		{
			get
			{
				return PopupType2.ReferAFriendEvent;
			}
		}

		public override bool ShowPopup()
		{
			int eventType = BundleExtensions.GetClubNo(_vParam, 0);
			_panel.Init(eventType);
			_panel.Enter();
			new PersistentBoolOption("Popup_Refer_A_Friend_Mark", true).Value = false;
			return true;
		}

		public override void ResDataInfo(tortenia.pk_encoder encoder)
		{
			base.ResDataInfo(encoder);
			_panel.ResDataInfo(encoder);
		}

		public override void ClosePopup(bool force = false)
		{
			base.ClosePopup(force);
			NetworkHub.Sender.SendNotification(0, false);
		}
	}
}
