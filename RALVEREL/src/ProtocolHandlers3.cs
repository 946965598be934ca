/*
 * Handles poker-table packets, with one nested handler class per packet type, each overriding
 * CanProcess from PacketHandler2. Many handlers only call the base Run and return true. Most of
 * the others first look up the table view model by _gcKey through TableManager. When no table
 * matches, or its model's IsSessionActive is true, they return true at once and change nothing.
 * Otherwise they copy packet fields into the view model and its seats, refresh the multi-table
 * buttons and call the matching Draw_ method on the view, but only when UnityExtensions.IsValid
 * accepts that view. The select and reserve handlers share per-table state in ReserveInfoManager,
 * and a stored reserve decides whether an incoming SelectCmd is answered without the player.
 */
using System.Collections.Generic;
using System.Reflection;
using RALVEREL;

public static class ProtocolHandlers3
{
	/// <summary>
	/// Pass-through handler: all of the work is left to the base Run, and the result is always
	/// true, as in the other one-line handlers in this class.
	/// </summary>
	public class AnteInfoHandler : PacketHandler2<PokerPackets3.P_Ante_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class BCardInfoHandler : PacketHandler2<PokerPackets3.P_BCard_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class BlindCmdHandler : PacketHandler2<PokerPackets3.P_Blind_CMD>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class BlindInfoHandler : PacketHandler2<PokerPackets3.P_Blind_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class BlindResHandler : PacketHandler2<PokerPackets3.P_Blind_RES>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class BlindSeatInfoHandler : PacketHandler2<PokerPackets3.P_Blind_Seat_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class CardHandInfoHandler : PacketHandler2<PokerPackets3.P_CardHand_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class ChipTableInfoHandler : PacketHandler2<PokerPackets3.P_ChipTable_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class DeadBlindSeatInfoHandler : PacketHandler2<PokerPackets3.P_DeadBlind_Seat_INFO>
	{
		/// <summary>
		/// Returns true without calling Run, so no base processing is started for this packet.
		/// </summary>
		protected override bool CanProcess()
		{
			return true;
		}
	}

	public class DealerSeatInfoHandler : PacketHandler2<PokerPackets3.P_Dealer_Seat_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class OptionInfoHandler : PacketHandler2<PokerPackets3.P_Option_INFO>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			// Guard used by most handlers: with no table for this key, or with IsSessionActive
			// true, the packet is accepted but ignored.
			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

			// The ante, blind and buy-in limits and the option type are written to the view model
			// before Run, so the base processing runs with the table's new option values already
			// in place.
			gameModules.Ante = _pk.AnteChip;
			gameModules.SB = _pk.SBlindChip;
			gameModules.BB = _pk.BBlindChip;
			gameModules.MinBuyin = _pk.buyinMinChip;
			gameModules.MaxBuyin = _pk.buyinMaxChip;
			gameModules.GameOptionType = _pk.gameOptionTy;

			Run();
			return true;
		}
	}

	public class PCardInfoHandler : PacketHandler2<PokerPackets3.P_PCard_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class SelfPCardInfoHandler : PacketHandler2<PokerPackets3.P_Self_PCard_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class PCardShowInfoHandler : PacketHandler2<PokerPackets3.P_PCard_Show_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class ResultInfoHandler : PacketHandler2<PokerPackets3.P_Result_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class RitBuyAddTimeResHandler : PacketHandler2<PokerPackets3.P_RIT_Buy_Add_Time_RES>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class RitProposeCmdHandler : PacketHandler2<PokerPackets3.P_RIT_PROPOSE_CMD>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class RitProposeResHandler : PacketHandler2<PokerPackets3.P_RIT_PROPOSE_RES>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class RitProposeInfoHandler : PacketHandler2<PokerPackets3.P_RIT_PROPOSE_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class RitConfirmCmdHandler : PacketHandler2<PokerPackets3.P_RIT_CONFIRM_CMD>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class RitConfirmResHandler : PacketHandler2<PokerPackets3.P_RIT_CONFIRM_RES>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

            // On no_error this returns true at once. Otherwise the result is whatever
            // ShowErrorCode returns, given the error code, the name "CanProcess" from MethodBase,
            // -1 and the table key.
            return (_pk.err_cd == ErrorCode.no_error || ErrorPopups.ShowErrorCode(_pk.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, ""));
		}
	}

	public class RitConfirmInfoHandler : PacketHandler2<PokerPackets3.P_RIT_CONFIRM_INFO>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

            if (UnityExtensions.IsValid(gameModules.View))
            {
                gameModules.View.Draw_P_RIT_CONFIRM_INFO(_pk);
            }

			return true;
		}
	}

	public class RitResultInfoHandler : PacketHandler2<PokerPackets3.P_RIT_Result_INFO>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

			// Entries whose seatIdx matches no seat are skipped. Matched seats take the VPIP value
			// and run icon before the view draws the result.
			foreach (var userData in _pk.userDataList)
			{
				SeatInfo seat = gameModules.GetSeat(userData.seatIdx);

                if (seat != null)
                {
                    seat.VpipBps = userData.VpipBps;
                    seat.RunIcon = userData.run_icon;
                }
            }

            if (UnityExtensions.IsValid(gameModules.View))
            {
                gameModules.View.Draw_P_RIT_Result_INFO(_pk, false);
            }

			return true;
		}
	}

	public class SelectCmdHandler : PacketHandler2<PokerPackets3.P_Select_CMD>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

			// CmdState is a snapshot of TableState at the moment the command arrives. The
			// automatic reply below sends this snapshot, so this line must run before
			// Send_C_Select_RES_AUTO_BTN.
			gameModules.CmdState = gameModules.TableState;

			// True means a reserved reply was already sent to the server, and the manual turn
			// handling below is skipped.
			bool autoReserveFlag = Send_C_Select_RES_AUTO_BTN(gameModules);
			if (!autoReserveFlag)
			{
				// The command is kept as pending only on the manual path. SelectInfoHandler clears
				// it again once an action is reported for this client's own seat.
				gameModules.SelectCmd = _pk;

				Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().OnChangeTimer(gameModules.GCIndex);

				// Sound and vibration fire only when the packet is not flagged is_app_refresh.
				// Both branches play the Turn sound: the standalone-build branch with sound
				// effects on uses the one-argument overload, and every other case passes -1L.
				if (!_pk.is_app_refresh)
				{
					if (AppEnvironment.IsStandaloneBuild() && Singleton2<OptionsManager>.Instance.Setting.SoundEffect)
					{
						Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Turn);
					}
					else
					{
						Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Turn, -1L);
					}

					Singleton2<OptionsManager>.Instance.Vibration.PlayConstant(-1L, 1f, 0.5f, 1f);
				}
			}

            if (UnityExtensions.IsValid(gameModules.View))
            {
                // After an automatic reply the pending command is cleared and the input controller
                // is set to SeatAction.None, instead of the command being drawn.
                if (autoReserveFlag)
                {
                    gameModules.SelectCmd = null;

	                NHPLOInputController nhploInputController = gameModules.View.GetNHPLOInputController();
                    if (UnityExtensions.IsValid(nhploInputController))
                    {
	                    nhploInputController.SetControls(SeatAction.None, true);
                    }
                }
                else
                {
                    // autoReserveFlag is always false in this branch, so the draw call always
                    // receives false.
                    gameModules.View.Draw_P_Select_CMD(_pk, autoReserveFlag);
                    Singleton2<TableFocusController>.Instance.RequestFocus(gameModules.GCIndex);
                }
            }

			return true;
		}

		/// <summary>
		/// Chooses a reply from the table's reserve in ReserveInfoManager. If no reserve is
		/// checked, or the type is neither FOLD nor check_fold, btnFlag stays CO_BTN_NONE. A FOLD
		/// reserve sends fold only when bit 1024 is set in the offered btnFlags. A check_fold
		/// reserve sends check when bit 64 is set and fold otherwise. For example, check_fold with
		/// offered flags 64|1024 sends CO_BTN_CHECK, and with 1024 alone it sends CO_BTN_FOLD.
		/// </summary>
		private bool Send_C_Select_RES_AUTO_BTN(HoldemTableViewModel gameModules)
		{
			CoButtonFlags btnFlag = CoButtonFlags.CO_BTN_NONE;

			// 체크/폴드
			if (FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveCheck(gameModules.GCIndex))
			{
				if (FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveType(gameModules.GCIndex) == FoldType.FOLD)
				{
					// 폴드
					if (NumberFormatting.HasFlags((uint)_pk.rSelect.btnFlags, 1024u))
					{
						btnFlag = CoButtonFlags.CO_BTN_FOLD;
					}
				}
				else if (FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveType(gameModules.GCIndex) == FoldType.check_fold)
				{
					// 체크 -> 폴드
					if (NumberFormatting.HasFlags((uint)_pk.rSelect.btnFlags, 64u))
					{
						btnFlag = CoButtonFlags.CO_BTN_CHECK;
					}
					else
					{
						btnFlag = CoButtonFlags.CO_BTN_FOLD;
					}
				}
			}

			// Reached with btnFlag still zero when no reply was chosen above, for example a FOLD
			// reserve whose offered flags lack bit 1024. The turn then falls back to the manual
			// path.
			if (btnFlag == 0)
			{
				return false;
			}

			// The reply carries the CmdState snapshot taken in CanProcess, ReserveBtn mode, the
			// chosen button, a 0L value and the timebank seconds used so far on this table.
			NetworkHub.Sender.SendSelect(_gcKey, (uint)gameModules.CmdState, ActionButtonMode.ReserveBtn, (uint)btnFlag, 0L, gameModules.GetUsedTimebankSecs());
			return true;
		}
	}

	public class SelectInfoHandler : PacketHandler2<PokerPackets3.P_Select_INFO>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

			// An unknown seat index skips every per-seat update, but the action reset and the
			// button refresh further down still run.
			SeatInfo seat = gameModules.GetSeat(_pk.seatIdx);
			if (seat != null)
			{
				seat.LastAction = _pk.btnFlags;

				// The list is cleared before AddRange, so it then holds exactly the packet's
				// table_chip_list instead of adding to the previous bets.
				seat.CurBetChips.Clear();
				seat.CurBetChips.AddRange(_pk.table_chip_list);

				PlayerProfile userInfo = seat.UserInfo;
                if (userInfo != null)
                {
                    userInfo.SetChip(_pk.userChip);
                }

				// For this client's own seat the pending SelectCmd is dropped. A fold, or a chip
				// count of exactly zero, also resets this table's reserve data through InitData.
				if (seat.IsMySeat)
				{
					gameModules.SelectCmd = null;

					if (_pk.btnFlags == CoButtonFlags.CO_BTN_FOLD || _pk.userChip == 0L)
					{
						FSMonoSingleton<ReserveInfoManager>.Instance.InitData(gameModules.GCIndex);
					}
				}
			}

			gameModules.ResetSeatAction(_pk.seatIdx);

			Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().OnChangeTimer(gameModules.GCIndex);
			Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().OnChangeTotalPot(gameModules.GCIndex);

            if (UnityExtensions.IsValid(gameModules.View))
            {
                gameModules.View.Draw_P_Select_INFO(_pk);
            }

			return true;
		}
	}

	public class SelectResHandler : PacketHandler2<PokerPackets3.P_Select_RES>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

            return (_pk.err_cd == ErrorCode.no_error || ErrorPopups.ShowErrorCode(_pk.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, ""));
		}
	}

	public class SelectReserveInfoHandler : PacketHandler2<PokerPackets3.P_Select_Reserve_INFO>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

			FoldType revBtnFlag = FoldType.none;
			bool isReserve = false;

			// Finds the reserve type. With isShow set, the server's revBtnFlags is used.
			// Otherwise, when the player is not all-in and their seat has chips above zero,
			// check_fold is assumed. In all other cases it stays none.
			if (_pk.isShow)
			{
				revBtnFlag = _pk.revBtnFlags;
			}
			else if (!_pk.is_allin)
			{
				SeatInfo mySeat = gameModules.GetMySeat();
				if (mySeat != null && 0L < mySeat.UserInfo.Chip)
				{
					revBtnFlag = FoldType.check_fold;
				}
			}

			// The stored check flag is kept only when the type is unchanged, or when a stored
			// check_fold narrows to FOLD. For example, a stored check_fold that was checked,
			// followed by an incoming FOLD, keeps isReserve true. Every other case leaves
			// isReserve false.
			if (revBtnFlag == FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveType(gameModules.GCIndex))
			{
				isReserve = FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveCheck(gameModules.GCIndex);
			}
			else if (FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveType(gameModules.GCIndex) ==
					FoldType.check_fold
					&& revBtnFlag == FoldType.FOLD)
			{
				isReserve = FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveCheck(gameModules.GCIndex);
			}
			else if (revBtnFlag == 0)
			{
				revBtnFlag = FoldType.none;
				isReserve = false;
			}

			// The resolved type and flag are stored in the same manager that
			// Send_C_Select_RES_AUTO_BTN queries when the next SelectCmd arrives.
			FSMonoSingleton<ReserveInfoManager>.Instance.SetCheck(gameModules.GCIndex, revBtnFlag, isReserve);

            if (UnityExtensions.IsValid(gameModules.View))
            {
                gameModules.View.Draw_P_Select_Reserve_INFO(revBtnFlag, isReserve);
            }

			return true;
		}
	}

	public class ShowInfoHandler : PacketHandler2<PokerPackets3.P_Show_INFO>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive()) return true;

			// Entries for unknown seats are skipped. Only CO_BTN_SHOWCARDS marks hole cards as
			// open. The packet's cards are copied into every matched seat other than this client's
			// own, whatever btnFlags holds, so the player's own hole cards are never replaced
			// here.
			foreach (var showData in _pk.showDataList)
			{
				var seat = gameModules.GetSeat(showData.seatIdx);
				if (seat != null)
				{
					if (CoButtonFlags.CO_BTN_SHOWCARDS == showData.btnFlags)
					{
						seat.IsHoleCardOpen = true;
					}

					if (!seat.IsMySeat)
					{
						seat.SetHoleCards(showData.rPCard.cards);
					}
				}
			}

            if (UnityExtensions.IsValid(gameModules.View))
            {
                gameModules.View.Draw_P_Show_INFO(_pk);
            }

			return true;
		}
	}

	public class ShowPCardOpenCmdHandler : PacketHandler2<PokerPackets3.P_Show_PCard_Open_CMD>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

            if (UnityExtensions.IsValid(gameModules.View))
            {
                NHPLOInputController inputController = gameModules.View.GetNHPLOInputController();
                if (UnityExtensions.IsValid(inputController))
                {
                    // Shows the show-card button with the cards carried in the packet, and only
                    // when both the view and its input controller pass IsValid.
                    inputController.ShowShowCardButton(true, _pk.rPCards.cards);
                }
            }

			return true;
		}
	}

	public class ShowPCardOpenInfoHandler : PacketHandler2<PokerPackets3.P_Show_PCard_Open_INFO>
	{
		protected override void OnBeforeHandle()
		{
			// Sets _direct before handling. The two Res handlers further down set it as well and
			// keep the base CanProcess.
			_direct = true;
		}

		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

			// Hole cards are stored only when btnFlag equals exactly 8192u. The view is drawn in
			// either case.
			if (_pk.btnFlag == 8192u)
			{
				SeatInfo seat = gameModules.GetSeat(_pk.seatIdx);
				if (seat != null)
				{
					seat.SetHoleCards(_pk.rPCard.cards);
				}
			}

            if (UnityExtensions.IsValid(gameModules.View))
            {
                gameModules.View.Draw_P_Show_PCard_Open_INFO(_pk);
            }

			return true;
		}
	}

	public class ShowPCardOpenResHandler : PacketHandler2<PokerPackets3.P_Show_PCard_Open_RES>
	{
		protected override void OnBeforeHandle()
		{
			_direct = true;
		}
	}

	public class ShowRabbitCardCmdHandler : PacketHandler2<PokerPackets3.P_Show_Rabbit_Card_CMD>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

			// Every card of every rabbit entry is added, in list order, to the board of that
			// entry's handIdx.
			foreach (PokerMessages.P_RabbitCard rabbitCard in _pk.rabbitCardList)
			{
				foreach (ushort card in rabbitCard.cardList)
				{
					gameModules.AddBoardCard(rabbitCard.handIdx, card);
				}
			}

            if (UnityExtensions.IsValid(gameModules.View))
            {
                gameModules.View.Draw_P_Show_Rabbit_Card_RES(_pk);
            }

			return true;
		}
	}

	public class ShowRabbitCardResHandler : PacketHandler2<PokerPackets3.P_Show_Rabbit_Card_RES>
	{
		protected override void OnBeforeHandle()
		{
			_direct = true;
		}
	}

	public class TableDataInfoHandler : PacketHandler2<PokerPackets3.P_Table_Data_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class TableStateInfoHandler : PacketHandler2<PokerPackets3.P_Table_State_INFO>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

			// The raw state is cast and stored first, because HasTableState and the threshold
			// check below read it back from the view model. Because of the else-if, only Reserved
			// runs when ms_rpt_play matches, even if CO_STATE_NONE would match too.
			gameModules.TableState = (TableState)_pk.tableState;

			if (gameModules.HasTableState(TableState.ms_rpt_play))
			{
				gameModules.Reserved();
			}
			else if (gameModules.HasTableState(TableState.CO_STATE_NONE))
			{
				gameModules.ResetTable();
			}

			// Any state whose numeric value is 9010 or above resets this table's reserve data.
			if (9010 <= (int)gameModules.TableState)
			{
				FSMonoSingleton<ReserveInfoManager>.Instance.InitData(gameModules.GCIndex);
			}

			Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().OnChangeState(gameModules.GCIndex);

            if (UnityExtensions.IsValid(gameModules.View))
            {
                gameModules.View.Draw_P_Table_State_INFO(_pk);
            }

			return true;
		}
	}

	public class WaitForBbInfoHandler : PacketHandler2<PokerPackets3.P_Wait_for_BB_INFO>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

			// The whole packet is stored on the model before the button refresh and the draw.
			gameModules.Model.WaitBB = _pk;

			Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().OnChangeState(gameModules.GCIndex);

            if (UnityExtensions.IsValid(gameModules.View))
            {
                gameModules.View.Draw_P_Wait_for_BB_INFO(_pk);
            }

			return true;
		}
	}

	public class WinProbInfoHandler : PacketHandler2<PokerPackets3.P_Win_Prob_INFO>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

			// Seats are grouped by hand index, each list in packet order. For example, entries
			// (hand 0, seat 2), (hand 0, seat 5) and (hand 1, seat 2) give {0: [2, 5], 1: [2]}.
			Dictionary<int, List<SeatBet>> probInfoDic = new Dictionary<int, List<SeatBet>>();

			foreach (PokerMessages.Win_Prob_Seat_Data seatData in _pk.seatDataList)
			{
				if (!probInfoDic.ContainsKey(seatData.hand_idx))
				{
					probInfoDic.Add(seatData.hand_idx, new List<SeatBet>());
				}

				probInfoDic[seatData.hand_idx].Add(new SeatBet(seatData.seat, seatData.winProb10k, GameResult.None));
			}

			// On a double-board club table, when the packet holds only hand 0, hand 1 is filled
			// with the same entries, so both boards get the same odds.
			if (gameModules.ClubDataInfo != null
				&& gameModules.ClubDataInfo.double_board_yn
				&& probInfoDic.ContainsKey(0)
				&& !probInfoDic.ContainsKey(1))
			{
				probInfoDic.Add(1, new List<SeatBet>());
				foreach (var seatInfo in probInfoDic[0])
				{
					probInfoDic[1].Add(seatInfo);
				}
			}

			foreach (var probInfoKvp in probInfoDic)
			{
				var probInfo = probInfoKvp.Value;

				// Each hand's list goes through AssignResultTypes before its seats are written, so
				// the Type passed to SetResult is the value set by that call.
				TableExtensions.AssignResultTypes(probInfo);

				foreach (var probSeatInfo in probInfo)
				{
					SeatInfo seat = gameModules.GetSeat(probSeatInfo.Seat);
					if (seat != null)
					{
						// WinProbs is indexed by the hand index key, so every hand index that
						// reaches here must be valid for the seat's WinProbs.
						seat.WinProbs[probInfoKvp.Key].SetResult(true, probSeatInfo.Amount, probSeatInfo.Type);
					}
				}
			}

            if (UnityExtensions.IsValid(gameModules.View))
            {
                gameModules.View.Draw_P_Win_Prob_INFO(_pk);
            }

			return true;
		}
	}

	public class AiiProposeCmdHandler : PacketHandler2<PokerPackets3.P_AII_Propose_CMD>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

            if (UnityExtensions.IsValid(gameModules.View))
            {
                gameModules.View.Draw_P_AII_Propose_CMD(_pk);
            }

			return true;
		}
	}

	public class AiiProposeCmdInfoHandler : PacketHandler2<PokerPackets3.P_AII_Propose_CMD_INFO>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

            if (UnityExtensions.IsValid(gameModules.View))
            {
                gameModules.View.Draw_P_AII_Propose_CMD_INFO(_pk);
            }

			return true;
		}
	}

	public class AiiProposeResHandler : PacketHandler2<PokerPackets3.P_AII_Propose_RES>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

            return (_pk.err_cd == ErrorCode.no_error || ErrorPopups.ShowErrorCode(_pk.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, ""));
		}
	}

	public class AiiProposeInfoHandler : PacketHandler2<PokerPackets3.P_AII_Propose_INFO>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

            if (UnityExtensions.IsValid(gameModules.View))
            {
                gameModules.View.Draw_P_AII_Propose_INFO(_pk);
            }

			return true;
		}
	}

	public class AiiProposeMandatoryInfoHandler : PacketHandler2<PokerPackets3.P_AII_Propose_Mandatory_INFO>
	{
		/// <summary>
		/// Returns true without a table lookup or Run, so this packet changes nothing.
		/// </summary>
		protected override bool CanProcess()
		{
			return true;
		}
	}

	public class AiiPayoutInfoHandler : PacketHandler2<PokerPackets3.P_AII_Payout_INFO>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

            if (UnityExtensions.IsValid(gameModules.View))
            {
                gameModules.View.Draw_P_AII_Payout_INFO(_pk);
            }

			return true;
		}
	}

	public class CallTimeDataInfoHandler : PacketHandler2<PokerPackets3.P_Call_Time_Data_INFO>
	{
		protected override bool CanProcess()
		{
			Run();
			return true;
		}
	}

	public class TimeBankSelectResHandler : PacketHandler2<PokerPackets3.P_Time_Bank_Select_RES>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

            if (UnityExtensions.IsValid(gameModules.View))
            {
                gameModules.View.Draw_P_Time_Bank_Select_RES(_pk);
            }

			return true;
		}
	}

	public class TimeBankStartInfoHandler : PacketHandler2<PokerPackets3.P_Time_Bank_Start_INFO>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

			var seat = gameModules.GetSeat(_pk.seat);
			if (seat != null)
			{
				// The timebank timer is set only for other players' seats. For this client's own
				// seat the handler returns before drawing, while a seat index that matches no seat
				// still draws.
				if(seat.IsMySeat) return true;
				seat.SetTimer(ActionTimerType.turn_time_bank, _pk.timer);
			}

            if (UnityExtensions.IsValid(gameModules.View))
            {
                gameModules.View.Draw_P_Time_Bank_Start_INFO(_pk);
            }

			return true;
		}
	}

	public class CardSqueezeStartCmdHandler : PacketHandler2<PokerPackets3.P_Card_Squeeze_Start_CMD>
	{
		protected override bool CanProcess()
		{
			HoldemTableViewModel gameModules;

			if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(_gcKey, out gameModules) || gameModules.Model.IsSessionActive())
			{
				return true;
			}

			if (UnityExtensions.IsValid(gameModules.View))
			{
				gameModules.View.Draw_P_Card_Squeeze_Start_CMD(_pk);
			}

			return true;
		}
	}
}
