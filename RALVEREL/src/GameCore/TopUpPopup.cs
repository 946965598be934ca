/*
 * Top-up popup for a club table. Showing it reads the table's club number, big blind and ante,
 * registers for the club balance signal and requests the balance. The balance reply sets the
 * allowed range and the slider limits. The slider counts big blinds, ChangeSlider turns that count
 * into _sendAmount, and confirm sends that amount as a top-up request. Closing unregisters the
 * balance handler and refocuses the waiting table unless quitting.
 */
namespace RALVEREL
{
	using System;
	using UnityEngine;
	using UnityEngine.UI;
	using MPUIKIT;

	public class TopUpPopup : CenterHorizonPopupMonoBehaviour
	{
		[SerializeField] Text _textGameType;
		[SerializeField] MPImage _imageGameTypeLine;
		[SerializeField] Text _textBlind;
		[SerializeField] Text _textAvailableBalance;
		[SerializeField] Slider _sliderBuyIn;
		[SerializeField] Text _textAmountValue;
		[SerializeField] Text _textMsg;

		private Int32	_club_no;

		private Int64	_minimum;
		private Int64	_maximum;
		private Int64	_bigBlind;
		private Int64	_ante;

		//==============================================================================
		private Int64	_sendAmount;
		private Boolean	_isEnableTopUp;

		//==============================================================================
		private void ChangeSlider(float v)
		{
			// The slider value is a count of big blinds, truncated to a whole number. The ante is
			// added once for any nonzero value, and the result is capped at _maximum. With BB 200,
			// ante 50 and maximum 1000, value 3 gives 650 and value 5 gives 1000 after both caps.
			_sendAmount = Math.Min(_maximum, (Int64)v * _bigBlind);
			if (_ante != 0 && v > 0)
			{
				_sendAmount = Math.Min(_maximum, _sendAmount + _ante);
			}
			// A zero value means nothing to send, so confirm stays disabled.
			_confirmButton.interactable = (0.0f != v);
			_textAmountValue.text = NumberFormatting.FormatClubChip(_club_no, _sendAmount, ScalingMode.Auto);
		}

		//==============================================================================
		public TopUpPopup()
		{
		}

		//==============================================================================
		private void EnableSlider()
		{
			// When top-up is disabled, the slider is turned off and its limits are left as they
			// were.
			_sliderBuyIn.enabled = _isEnableTopUp;
			if (_isEnableTopUp)
			{
				// The slider maximum is the number of big-blind steps needed to reach _maximum,
				// rounded up, and ChangeSlider caps the overshooting last step. With maximum 1000
				// and BB 300, 1000/300 is 3 and 900 < 1000, so the maximum is 4 and step 4 sends
				// 1000. With ante 50, 950/300 is 3 and 950 < 1000, so the maximum is again 4.
				if (_ante == 0)
				{
					Int64 val = NumericSafeOps.SafeDivide(_maximum, _bigBlind, 0L);
					_sliderBuyIn.maxValue = (val * _bigBlind) < _maximum ? val + 1 : val;
				}
				else
				{
					Int64 val = NumericSafeOps.SafeDivide(_maximum - _ante, _bigBlind, 0L);
					_sliderBuyIn.maxValue = (val * _bigBlind) + _ante < _maximum ? val + 1 : val;
				}
			}
		}

		//==============================================================================
		public override void ClosePopup(Boolean quit = false)
		{
			// Unregistering comes first, so it happens even when the method returns early below.
			SendClubGetBalance(false);

			if (gameObject == null)
			{
				Logger.LogError(@"TopUpPopup", @"ClosePopup - gameObject is null");
				return;
			}

			base.ClosePopup(quit);

			if (false == quit)
			{
				Singleton2<TableFocusController>.Instance.FocusWaitingTableById(_gcKey);
			}
		}

		//==============================================================================
		private void SendClubGetBalance(Boolean isSend)
		{
			EventRouter.Register(isSend, SignalNames.ClubGetBalance, OnClubGetBalance);
		}

		//==============================================================================
		public override Boolean ShowPopup()
		{
			base.ShowPopup();

			// If the table is not found, the popup reports failure and no balance request is made.
			HoldemTableViewModel gl = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
			if (gl == null)
			{
				return false;
			}

			_club_no = gl.ClubNo;
			_bigBlind = gl.BB;
			_ante = gl.Ante;

			// Registers the balance handler before the request, which pairs with the unregister in
			// ClosePopup.
			SendClubGetBalance(true);

			NetworkHub.Sender.GetClubBalance(_club_no);
			UpdateBg(gl.SiNo);
			UpdateBlindText(gl.SiNo, gl.SB, gl.BB, PokerGameExtensions.IsTournamentOrSng(gl.SiNo), gl.Ante);
			// Resets the amount text to zero and keeps confirm disabled until the slider moves.
			ChangeSlider(0);

			return true;
		}

		//==============================================================================
		private void UpdateBlindText(TableTypeId siNo, Int64 sb, Int64 bb, Boolean isSoloSi, Int64 ante)
		{
			// The six-plus variant shows only the small blind and ante. Other games show small and
			// big blind, plus the ante when there is one.
			if (PokerGameExtensions.GetVariant(siNo).Equals(GameVariant2.SixPlusHo))
			{
				_textBlind.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_btb_ante_color2"), "#FFFFFF", NumberFormatting.FormatChipsForMode(isSoloSi, _club_no, sb), NumberFormatting.FormatChipsForMode(isSoloSi, _club_no, ante));
				return;
			}

			if (ante == 0)
			{
				_textBlind.text = string.Format("<color=#FFFFFF>{0} / {1}</color>", NumberFormatting.FormatChipsForMode(isSoloSi, _club_no, sb), NumberFormatting.FormatChipsForMode(isSoloSi, _club_no, bb));
				return;
			}

			_textBlind.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_btb_ante_color2"), "#FFFFFF", NumberFormatting.FormatChipsForMode(isSoloSi, _club_no, sb) + "/" + NumberFormatting.FormatChipsForMode(isSoloSi, _club_no, bb), NumberFormatting.FormatChipsForMode(isSoloSi, _club_no, ante));
		}

		//==============================================================================
		private void OnClubGetBalance(HSVariant2 rec)
		{
			// Replies with an error code or for other clubs are ignored. A matching club re-reads
			// the table and skips the update if the table is gone.
			if (rec.ContainsKey(@"data"))
			{
				ClubPackets3.P_Club_Get_Balance_RES pkt = (ClubPackets3.P_Club_Get_Balance_RES) rec.Get(@"data");
				if (pkt.err_cd != ErrorCode2.no_error)
				{
					return;
				}
				foreach (ClubPackets.P_Club_Balance data in pkt.datas)
				{
					if (_club_no == data.club_no)
					{
						HoldemTableViewModel context = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
						if (context != null)
						{
							UpdateUI(context, data.club_chip, GetCounter(context), context.MinBuyin, context.MaxBuyin);
						}
					}
				}
			}
		}

		//==============================================================================
		private void UpdateUI(HoldemTableViewModel gl, Int64 clubChip, Int64 tableChip, Int64 minBuyin, Int64 maxBuyin)
		{
			if (gl == null)
			{
				return;
			}

			// Example: club chip 5000, max buy-in 4000 and 2500 already on the table give _maximum
			// 1500. Top-up is enabled only while the stack is under the max buy-in and the club
			// balance covers one big blind plus the ante.
			_minimum = _bigBlind + _ante;
			_maximum = Math.Min(clubChip, maxBuyin - tableChip);

			_isEnableTopUp = (tableChip < maxBuyin) && ( _minimum <= clubChip);

			// When the minimum is unaffordable, the message switches to a red insufficient-balance
			// warning.
			_textMsg.text = _minimum <= clubChip
				? Singleton2<LocalizationManager>.Instance.Translate("msg_top_up_new")
				: "<color=#E12C08>" + Singleton2<LocalizationManager>.Instance.Translate("msg_authorization_insufficient_balance") + "</color>";

			UpdateCounter(clubChip);

			EnableSlider();
		}

		//==============================================================================
		private void UpdateCounter(Int64 chip)
		{
			_textAvailableBalance.text = NumberFormatting.FormatClubChip(_club_no, chip, ScalingMode.Auto);
		}

		//==============================================================================
		private void UpdateBg(TableTypeId siNo)
		{
			// The title text color and line outline come from the dark-theme club game list
			// palette for this table type.
			var colorsheme = ColorPalettes.Color.DARK_THEME.CLUB_GAME_LIST.ResolveProfileByDescriptor(siNo, true, true);

			_textGameType.color = NumberFormatting.ParseHexColor(colorsheme.BUYIN_TEXT, "#000000FF");

			_textGameType.text = PokerGameExtensions.GetTableTypeLabel(siNo, false);

			_imageGameTypeLine.OutlineColor = NumberFormatting.ParseHexColor(colorsheme.BUYIN_LINE_TEXT, "#000000FF");
		}



		//==============================================================================
		public override PopupType2 PopupType => PopupType2.InGameTopUp;

		//==============================================================================
		protected override void Start()
		{
			base.Start();
			//---------------------------------------------------------
			// 버튼 활성화 기본 설정
			_confirmButton.interactable = false;
			_sliderBuyIn.onValueChanged.AddListener(ChangeSlider);
		}

		//==============================================================================
		protected override void HandleConfirm()
		{
			base.HandleConfirm();	
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
			// Sends the amount ChangeSlider last computed as a top_up_req buy-in for this table.
			NetworkHub.Sender.SendBuyin(_gcKey, ChipTransactionKind.top_up_req, _sendAmount);
		}

		//==============================================================================
		private Int64 GetCounter(HoldemTableViewModel gl)
		{
			// A player without a seat counts as having zero chips on the table.
			SeatInfo userContext = gl.GetMySeat();
			if (userContext == null)
			{
				return 0L;
			}
			return userContext.UserInfo.Chip;
		}
	}
}
