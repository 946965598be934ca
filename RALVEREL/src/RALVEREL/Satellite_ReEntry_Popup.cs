/*
 * Drives a bottom popup for re-entering a satellite tournament. ShowPopup reads the tour number
 * and title from the view parameters and shows the membership information block for the current
 * tier. A registration-before response packet arriving through ResDataInfo is stored and drawn by
 * SetDisp. The click handlers then act on the stored packet's enable_buyin_ty: they open the
 * membership screen through the relay, close the popup, or send a registration request. While
 * enabled, the popup also listens for membership updates and asks for the pre-registration data
 * again.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class Satellite_ReEntry_Popup : BottomPopupMonoBehaviour
	{
		/// <summary>
		/// Stays -1 until ShowPopup reads "tour_no"; every registration request and follow-up popup
		/// sends this value.
		/// </summary>
		private int _tour_no = -1;
		[SerializeField] Text _title_text;
		[SerializeField] Text _buy_in_text;
		[SerializeField] Text _starting_chips_text;
		[SerializeField] Text _reentry_info_text;

		[SerializeField] GameObject[] _myInformationObjs;
		[SerializeField] Text[] _reentry_my_tickets;

		[SerializeField] GameObject _reentryNeedMembershipMsgObj;

		[SerializeField] Button _reentry_confirm_btn;
		[SerializeField] Text _reentryConfirmText;

		/// <summary>
		/// Holds the last packet given to SetDisp and stays null before that, so each click handler
		/// does nothing until a response has been drawn.
		/// </summary>
		LiveTourPackets.P_MTT_Registration_Before_RES _pk;

		public override PopupType2 PopupType
		{
			get { return PopupType2.Satellite_ReEntry_Popup; }
		}

		private void OnEnable()
		{
			RegisterSignals(true);
		}

		private void OnDisable()
		{
			RegisterSignals(false);
		}

		/// <summary>
		/// Registration is tied to OnEnable and OnDisable, so membership updates reach this popup
		/// only while it is active.
		/// </summary>
		private void RegisterSignals(bool isOn)
		{
			EventRouter.Register(isOn, SignalNames.UpdateMembership, new NamedSignal.SignalHandler(OnSignalMembershipUpdate));
		}

		public override bool ShowPopup()
		{
			base.ShowPopup();

			var rt = transform.GetComponent<RectTransform>();
			if(rt == null)
			{
			}
			else
			{
				// Offsets are reset only when the popup has a RectTransform; otherwise the layout
				// is left untouched.
				UiTextHelpers.ResetOffsets(rt);
			}
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);
			_tour_no = _vParam.GetInt("tour_no");
			UiTextHelpers.SetTextTruncated(_title_text, _vParam.GetText("title"));
			var membership = MembershipStatus.GetMembershipChecked();
			// Needs at least three entries, one per tier: platinum, standard, none. Any other tier
			// value hides all three.
			_myInformationObjs[0].SetActive(TicketTier.platinum == membership);
			_myInformationObjs[1].SetActive(TicketTier.standard == membership);
			_myInformationObjs[2].SetActive(membership == TicketTier.none);


			return true;
		}

		/// <summary>
		/// 리엔트리
		/// </summary>
		public void SetDisp(LiveTourPackets.P_MTT_Registration_Before_RES packet)
		{
			_pk = packet;
			_buy_in_text.text = packet.buyin_txt;
			_starting_chips_text.text = string.Format("{0} {1}",
				NumberFormatting.FormatChipsForMode(true, 0, packet.start_chip),
				Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_players_chips"));
			// Shows the entry count in green over the allowed re-entries. For example,
			// last_entry_no 2 with re_entry_cnt 3 gives "2/3", and a re_entry_cnt of 255 shows the
			// unlimited label instead of a number.
			_reentry_info_text.text = string.Format("<color=#08a555>{0}</color>/{1}",
				packet.last_entry_no,
				(255 == packet.re_entry_cnt) ? Singleton2<LocalizationManager>.Instance.Translate("label_club_chip_unlimited") : packet.re_entry_cnt.ToString());



			// Entry 0 holds the ticket text and entry 1 the no-ticket state, so exactly one of the
			// two is visible.
			_reentry_my_tickets[0].gameObject.SetActive(0 != packet.ticket_cnt);
			_reentry_my_tickets[1].gameObject.SetActive(0 == packet.ticket_cnt);

			// The format key depends on the satellite stage: final, stage_2, or the stage-1 key
			// for any other stage. The ticket count fills the placeholder.
			if (0 < packet.ticket_cnt)
			{
				string stage_txt = "";
				if (packet.satellite_stage == LevelStage.stage_final)
				{
					stage_txt = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_my_ticket_final"), packet.ticket_cnt);
				}
				else if (packet.satellite_stage == LevelStage.stage_2)
				{
					stage_txt = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_my_ticket_stage2"), packet.ticket_cnt);
				}
				else
                {
					stage_txt = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_my_ticket_stage1"), packet.ticket_cnt);
				}
				_reentry_my_tickets[0].text = stage_txt;
			}

			if (UnityExtensions.IsValid(_reentryConfirmText))
			{
				// When buy-in is blocked by membership, the button reads as an upgrade prompt
				// instead of a confirmation.
				if (ButtonAvailability.disable_by_user_membership == packet.enable_buyin_ty)
				{
					_reentryConfirmText.text = Singleton2<LocalizationManager>.Instance.Translate("btn_up_membership");
				}
				else
				{
					_reentryConfirmText.text = Singleton2<LocalizationManager>.Instance.Translate("btn_confirm");
				}
			}

			// The button stays clickable in the membership-blocked case so that OnClickRegister
			// can send the user to the membership screen.
			if (ButtonAvailability.disable_by_user_membership == packet.enable_buyin_ty ||
				ButtonAvailability.enable == packet.enable_buyin_ty)
			{
				_reentry_confirm_btn.interactable = true;

			}
			else
			{
				_reentry_confirm_btn.interactable = false;
			}

			if (UnityExtensions.IsValid(_reentryNeedMembershipMsgObj))
			{
				_reentryNeedMembershipMsgObj.SetActive(ButtonAvailability.disable_by_user_membership == packet.enable_buyin_ty);
			}

		}
		/// <summary>
		/// Returns the same field as GetTourNumber.
		/// </summary>
		public int GetTourNo()
		{
            return _tour_no;
        }
		public int GetTourNumber()
		{
			return _tour_no;
		}
		public override void ResDataInfo(tortenia.pk_encoder encoder)
		{
			base.ResDataInfo(encoder);
			// After the base handling, packets of other types are ignored. An error code closes
			// the popup without drawing anything.
			LiveTourPackets.P_MTT_Registration_Before_RES packet = encoder as LiveTourPackets.P_MTT_Registration_Before_RES;
			if (null != packet)
			{
				if (ErrorCode2.no_error != packet.err_cd)
				{
					OnClickClose();
					return;
				}
				SetDisp(packet);
			}
		}

		/// <summary>
		/// When membership blocks the buy-in, this opens the relay client's membership screen, or
		/// closes the popup if no relay is available. Otherwise it sends a registration with 0 as
		/// its first argument.
		/// </summary>
		public void OnClickRegister()
		{
			if (null == _pk)
				return;

			if (ButtonAvailability.disable_by_user_membership == _pk.enable_buyin_ty)
			{
				INetworkClient client;
				if (NetworkBridge.TryGetRelay(out client))
				{
					client.ShowMembership();
					return;
				}
				Singleton2<PopupManager3>.Instance.SendClosePopup();
				return;
			}

			NetworkHub.Sender.RegisterMtt(0,
				_tour_no, 1, true, -1);
		}
		/// <summary>
		/// Same routing as OnClickRegister, but keyed on the satellite-ticket state, and it sends 1
		/// as the first argument.
		/// </summary>
		public void OnClickBuyInTicket()
		{
			if (null == _pk)
				return;

			if (ButtonAvailability.disable_by_satelite_ticket == _pk.enable_buyin_ty)
			{
				INetworkClient client;
				if (NetworkBridge.TryGetRelay(out client))
				{
					client.ShowMembership();
					return;
				}
				Singleton2<PopupManager3>.Instance.SendClosePopup();
				return;
			}
			NetworkHub.Sender.RegisterMtt(1, _tour_no, 1, true, -1);
		}
		/// <summary>
		/// Routes to membership when the state is enable_use_membership. Otherwise it sends a
		/// registration with 0 and false in place of the 1 and true used by the other handlers.
		/// </summary>
		public void OnClickBuyInNormal()
		{
			if (null == _pk)
				return;

			if (ButtonAvailability.enable_use_membership == _pk.enable_buyin_ty)
			{
				INetworkClient client;
				if (NetworkBridge.TryGetRelay(out client))
				{
					client.ShowMembership();
					return;
				}
				Singleton2<PopupManager3>.Instance.SendClosePopup();
				return;
			}
			NetworkHub.Sender.RegisterMtt(0, _tour_no,	0, false, -1);
		}

		public void OnSignalMembershipUpdate(HSVariant2 _)
		{
			TicketTier mem = MembershipStatus.GetMembershipChecked();
			// The data is requested again only when there is a packet, the user is now platinum,
			// and that packet was blocked by membership. The game club key stays -1 outside the
			// game process.
			if (null != _pk && TicketTier.platinum == mem &&
				ButtonAvailability.disable_by_user_membership == _pk.enable_buyin_ty)
			{
				//Request Update 
				long gameClubKey = -1;
				if (AppEnvironment.IsGameProcess())
				{
					gameClubKey = GetGCKey();
				}
				NetworkHub.Sender.RegisterMttBefore(_pk.club_no, _tour_no, "", true, gameClubKey);
			}
		}

		/// <summary>
		/// This method and each Confirm method below open the tournament registration popup for the
		/// same tour, using a value from the view parameters, and then close this popup.
		/// </summary>
		public void SetDispComplete(bool isOn)
		{
			Singleton2<PopupManager3>.Instance.OpenTournamentRegistrationPopup(_tour_no, _vParam.GetText("title"),
				"", true, isOn);
			OnClickClose();
		}

		public void ConfirmGetTickets(bool isOn)
		{
			Singleton2<PopupManager3>.Instance.OpenTournamentRegistrationPopup(_tour_no, _vParam.GetString("0"),
				"msg_get_tickets", true, isOn);
			OnClickClose();
		}
		public void ConfirmClubTicket(bool isOn)
		{
			Singleton2<PopupManager3>.Instance.OpenTournamentRegistrationPopup(_tour_no, _vParam.GetString("label_sort_by_hands"),
				"label_alrano_ticket", false, isOn);
			OnClickClose();
		}
		public void ConfirmBanChat(bool isOn)
		{
			Singleton2<PopupManager3>.Instance.OpenTournamentRegistrationPopup(_tour_no, _vParam.GetString("label_ban_chat_in_club"),
				 "nickname", true, isOn);
			OnClickClose();
		}
		public void ConfirmRegistration(bool isOn)
		{
			Singleton2<PopupManager3>.Instance.OpenTournamentRegistrationPopup(_tour_no, _vParam.GetText("A"),
				"DownloadHandler is null", true, isOn);
			OnClickClose();
		}
	}
}
