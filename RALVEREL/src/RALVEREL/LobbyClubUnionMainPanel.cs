/*
 * Shows a club's union summary panel: names, IDs and counts, plus action buttons that open union
 * popups. Enter asks the server for union main data and builds the currency-symbol filter list.
 * The reply comes back through ResDataInfo, which stores the packet, fills the texts and shows or
 * hides buttons depending on whether this club is the union master club. Several button handlers
 * read the stored packet or the filter list, so they rely on Enter and a handled reply having come
 * first.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using Newtonsoft.Json.Linq;
using tortenia;

namespace RALVEREL
{
    public class LobbyClubUnionMainPanel : BaseView
    {
		[SerializeField]
		Text _unionNameText;
		[SerializeField]
		Text _unionIDText;
		[SerializeField]
		Text _unionClubsCountText;
		[SerializeField]
		Text _unionMembersCountText;
		[SerializeField]
		Text _unionTablesCountText;
		[SerializeField]
		GameObject _masterUnionApplicantNewMarkObj;
		[SerializeField]
		GameObject _alterChipObj;
        [SerializeField]
        Button _applicationButton;

        [SerializeField]
        Button _chipDisplayButton;

        [SerializeField]
        Button _membersSearchButton;

        [SerializeField]
        Button _membersButton;
        [SerializeField]
        Button _unionDataButton;
        [SerializeField]
        Button _creditGrantButton;
        [SerializeField]
        Button _disbandButton;
        [SerializeField]
        Button _tradeRecordButton;
        [SerializeField]
        Button _leaveButton;

        /// <summary>
        /// Latest union main reply; the union data, credit grant, trade record and alternative chip
        /// code all read its fields.
        /// </summary>
        private ClubPackets3.P_Club_Union_Main_RES _unionMainPk;
        
        private FilterInfo _filterInfo;
        /// <summary>
        /// Index into _filterInfo.data of the chosen currency symbol; it starts at 0 and keeps its
        /// value when no entry matches.
        /// </summary>
        private int _selectFilterIdx;

        private void OnUnionDataButtonClicked()
        {           
            Singleton2<PopupManager3>.Instance.OpenUnionData(_clubNo, _unionMainPk.time_zone_minute);
        }      

        private void Start()
        {
            _applicationButton.onClick.AddListener(OnButtonClicked);
            _chipDisplayButton.onClick.AddListener(OnChipDisplayButtonClicked);
            _membersSearchButton.onClick.AddListener(OnSearchButtonClicked);
            _membersButton.onClick.AddListener(OnMembersButtonClicked);
            _unionDataButton.onClick.AddListener(OnUnionDataButtonClicked);
            _creditGrantButton.onClick.AddListener(OnCreditGrantButtonClicked);
            _disbandButton.onClick.AddListener(OnDisbandButtonClicked);
            _tradeRecordButton.onClick.AddListener(OnTradeRecordButtonClicked);
            _leaveButton.onClick.AddListener(OnLeaveButtonClicked);
        }
      
        #region Actions

        void OnMembersButtonClicked()
        {
            Singleton2<PopupManager3>.Instance.ShowClubListUnionPopup(_clubNo);
        }
        #endregion

        public override void Enter()
        {
            NetworkHub.Sender.LoadClubUnionMain(_clubNo);

			_filterInfo = FilterBuilder.GetFilterInfo(DataCategory.AlternativeClubChip, Array.Empty<string>());
		}
		#region Callback
		/// <summary>
		/// Only union main replies are handled here; other packet types are ignored.
		/// </summary>
		public override void ResDataInfo(pk_encoder pk_encoder)
        {
            if (pk_encoder is ClubPackets3.P_Club_Union_Main_RES mainRes)
            {
                OnClubUnionMainResHandler(mainRes);
            }
        }
		#endregion

		void OnCreditGrantButtonClicked()
        {
            // Credit grant and trade record open the same popup, with the last argument true here
            // and false in OnTradeRecordButtonClicked.
            Singleton2<PopupManager3>.Instance.ShowUnionGrantCredit(_clubNo, _unionMainPk.is_union_master_club, true);
        }

		void OnTradeRecordButtonClicked()
        {
            Singleton2<PopupManager3>.Instance.ShowUnionGrantCredit(_clubNo, _unionMainPk.is_union_master_club, false);
		}

        void OnLeaveButtonClicked()
		{
            Singleton2<PopupManager3>.Instance.ShowUnionLeave(_clubNo);
        }

        void OnDisbandButtonClicked()
        {
            Singleton2<PopupManager3>.Instance.OpenUnionDisband(_clubNo);
        }

        void OnAlternativeChipSettingUpdate()
		{
            // Checks the club number carried in the reply, and calls SetActive only when the
            // visible state differs.
            bool value = ClubPermissions.IsMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_unionMainPk.club_no));
            if (value != _alterChipObj.activeSelf) _alterChipObj.SetActive(value);
        }		

		void OnChipDisplayButtonClicked()
		{
            CurrencyCode setting = Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_clubNo);
            // There is no break, so if several entries match, the last one wins; if none matches,
            // the previous selection stays.
            for (int i = 0; i < _filterInfo.data.Length; i++)
            {
                if (_filterInfo.data[i].etc.Equals(setting))
                {
                    _selectFilterIdx = i;
                }
            }

			Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfo, _selectFilterIdx, OnPalletteChipFilterClicked, ThemeMode.Dark);
		}

		void OnPalletteChipFilterClicked(int index)
		{
            // Picking the entry that is already selected sends nothing.
            if (_selectFilterIdx == index)
                return;

            // The selection is stored before the request is sent, without waiting for the server's
            // answer.
            _selectFilterIdx = index;
            CurrencyCode setting = (CurrencyCode)_filterInfo.data[_selectFilterIdx].etc;
            NetworkHub.Sender.EditClubCurrencySymbol(_clubNo, setting);
		}

		void OnButtonClicked()
		{
            Singleton2<PopupManager3>.Instance.ShowUnionApplicants(_clubNo);
        }

        void OnUnionMasterApplicantNewMarkObjStatePush(bool isMasterApplicant)
        {
            _masterUnionApplicantNewMarkObj.SetActive(isMasterApplicant);
        }

        void OnSearchButtonClicked()
        {
            Singleton2<PopupManager3>.Instance.OpenUnionMemberSearch(_clubNo);
        }

        #region Recv
        void OnClubUnionMainResHandler(ClubPackets3.P_Club_Union_Main_RES pk)
        {
            _unionMainPk = pk;
            _unionNameText.text = _unionMainPk.union_name;
            _unionIDText.text = NumberFormatting.FormatMemberId(_unionMainPk.union_id, null);
            _unionClubsCountText.text = NumberFormatting.FormatGrouped(_unionMainPk.club_cnt);
            _unionMembersCountText.text = NumberFormatting.FormatGrouped(_unionMainPk.member_cnt);
			_unionTablesCountText.text = NumberFormatting.FormatGrouped(_unionMainPk.game_cnt);

			var isMaster = _unionMainPk.is_union_master_club;
			// Applications, chip display, member search and credit grant are shown to the union
			// master club, trade record to other clubs, and members and union data to every club.
			_applicationButton.gameObject.SetActive(isMaster);
			_chipDisplayButton.gameObject.SetActive(isMaster);
			_membersSearchButton.gameObject.SetActive(isMaster);
			_membersButton.gameObject.SetActive(true);
			_unionDataButton.gameObject.SetActive(true);
			_creditGrantButton.gameObject.SetActive(isMaster);
			_tradeRecordButton.gameObject.SetActive(!isMaster);

			// Master clubs show disband only if the user is master of this club, then return
			// early, so the leave button is never touched on this path.
			if (_unionMainPk.is_union_master_club)
			{
				_disbandButton.gameObject.SetActive(ClubPermissions.IsMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubNo)));
				OnAlternativeChipSettingUpdate();
				OnUnionMasterApplicantNewMarkObjStatePush(_unionMainPk.is_applicant_noti);
				return;
            }

            // Non-master clubs show the leave button only when the user is master of this club.
            _leaveButton.gameObject.SetActive(ClubPermissions.IsMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubNo)));
		}
		#endregion		
	}
}
