/*
 * Keeps badge flags as observable booleans fed by P_Notification_RES messages from the socket
 * subscriber. IsInbox is recomputed whenever the club or system inbox flag changes. IsNewLeadBoard
 * is read from and written back to PrefsStore under one key.
 */
using RALVEREL;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;
using static ProfileMessages;
using System;

public class NotificationBadge_VM : SocketViewModel
{
	public readonly ObsProperty<bool> IsRefererReward = new ObsProperty<bool>(false);
	public readonly ObsProperty<bool> IsInviteEarn = new ObsProperty<bool>(false);
	public readonly ObsProperty<bool> IsInbox = new ObsProperty<bool>(false);
	public readonly ObsProperty<bool> IsInboxClub = new ObsProperty<bool>(false);
	public readonly ObsProperty<bool> IsInboxSystem = new ObsProperty<bool>(false);
	public readonly ObsProperty<bool> IsNewLeadBoard = new ObsProperty<bool>(false);

	public NotificationBadge_VM(IMessenger messenger, IServiceContainer container) : base(messenger, container)
	{
		_socketSubscriber.Subscribe<P_Notification_RES>(OnNotification);
		IsInboxClub.ValueChanged += OnInboxChanged;
		IsInboxSystem.ValueChanged += OnInboxChanged;
		// A missing key reads as 1, so the flag starts true; it is read before the save handler is
		// attached, so loading never writes back.
		IsNewLeadBoard.Value = 1 == PrefsStore.GetInt("club_leaderboard_bottom_btn", 1);
		IsNewLeadBoard.ValueChanged += OnNewLeadBoardChanged;
	}

	private void OnNotification(P_Notification_RES arg)
	{
		if (arg.err_cd != ErrorCode2.no_error)
			return;

		if (arg.only_refresh_bravonor_event_bahama)
		{
			IsInviteEarn.Value = arg.is_bravonor_event_bahama;
			return;
		}

		IsRefererReward.Value = arg.is_enable_refer_friend_referrer_reward;
		// With a nonzero club_no only the referral flag changes; both inbox flags keep their
		// values.
		if (arg.club_no == 0)
		{
			IsInboxSystem.Value = arg.inbox_sys_new_yn;
			IsInboxClub.Value = arg.inbox_club_new_yn;
		}
	}

	private void OnInboxChanged(object sender, EventArgs args)
	{
		IsInbox.Value = IsInboxSystem || IsInboxClub;
	}

	private void OnNewLeadBoardChanged(object sender, EventArgs args)
	{
		PrefsStore.SetInt("club_leaderboard_bottom_btn", IsNewLeadBoard.Value ? 1 : 0);
	}

	public override void ReleaseResources()
	{
		IsRefererReward.Value = false;
		IsInviteEarn.Value = false;
		IsInbox.Value = false;
		IsInboxClub.Value = false;
		IsInboxSystem.Value = false;
		// Detached around the reset so clearing the flag on release does not store 0 in prefs.
		IsNewLeadBoard.ValueChanged -= OnNewLeadBoardChanged;
		IsNewLeadBoard.Value = false;
		IsNewLeadBoard.ValueChanged += OnNewLeadBoardChanged;
	}
}
