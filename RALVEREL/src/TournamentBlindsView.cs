/*
 * Blind-level list for one tournament, filled from server packets rather than by paged loading.
 * Showing the panel calls SendRequest. If no blind set number is known yet, it asks for the
 * tournament's blind info; that reply sets the start chips label, current level and blind set
 * number, then calls SendRequest again. Once the set is known, SendRequest uses a blind structure
 * cached in DataManager or requests the details. The detail reply is cached and turned into level
 * rows. A state-change packet updates the current level and refreshes the list while the view is
 * shown. Packets for other tournaments are ignored.
 */
using System;
using System.Collections.Generic;
using RALVEREL;
using UnityEngine;

public class TournamentBlindsView : ItemListViewModel<BlindItemViewModel>, IPanelCommands
{
	private readonly TournamentInfo2 TourModel;

	/// <summary>
	/// Zero means the set is not known yet, which makes SendRequest ask for blind info first.
	/// </summary>
	private int _blindSetNo;

	private int _currentLv;

	public ObsProperty<string> StartChips = new ObsProperty<string>();

	public TournamentBlindsView(TournamentInfo2 tourModel, Loxodon.Framework.Services.IServiceContainer container, long tourNo)
		: base(container, tourNo)
	{
		TourModel = tourModel;
	}

	protected override void LoadPageData(int page, int count)
	{
	}

	protected override BlindItemViewModel CreateItemViewModel()
	{
		return new BlindItemViewModel(Container, GCKey);
	}

	public override void BindCommands()
	{
		base.BindCommands();
		_socketSubscriber.Subscribe(delegate(LiveTourPackets.P_Tour_Blinds_Info_RES info)
		{
			OnTourPersonBlindInfo(info);
		}).Subscribe(delegate(LiveTourPackets.P_Tour_Blinds_Detail_Info_RES info)
		{
			OnTourBlindDetailInfo(info);
		})
			.Subscribe(delegate(LiveTourPackets.P_MTT_State_Change_INFO info)
			{
				OnTourStateChangeCurrentLvChanged(info);
			});
	}

	private void OnTourPersonBlindInfo(LiveTourPackets.P_Tour_Blinds_Info_RES info)
	{
		if (info.err_cd != ErrorCode2.no_error)
		{
			// When the game server is gone, the popup closes and the main lobby is renewed if one
			// is available. The error popup is still shown afterwards.
			if (ErrorCode2.no_such_game_server == info.err_cd)
			{
				ClosePopupRequest.Raise();
				if (Singleton2<GameViewRegistry>.Instance.GetPageController().TryGetMainLobby(out var mainLobby))
				{
					mainLobby.Renewal(true);
				}
			}
			ErrorPopups.ShowErrorCode(info.err_cd, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
		}
		else if (info.tour_no == TourModel.TourNo)
		{
			StartChips.Value = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_chips"), NumberFormatting.FormatChipsForMode(true, TourModel.ClubNo, info.start_chips));
			_currentLv = info.current_level;
			_blindSetNo = info.blind_set_no;
			SendRequest();
		}
	}

	private void OnTourStateChangeCurrentLvChanged(LiveTourPackets.P_MTT_State_Change_INFO info)
	{
		if (info.err_cd == ErrorCode2.no_error && info.tour_no == TourModel.TourNo)
		{
			_currentLv = info.curr_blind_level;
			if (base.IsShowView)
			{
				SendRequest();
			}
		}
	}

	private void OnTourBlindDetailInfo(LiveTourPackets.P_Tour_Blinds_Detail_Info_RES info)
	{
		if (info.err_cd != ErrorCode2.no_error)
		{
			ErrorPopups.ShowErrorCode(info.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name);
			return;
		}
		if (info.tour_no != TourModel.TourNo)
		{
			return;
		}
		// Only the first structure for a given set and tournament is stored; later replies do not
		// replace it.
		if (global::RALVEREL.FSMonoSingleton<DataManager>.Instance.GetBlindStructure(info.blind_set_no, info.tour_no) == null)
		{
			global::RALVEREL.FSMonoSingleton<DataManager>.Instance.AddBlindStructure(info.blind_set_no, info.tour_no, info);
		}
		int num = GeneralExtensions.GetDayNumber(info.multiday_step);
		int multiday_end_blind_level = info.multiday_end_blind_level;
		List<ClubLevelInfo> list = new List<ClubLevelInfo>();
		int num2 = 0;
		// Levels are numbered from 1 in packet order, and the row whose number equals _currentLv
		// is marked current.
		foreach (ClubPackets.P_Blind data in info.datas)
		{
			num2++;
			list.Add(new ClubLevelInfo
			{
				blind = data,
				clubNo = TourModel.ClubNo,
				isCurrentLv = _currentLv == num2,
				lv = num2,
				si_no = TourModel.Currency
			});
			// After the level that ends a day of a multi-day event, an extra row carrying the same
			// blind and the day number is added. The list can therefore hold one more row than
			// there are levels. For example, 10 levels with an end level of 4 give 11 rows, and
			// the fifth row is the day marker.
			if (multiday_end_blind_level == num2)
			{
				list.Add(new ClubLevelInfo
				{
					blind = data,
					multiDay = num
				});
			}
		}
		ApplyItemData(list.Count, 0, list.ToArray());
	}

	protected override void OnShowPanel()
	{
		base.OnShowPanel();
		SendRequest();
	}

	private void SendRequest()
	{
		if (_blindSetNo == 0)
		{
			NetworkHub.Sender.GetTourBlindsInfo(TourModel.ClubNo > 0, TourModel.TourNo, (int)GCKey);
			return;
		}
		LiveTourPackets.P_Tour_Blinds_Detail_Info_RES blindStructure = global::RALVEREL.FSMonoSingleton<DataManager>.Instance.GetBlindStructure(_blindSetNo, TourModel.TourNo);
		if (blindStructure == null)
		{
			NetworkHub.Sender.GetBlindsDetailInfo(TourModel.TourNo, _blindSetNo, (int)GCKey, TourModel.ClubNo > 0);
		}
		else
		{
			// A cached structure goes through the same handler as a server reply, rebuilding the
			// list without a network request. It passes the tournament check because it was cached
			// under this tournament's number.
			OnTourBlindDetailInfo(blindStructure);
		}
	}
}
