/*
 * Shows a tournament blind structure for a chosen blind-up speed and fetches it in two steps.
 * Entering the panel requests the latest list of speed-to-blind-set pairs. When that response
 * reaches ResDataInfo, the list is stored, and the pair for the current speed picks a blind set.
 * That set's structure comes from DataManager if it is cached and is requested over the network
 * otherwise. A structure response is turned into rows for the scroll view, and toggles change the
 * selected speed and rerun the lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tortenia;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class TournamentBlindsPanel : BaseView
	{
		[SerializeField]
		private TournamentBlindsScroll _scroll;

		[SerializeField]
		private Toggle[] _blindToggles;

		private TableTypeId _siNo;

		private AnimationSpeed _blindUpSpeedSet;

		private List<ClubPackets.P_Blind_Pair> _blindList;

		/// <summary>
		/// Does nothing until the scroll already holds data.
		/// </summary>
		protected virtual void RefreshSelectedBlind()
		{
			if (_scroll.Data != null)
			{
				SetList();
			}
		}

		public override void ResDataInfo(pk_encoder res)
		{
			if (!(res is LiveTourPackets.P_Tour_Blinds_Detail_Info_RES res2))
			{
				if (!(res is LiveTourPackets.P_Tour_Blinds_Latest_RES res3))
				{
					return;
				}
				ProcBlindLatest(res3);
			}
			else
			{
				ProcBlindStructure(res2);
			}
		}

		private void SetList()
		{
			// If no pair matches the selected speed, the display is left as it is.
			ClubPackets.P_Blind_Pair p_Blind_Pair = _blindList.FirstOrDefault((ClubPackets.P_Blind_Pair x) => x.speed == _blindUpSpeedSet);
			if (p_Blind_Pair != null)
			{
				LiveTourPackets.P_Tour_Blinds_Detail_Info_RES blindStructure = FSMonoSingleton<DataManager>.Instance.GetBlindStructure(0, p_Blind_Pair.blind_set_no);
				if (blindStructure != null)
				{
					ResDataInfo(blindStructure);
				}
				else
				{
					NetworkHub.Sender.GetBlindsDetailInfo(0, p_Blind_Pair.blind_set_no, 0, true);
				}
			}
		}

		protected void Start()
		{
			for (int i = 0; i < _blindToggles.Length; i++)
			{
				// Toggle i stands for speed i + 1, so the first toggle is speed 1. The local is
				// declared inside the loop so that each listener keeps its own value.
				AnimationSpeed blindUpSpeedSet = (AnimationSpeed)(byte)(i + 1);
				if (blindUpSpeedSet == _blindUpSpeedSet)
				{
					// Set before the listener is added, so the initial selection does not call
					// ChangeSpeedType.
					_blindToggles[i].isOn = true;
				}
				_blindToggles[i].onValueChanged.AddListener(delegate(bool isOn)
				{
					if (isOn)
					{
						ChangeSpeedType(blindUpSpeedSet);
					}
				});
			}
		}

		public override void Enter()
		{
			base.Enter();
			NetworkHub.Sender.GetBlindsLatest(_siNo);
		}

		private void ProcBlindStructure(LiveTourPackets.P_Tour_Blinds_Detail_Info_RES _res)
		{
			List<TournamentBlindsScroll.BlindsModalData> list = new List<TournamentBlindsScroll.BlindsModalData>();
			int num = 0;
			foreach (ClubPackets.P_Blind data in _res.datas)
			{
				list.Add(new TournamentBlindsScroll.BlindsModalData
				{
					info = data,
					clubNo = _clubNo,
					idx = num,
					GameTypeNo = _siNo
				});
				num++;
			}
			_scroll.SetDisp(_res.datas.Count, 0, list);
		}

		private void ChangeSpeedType(AnimationSpeed upSpeedType)
		{
			_blindUpSpeedSet = upSpeedType;
			RefreshSelectedBlind();
		}

		private void ProcBlindLatest(LiveTourPackets.P_Tour_Blinds_Latest_RES _res)
		{
			_blindList = _res.data_list;
			RefreshSelectedBlind();
		}

		public void Init(int clubNo, TableTypeId _siNo, AnimationSpeed upSpeedInit)
		{
			base.Init(clubNo);
			_clubNo = clubNo;
			this._siNo = _siNo;
			_blindUpSpeedSet = upSpeedInit;
		}

		public void InitBlindsPanel(int clubNo, TableTypeId _siNo, AnimationSpeed upSpeedInit)
		{
			base.Init(clubNo);
			_clubNo = clubNo;
			this._siNo = _siNo;
			_blindUpSpeedSet = upSpeedInit;
		}

		public TournamentBlindsPanel()
		{
		}
	}
}
