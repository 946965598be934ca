/*
 * Two serialized buttons, wired in Start, open the tournament prize popup on the currently focused
 * table using hard-coded reward data. The top button sends a rank 1 reward with 1234 knock-out
 * rows, and the rank button sends a rank 13 auto-register reward with 30 rows and a bounty. Both
 * handlers first resolve the focused table and its view model from TableManager through the Try
 * helpers. If either lookup fails, the handler returns without showing anything.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

public class PopupTest : MonoBehaviour
{
	/// <summary>
	/// Start dereferences both buttons, so each must be assigned in the inspector.
	/// </summary>
	[SerializeField]
	private Button _topButton;

	[SerializeField]
	private Button _rankButton;

	/// <summary>
	/// Resolves the focused table, then builds 1234 knock-out rows named "Someone 1" to "Someone
	/// 1234" and passes them, with a rank 1 club-chip reward, to the prize popup.
	/// </summary>
	private void OnTopButtonClicked()
	{
		RALVEREL.HoldemGameTable table;
		HoldemTableViewModel viewModel;
		// The view model lookup runs only when the table lookup succeeds, and
		// TryGetFocusedViewModel repeats that table lookup itself.
		if (!TryGetFocusedTable(out table) || !TryGetFocusedViewModel(out viewModel))
		{
			return;
		}
		List<PokerMessages.P_TG_Knock_Out_User_Data> list = new List<PokerMessages.P_TG_Knock_Out_User_Data>();
		// The row count ends up in sent_total_cnt through a ushort cast, which holds 1234 without
		// truncation because the limit is 65535.
		for (int i = 0; i < 1234; i++)
		{
			list.Add(new PokerMessages.P_TG_Knock_Out_User_Data
			{
				nickname = $"Someone {i + 1}",
				country_code = "US",
				user_membership = TicketTier.standard,
				entry_no = 1
			});
		}
		// The popup is opened through the table's own popup controller and the view model's GCKey,
		// so it attaches to the focused table.
		Singleton2<PopupManager3>.Instance.ShowTournamentPrizePopup(table.GetTablePopupController(), viewModel.GCKey, 1, CountryGroup.Fold, new TournamentPackets.P_TGM_Reward_NOTI
		{
			club_no = 3164,
			tournament_name = "DUMMY TOURNAMENTDUMMY TOURNAMENTDUMMY TOURNAMENTDUMMY TOURNAMENTDUMMY TOURNAMENT",
			rank = 1,
			prize_amount = 10000L,
			game_end_yn = true,
			re_entry_yn = false,
			play_seconds = 3660,
			start_chip = 100L,
			kyc_proof_of_identity_popup = false,
			success_of_auto_tour_register = false,
			prize_currency_ty = ItemKind.club_chip,
			target_tour = new List<PokerPackets._s_tour_base>
			{
				new PokerPackets._s_tour_base
				{
					// The target tour carries an MTT table type and a final satellite stage, and
					// the name is a long repeated string.
					SiNo = TableTypeId.HO_MTT,
					buyin_txt = "buyinTxt",
					name = "Main00Main00Main00Main00Main00Main00Main00Main00Main00Main00Main00Main00Main00Main00",
					satellite_stage = LevelStage.stage_final,
					tour_no = 18019,
					time_start = 1700721600L
				}
			},
			hand_list = new List<PokerMessages.P_TG_Result_Hand>
			{
				new PokerMessages.P_TG_Result_Hand
				{
					// The hand list covers the best, bad-beat and last highlights, and the
					// bad-beat entry has an empty card list.
					hand_ty = HandHighlight.best,
					pcards = new List<ushort> { 1, 1 }
				},
				new PokerMessages.P_TG_Result_Hand
				{
					hand_ty = HandHighlight.bad_beat,
					pcards = new List<ushort>()
				},
				new PokerMessages.P_TG_Result_Hand
				{
					hand_ty = HandHighlight.last,
					pcards = new List<ushort> { 3, 3 }
				}
			},
			split_data = new PokerMessages.P_Split
			{
				sent_total_cnt = (ushort)list.Count,
				is_list_end = true
			},
			knock_out_list = list
		}, 1234567, GameVariant2.Holdem, false);
	}

	/// <summary>
	/// Reads TableManager's focused index, and TryGetFocusedTable treats -1 as no focused table.
	/// </summary>
	private static int GetFocusedTableIndex()
	{
		return Singleton2<TableManager>.Instance.FocusedGCIndex;
	}

	/// <summary>
	/// Follows the same flow as the top button but with 30 rows, rank 13, the auto_tour_register
	/// prize type with amount 1, a bounty of 3000, a day_2 multiday step and CountryGroup.ko.
	/// </summary>
	private void OnRankButtonClicked()
	{
		RALVEREL.HoldemGameTable table;
		HoldemTableViewModel viewModel;
		if (!TryGetFocusedTable(out table) || !TryGetFocusedViewModel(out viewModel))
		{
			return;
		}
		List<PokerMessages.P_TG_Knock_Out_User_Data> list = new List<PokerMessages.P_TG_Knock_Out_User_Data>();
		for (int i = 0; i < 30; i++)
		{
			list.Add(new PokerMessages.P_TG_Knock_Out_User_Data
			{
				nickname = $"Someone {i + 1}",
				country_code = "US",
				user_membership = TicketTier.standard,
				entry_no = 1
			});
		}
		Singleton2<PopupManager3>.Instance.ShowTournamentPrizePopup(table.GetTablePopupController(), viewModel.GCKey, 1, CountryGroup.ko, new TournamentPackets.P_TGM_Reward_NOTI
		{
			club_no = 3164,
			tournament_name = "DUMMY TOURNAMENTDUMMY TOURNAMENTDUMMY TOURNAMENTDUMMY TOURNAMENTDUMMY TOURNAMENT",
			rank = 13,
			prize_currency_ty = ItemKind.auto_tour_register,
			prize_amount = 1L,
			bounty_prize = 3000L,
			target_tour = new List<PokerPackets._s_tour_base>
			{
				new PokerPackets._s_tour_base
				{
					SiNo = TableTypeId.HO_MTT,
					buyin_txt = "Invitational",
					name = "Main00Main00Main00Main00Main00Main00Main00Main00Main00Main00Main00",
					tour_no = 18019,
					time_start = 1700721600L,
					multiday_step = DayStage.day_2
				}
			},
			success_of_auto_tour_register = true,
			game_end_yn = true,
			re_entry_yn = false,
			play_seconds = 3660,
			start_chip = 100L,
			kyc_proof_of_identity_popup = false,
			hand_list = new List<PokerMessages.P_TG_Result_Hand>
			{
				new PokerMessages.P_TG_Result_Hand
				{
					hand_ty = HandHighlight.best,
					pcards = new List<ushort> { 1, 1 }
				},
				new PokerMessages.P_TG_Result_Hand
				{
					hand_ty = HandHighlight.bad_beat,
					pcards = new List<ushort>()
				},
				new PokerMessages.P_TG_Result_Hand
				{
					hand_ty = HandHighlight.last,
					pcards = new List<ushort> { 3, 3 }
				}
			},
			split_data = new PokerMessages.P_Split
			{
				sent_total_cnt = (ushort)list.Count,
				is_list_end = true
			},
			knock_out_list = list
		}, 1234567, GameVariant2.Holdem, false);
	}

	/// <summary>
	/// The out value is cleared first, so every false return leaves it null, and true is returned
	/// only when a table was found and its ViewModel is non-null.
	/// </summary>
	private static bool TryGetFocusedViewModel(out HoldemTableViewModel viewModel)
	{
		viewModel = null;
		if (!TryGetFocusedTable(out var table))
		{
			return false;
		}
		viewModel = table.ViewModel;
		return viewModel != null;
	}

	/// <summary>
	/// Subscribes both handlers once when the component starts.
	/// </summary>
	private void Start()
	{
		_topButton.onClick.AddListener(OnTopButtonClicked);
		_rankButton.onClick.AddListener(OnRankButtonClicked);
	}

	/// <summary>
	/// The method fails when there is no focused index or TableManager has no table at that index.
	/// Otherwise it returns the result of UnityExtensions.IsValid on the table's view, which is
	/// assigned to the out value before that check.
	/// </summary>
	private static bool TryGetFocusedTable(out RALVEREL.HoldemGameTable table)
	{
		table = null;
		int num = GetFocusedTableIndex();
		if (-1 == num)
		{
			return false;
		}
		if (!Singleton2<TableManager>.Instance.TryGetTable(num, out var tableViewModel, out var _))
		{
			return false;
		}
		table = tableViewModel.View;
		return UnityExtensions.IsValid(table);
	}
}
