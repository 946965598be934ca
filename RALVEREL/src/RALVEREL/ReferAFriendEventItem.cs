/*
 * Shows one refer-a-friend reward row: the friend count, a prize line built from the first entry
 * of DataManager's refer gift list, and markers driven by the row's claim state. The claim button
 * is wired in Start and opens the reward popup with the friend and ticket counts kept from the
 * last SetDisp.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Views;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Asynchronous;
using Loxodon.Log;

namespace RALVEREL
{
	public class ReferAFriendEventItem : MonoBehaviour
	{
		[SerializeField] private GameObject _completeGo;
		[SerializeField] private GameObject _lineGo;
		[SerializeField] private GameObject _lineOffGo;
		[SerializeField] private GameObject _recvGo;
		[SerializeField] private GameObject _amazonGo;
		[SerializeField] private GameObject _ticketGo;
		[SerializeField] private Text _prizeText;
		[SerializeField] private Text _rankText;
		[SerializeField] private Button _claimButton;

		private int _friendCount;
		private int _ticketCount;

		public void SetDisp(ReferAFriendEventScroll.ReferFriendEventModel data)
		{
			// Without data the row falls back to state None2 and zero friends, which hides the
			// complete, line and received markers and disables the button.
			ClaimState eventState = ClaimState.None2;
			_friendCount = 0;

			if (data != null && data.data != null)
			{
				eventState = data.data.event_state;
				_friendCount = data.data.friend_cnt;
				_ticketCount = data.data.reward_ticket_cnt;

				if (FSMonoSingleton<DataManager>.Instance.refer_gift_info.list != null && 1 <= FSMonoSingleton<DataManager>.Instance.refer_gift_info.list.Count)
				{
					ApiClient.ReferAFriendInfo info = FSMonoSingleton<DataManager>.Instance.refer_gift_info.list[0];

					// A zero reward ticket count shows the gift prize with the list entry's own
					// ticket count; otherwise only the ticket name with this row's count is shown.
					if (_ticketCount == 0 )
					{
						_amazonGo.SetActive(true);
						_ticketGo.SetActive(false);
						_prizeText.text = string.Format("{0}x{1}\n{2}(${3})", info.ticket_nm, info.ticket_cnt, info.gift_nm, info.gift_price);
					}
					else
					{
						_amazonGo.SetActive(false);
						_ticketGo.SetActive(true);
						_prizeText.text = string.Format("{0}x{1}", info.ticket_nm, _ticketCount);
					}
				}
			}

			_rankText.text = NumberFormatting.FormatGrouped( _friendCount);
			_completeGo.SetActive(eventState != ClaimState.None2);
			// Both line markers need more than one friend, and the lit one also needs a state
			// other than None2.
			_lineGo.SetActive(1 < _friendCount && eventState != ClaimState.None2);
			_lineOffGo.SetActive (1 < _friendCount);
			_recvGo.SetActive(eventState == ClaimState.claimed);
			_claimButton.interactable = eventState == ClaimState.enable_claim;
		}

		private void OnClaimButton()
		{
			// A row with fewer than one friend never opens the popup.
			if (_friendCount < 1)
				return;

			Singleton2<PopupManager3>.Instance.OpenReferAFriendReward(true, _friendCount, _ticketCount);
		}

		void Start()
		{
			_claimButton.onClick.AddListener(OnClaimButton);
		}
	}
}
