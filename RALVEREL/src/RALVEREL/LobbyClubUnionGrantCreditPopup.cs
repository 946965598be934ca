/*
 * A popup that switches between three child views under one title: a credit trade panel and two
 * record panels, all initialised with the club number read from the popup parameters. ShowPopup
 * picks the starting view from the "is_union_master_club" flag and subscribes to club balance
 * signals, and ClosePopup unsubscribes. Incoming packets are forwarded to the active view, and
 * send-out or claim-back responses switch back to the trade view.
 */
using RALVEREL;
using tortenia;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class LobbyClubUnionGrantCreditPopup : FullPopupMonoBehaviour
	{
		[SerializeField]
		private LobbyClubUnionGrantCreditTradePanel _creditPanel;

		[SerializeField]
		private LobbyClubUnionGrantCreditRecodePanel _recodePanel;

		[SerializeField]
		private LobbyClubUnionGrantCreditRecodePanel _recodePlayerPanel;

		[SerializeField]
		private Text _titleText;

		[SerializeField]
		private GGButtonEx3[] _buttons;

		/// <summary>
		/// Holds the active child view. It stays null until HandleListPanelChange first runs, so
		/// ResDataInfo depends on ShowPopup having run first.
		/// </summary>
		private BaseView _panel;

		private int _panelIdx;

		public override PopupType2 PopupType => PopupType2.Union_Grant_Credit;

		protected override void Start()
		{
			base.Start();
			// Button 0 shows the trade view and button 1 the first record view. The player record
			// view (index 2) is reached only from ShowPopup.
			_buttons[0].onClick.AddListener(HandleButtonClick);
			_buttons[1].onClick.AddListener(HandleButtonClick2);
		}

		public override void ClosePopup(bool isBanner = false)
		{
			base.ClosePopup(isBanner);
			EventRouter.Register(false, SignalNames.ClubGetBalance, OnReceiveMsg);
		}

		public override bool ShowPopup()
		{
			RectTransform component = base.transform.GetComponent<RectTransform>();
			if (component != null)
			{
				UiTextHelpers.ResetOffsets(component);
			}
			int num = BundleExtensions.GetClubNo(_vParam, 0);
			_creditPanel.Init(num);
			_recodePanel.Init(num);
			_recodePlayerPanel.Init(num);
			bool flag = (bool)_vParam.Get("is_union_master_club");
			// A master club starts on the trade view (0); any other club starts on the player
			// record view (2).
			HandleListPanelChange((!flag) ? 2 : 0);
			EventRouter.Register(true, SignalNames.ClubGetBalance, OnReceiveMsg);
			return true;
		}

		public override void ResDataInfo(pk_encoder pk)
		{
			base.ResDataInfo(pk);
			_panel.ResDataInfo(pk);
			if (pk is ClubPackets3.P_Club_Union_Send_Out_RES || pk is ClubPackets3.P_Club_Union_Claim_Back_RES)
			{
				HandleListPanelChange(0);
			}
		}

		private void HandleListPanelChange(int panelIdx)
		{
			if (_panel != null)
			{
				_panel.gameObject.SetActive(value: false);
			}
			switch (panelIdx)
			{
			case 1:
				_panel = _recodePanel;
				_titleText.text = Singleton2<LocalizationManager>.Instance.Translate("title_union_credit_grant");
				break;
			case 2:
				_panel = _recodePlayerPanel;
				_titleText.text = Singleton2<LocalizationManager>.Instance.Translate("title_union_trade_record");
				break;
			default:
				_panel = _creditPanel;
				_titleText.text = Singleton2<LocalizationManager>.Instance.Translate("title_union_credit_grant");
				break;
			}
			_panel.gameObject.SetActive(value: true);
			_panel.Enter();
		}

		private void HandleButtonClick()
		{
			HandleListPanelChange(0);
		}

		private void HandleButtonClick2()
		{
			HandleListPanelChange(1);
		}

		private void OnReceiveMsg(HSVariant2 UIEvent)
		{
			// Null data is ignored. Otherwise the packet goes through ResDataInfo, so both the
			// base handling and the active view receive it.
			ClubPackets3.P_Club_Get_Balance_RES p_Club_Get_Balance_RES = (ClubPackets3.P_Club_Get_Balance_RES)UIEvent.Get("data");
			if (p_Club_Get_Balance_RES == null)
			{
				return;
			}
			ResDataInfo(p_Club_Get_Balance_RES);
		}
	}
}
