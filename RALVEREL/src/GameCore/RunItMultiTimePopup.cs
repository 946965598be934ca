/*
 * Shows one step of a multi-run agreement between players as a popup with three child panels.
 * ShowPopup reads the state, seat index and match count from _vParam and uses ShowSubMenu to pick
 * a panel. It then fills the message text with a localized, colored string and shows a chat bubble
 * at that seat through the table's ChatEmojiController. The two decide states pass the server
 * timer to the compose or confirm panel. Most message states start a one-second coroutine that
 * ends in OnCompleteMsg, which unblocks clicks and closes the popup. ClosePopup removes the seat
 * bubble before the base close runs.
 */
using UnityEngine;

namespace RALVEREL
{
	public class RunItMultiTimePopup : BasePopupMonoBehaviour
	{
		/// <summary>
		/// ShowPopup casts the integer "type" parameter straight to this enum, so the declared
		/// order decides which number selects each state. Inserting or reordering members changes
		/// the meaning of every incoming value.
		/// </summary>
		public enum RunItState
		{
			none,		// 시작

			propose_decide,		// 런잇멀티 선택할수 있는 패널 가지고 있는 플레이어가 카운트 정해주는 중
			propose_wait,		// 제안한 플레이어 대기창
			propose_agree,		// 런잇멀티 카운트수 제안을 다른 플레이어가 동의
			propose_dis_agree,	// 런잇멀티 카운트수 제안을 다른 플레이어가 거부
			confirm_wait,		// 제안받은 대상 대기창. msg_rit_deciding_rit 메시지 "님이 런잇 여부를 결정중입니다...."라는 메시지를 보여주는 대기창 
			confirm_decide,		// 제안받은 대상이 카운트를 최종결정 하는 창
			confirm_agree,		// 최종 결정한 카운트불 자신이 동의
			confirm_dis_agree,	// 최종 결정한 카운트불 자신이 거부

			other_propose_wait,			// 제안 카운트수를 다른 플레이어가 결정하는 중 
			other_confirm_wait,			// 제안한 카운트수가 결정이 끝나고 대다수의 플레이어들의 결정을 기다리는 중 
			other_agree,		// 제안 카운트수를 다른 플레이어가 동의
			other_dis_agree		// 제안 카운트수를 다른 플레이어가 거부

		}

		/// <summary>
		/// The first three members match _panels indices 0, 1 and 2 in ShowSubMenu, and none
		/// switches all three off.
		/// </summary>
		public enum PanelKind
		{
			msg, 
			compose, 
			confirm, 
			none,		// 타입에 따라 본인은 볼필요가 없는 메뉴임	
		}
		/// <summary>
		/// Only the msg panel states fill this text, with a localized template formatted as
		/// nickname then hex color.
		/// </summary>
		[SerializeField] private UnityEngine.UI.Text _msg_text;
		/// <summary>
		/// Must hold at least three entries, in the order msg, compose, confirm, or ShowSubMenu
		/// throws IndexOutOfRangeException.
		/// </summary>
		[SerializeField] private GameObject[] _panels;

		/// <summary>
		/// Set once per ShowPopup and read later by the button handlers and OnCompleteMsg to decide
		/// whether the popup closes.
		/// </summary>
		private RunItState _type;

		/// <summary>
		/// Finds the table view model by _gcKey and returns null when the table is missing or its
		/// view is invalid, so every caller checks for null.
		/// </summary>
		private ChatEmojiController GetChatEmoji()
		{
			ChatEmojiController result = null;

			var table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
			if(table != null && UnityExtensions.IsValid(table.View))
			{
				result = table.View.GetChatEmoji();
			}

			return result;
		}

		/// <summary>
		/// Gives a message state one second of scaled game time before OnCompleteMsg runs.
		/// OnDisable stops it if the popup goes inactive first.
		/// </summary>
		private System.Collections.IEnumerator MsgCoroutine()
		{
			yield return new WaitForSeconds(1.0f);

			OnCompleteMsg();
		}

		public override bool ShowPopup()
		{
			if(null == gameObject)
			{
				return false;
			}

			// There is no range check here, so none or any unknown number falls through to the
			// default case and throws.
			_type = (RunItState)_vParam.GetInt("type");

			// The seat index places the chat bubble, and ClosePopup reads it again to hide the
			// same bubble.
			var seatIdx = _vParam.GetInt("seat_idx");
			// Only 2 selects the "twice" strings; any other value, including 0 from a missing key,
			// selects the three-times wording. For example, matchCnt 3 gives
			// msg_rit_deciding_3times and the string "29".
			var matchCnt = _vParam.GetInt("match_cnt");

			// Fetched once for the whole switch; it may be null, so each bubble call below is
			// guarded.
			var chatEmojiProposeWait = GetChatEmoji();
#region sub menu 활성화 처리
			// Hides every panel first, so each case only has to turn on its own panel.
			// confirm_agree and confirm_dis_agree never turn one on, so they show just the bubble.
			ShowSubMenu(PanelKind.none);

			// 타입 처리
			switch (_type)
			{
				case RunItState.propose_decide:	// 나는 isCcontrol
				{
					ShowSubMenu(PanelKind.compose);

					// 카운터 선택할수 있는 판넬 켜주기
					var comp = _panels[1].GetComponent<RunItMultiTimePopup_ComposePanel>();
					// Throws InvalidCastException if the stored value is not a
					// PokerPackets._s_timer.
					var time = (PokerPackets._s_timer)_vParam.Get("time");
					comp.SetData(_gcKey, time);
				}
				break;

				case RunItState.propose_wait:
				{
					ShowSubMenu(PanelKind.msg);

					if(2 == matchCnt)
					{
						_msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_rit_deciding_twice"), _vParam.GetString("nickname"), NumberFormatting.ToHexColor(ColorPalettes.Color.COLOR_Ask));
					}
					else
					{
						_msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_rit_deciding_3times"), _vParam.GetString("nickname"), NumberFormatting.ToHexColor(ColorPalettes.Color.COLOR_Ask));
					}


					if( null != chatEmojiProposeWait)
					{
						// The bubble text and its second string argument both follow matchCnt.
						// confirm_decide and other_confirm_wait use the same pair.
						chatEmojiProposeWait.ShowRitMsg(seatIdx,
						(2 == matchCnt) ? Singleton2<LocalizationManager>.Instance.Translate("msg_lets_twice") : Singleton2<LocalizationManager>.Instance.Translate("msg_lets_3times"),
						(2 == matchCnt) ? "28" : "29"
					 );
					}

					// After one second OnCompleteMsg unblocks clicks but returns early for
					// propose_wait, so this popup itself stays open.
					StartCoroutine(MsgCoroutine());
				}
				break;

				case RunItState.propose_agree:
				{
					ShowSubMenu(PanelKind.msg);

					if(2 == matchCnt)
					{
						_msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_rit_twice_agree"), _vParam.GetString("nickname"), NumberFormatting.ToHexColor(ColorPalettes.Color.COLOR_Agree));
					}
					else
					{
						_msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_rit_3times_agree"), _vParam.GetString("nickname"), NumberFormatting.ToHexColor(ColorPalettes.Color.COLOR_Agree));
					}

					if (null != chatEmojiProposeWait)
					{
						chatEmojiProposeWait.ShowRitMsg(seatIdx, 
						   Singleton2<LocalizationManager>.Instance.Translate("msg_lets_do_it"),
						  "25"
						);
					}

					StartCoroutine(MsgCoroutine());
				}
				break;

				case RunItState.propose_dis_agree:
				{
					ShowSubMenu(PanelKind.msg);

					if(2 == matchCnt)
					{
						_msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_rit_twice_reject"), _vParam.GetString("nickname"),NumberFormatting.ToHexColor(ColorPalettes.Color.COLOR_Reject));
					}
					else
					{
						_msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_rit_3times_reject"), _vParam.GetString("nickname"),NumberFormatting.ToHexColor(ColorPalettes.Color.COLOR_Reject));
					}

					if (null != chatEmojiProposeWait)
					{
						chatEmojiProposeWait.ShowRitMsg(seatIdx, 
						 Singleton2<LocalizationManager>.Instance.Translate("msg_not_this_time"),
						 "20"
						);
					}

					StartCoroutine(MsgCoroutine());
				}
				break;

				case RunItState.confirm_wait:
				{
					ShowSubMenu(PanelKind.msg);

					// No coroutine starts here, so the waiting message stays until a button
					// handler or ClosePopup removes it.
					_msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_rit_deciding_rit"), _vParam.GetString("nickname"),NumberFormatting.ToHexColor(ColorPalettes.Color.COLOR_Ask));
				}
				break;

				case RunItState.confirm_decide:	// isCcontrol
				{
					if(null != chatEmojiProposeWait)
					{
						chatEmojiProposeWait.ShowRitMsg(seatIdx, 
						   (2 == matchCnt) ? Singleton2<LocalizationManager>.Instance.Translate("msg_lets_twice") : Singleton2<LocalizationManager>.Instance.Translate("msg_lets_3times"),
						   (2 == matchCnt) ? "28" : "29"
						 );
					}
					ShowSubMenu(PanelKind.confirm);

					var comp = _panels[2].GetComponent<RunItMultiTimePopup_ConfirmPanel>();
					var time = (PokerPackets._s_timer)_vParam.Get("time");
					var nickname = _vParam.GetString("nickname");
					
					// The confirm panel gets the proposer's nickname and matchCnt along with the
					// timer, unlike the compose panel, which gets only the key and the timer.
					comp.SetData(_gcKey, time, nickname, matchCnt);
				}
				break;

				case RunItState.confirm_agree:
				{
					if(null != chatEmojiProposeWait)
					{
						chatEmojiProposeWait.ShowRitMsg(seatIdx,
						 Singleton2<LocalizationManager>.Instance.Translate("msg_lets_do_it"),
						"25"
						);
					}

					// Every panel is still hidden from the reset above, so the popup closes after
					// one second with only the bubble having shown.
					StartCoroutine(MsgCoroutine());
				}
				break;

				case RunItState.confirm_dis_agree:
				{
					if(null != chatEmojiProposeWait)
					{
						chatEmojiProposeWait.ShowRitMsg(seatIdx,
						 Singleton2<LocalizationManager>.Instance.Translate("msg_not_this_time"),
						 "20"
						);
					}

					StartCoroutine(MsgCoroutine());
				}
				break;

				case RunItState.other_propose_wait:
				{
					ShowSubMenu(PanelKind.msg);

					_msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_rit_deciding_rit"), _vParam.GetString("nickname"),NumberFormatting.ToHexColor(ColorPalettes.Color.COLOR_Ask));
				}
				break;

				case RunItState.other_confirm_wait:
				{
					ShowSubMenu(PanelKind.msg);

					if(null != chatEmojiProposeWait)
					{
						chatEmojiProposeWait.ShowRitMsg(seatIdx,
							(2 == matchCnt) ? Singleton2<LocalizationManager>.Instance.Translate("msg_lets_twice") : Singleton2<LocalizationManager>.Instance.Translate("msg_lets_3times"),
							(2 == matchCnt) ? "28" : "29"
						);
					}

					if(2 == matchCnt)
					{
						_msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_rit_deciding_twice"), _vParam.GetString("nickname"), NumberFormatting.ToHexColor(ColorPalettes.Color.COLOR_Ask));
					}
					else
					{
						_msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_rit_deciding_3times"), _vParam.GetString("nickname"), NumberFormatting.ToHexColor(ColorPalettes.Color.COLOR_Ask));
					}
					// Like propose_wait, this state is excluded in OnCompleteMsg, so it unblocks
					// clicks without closing.
					StartCoroutine(MsgCoroutine());
				}
				break;

				case RunItState.other_agree:
				{
					ShowSubMenu(PanelKind.msg);

					if(2 == matchCnt)
					{
						_msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_rit_twice_agree"), _vParam.GetString("nickname"), NumberFormatting.ToHexColor(ColorPalettes.Color.COLOR_Agree));
					}
					else
					{
						_msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_rit_3times_agree"), _vParam.GetString("nickname"), NumberFormatting.ToHexColor(ColorPalettes.Color.COLOR_Agree));
					}

					if(null != chatEmojiProposeWait)
					{
						chatEmojiProposeWait.ShowRitMsg(seatIdx,
						 Singleton2<LocalizationManager>.Instance.Translate("msg_lets_do_it"),
						"25"
						);
					}

					StartCoroutine(MsgCoroutine());
				}
				break;

				case RunItState.other_dis_agree:
				{
					ShowSubMenu(PanelKind.msg);
					if(2 == matchCnt)
					{
						_msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_rit_twice_reject"), _vParam.GetString("nickname"), NumberFormatting.ToHexColor(ColorPalettes.Color.COLOR_Reject));
					}
					else
					{
						_msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_rit_3times_reject"), _vParam.GetString("nickname"), NumberFormatting.ToHexColor(ColorPalettes.Color.COLOR_Reject));
					}

					if(null != chatEmojiProposeWait)
					{
						chatEmojiProposeWait.ShowRitMsg(seatIdx,
							Singleton2<LocalizationManager>.Instance.Translate("msg_not_this_time"),
							"20"
						);
					}

					StartCoroutine(MsgCoroutine());
				}
				break;

				default:
					// Reached by RunItState.none and by any integer outside the enum.
					throw new System.ArgumentOutOfRangeException();
			}
#endregion

			return true;
		}

		/// <summary>
		/// At most one of the three panels is active afterwards. The comparisons are independent,
		/// so PanelKind.none turns all of them off.
		/// </summary>
		private void ShowSubMenu(PanelKind menu)
		{
			_panels[0].SetActive(PanelKind.msg == menu);
			_panels[1].SetActive(PanelKind.compose == menu);
			_panels[2].SetActive(PanelKind.confirm == menu);
		}

		public void OnCancelPressed()
		{
#region 클릭 패스!! 클릭 막음!!			
			NetworkHub.Command.BlockClick(_gcKey, false);
#endregion 클릭 패스!! 클릭 막음!!
			// While the final count is being decided, cancel only changes click blocking and
			// leaves the popup open.
			if (RunItState.confirm_decide == _type) return;

			ClosePopup(true);
		}

		public void OnConfirmPressed()
		{
#region 클릭 패스!! 클릭 막음!!			
			NetworkHub.Command.BlockClick(_gcKey, true);
#endregion 클릭 패스!! 클릭 막음!!

			// confirm_agree keeps the popup open here and leaves closing to the one-second
			// coroutine started in ShowPopup.
			if (RunItState.confirm_agree == _type) return;

			ClosePopup(true);
		}

		void OnDisable()
		{
			// Without this, a pending MsgCoroutine could still call OnCompleteMsg when the popup
			// is re-enabled later.
			StopAllCoroutines();
		}

		public override void ClosePopup(bool bSendback = false)
		{
			if (null == gameObject)
			{
				Logger.LogLine("RunItMultiTimeWaitPopup", "ClosePopup - gameObject is null");
				return;
			}

			// The bubble is hidden before base.ClosePopup, using the seat index from the current
			// _vParam.
			var chat_emoji = GetChatEmoji();
			if(null != chat_emoji)
			{
				chat_emoji.HideRitMsg(_vParam.GetInt("seat_idx"));
			}

			base.ClosePopup(bSendback);
		}

		public override PopupType2 PopupType
		{
			get { return PopupType2.RunItMultiTime; }
		}

		/// <summary>
		/// Beyond the click sound, only propose_decide reacts, by forwarding to the compose panel's
		/// skip action; all other states ignore the close button.
		/// </summary>
		public override void OnClickClose()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

			if (_type == RunItState.propose_decide)
			{
				var comp = _panels[1].GetComponent<RunItMultiTimePopup_ComposePanel>();
				comp.OnClickSkip();
			}
		}

		public void OnCompleteMsg()
		{
			// Clicks are unblocked for every state, including the two states that keep the popup
			// open.
			NetworkHub.Command.BlockClick(_gcKey, false);

			if ( RunItState.propose_wait == _type
				|| RunItState.other_confirm_wait == _type )
			{
				return;
			}

			ClosePopup();
		}
	}
}
