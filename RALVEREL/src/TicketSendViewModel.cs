/*
 * Drives a club screen that sends a tournament ticket or a chip voucher to club members, either as
 * a list of members or as one member opened from a detail view. The constructor subscribes four
 * socket handlers. The two pretest replies fill the title, expiry, buy-in and selected count. The
 * two send replies show a success message and request the club balance. Selection changes on items
 * recompute SelectMemberCount, the Confirm command's enabled state and the total buy-in. OnConfirm
 * sends the member-detail request or the list request, chosen by _isMemberDetail, using the tour
 * number and voucher values stored earlier by the pretest or interaction handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class TicketSendViewModel : ClubViewModelBase<ClubMemberItem> {
	private string _ticketTitle;
	private long _expireDate;
	private DayStage _multiDayStep;
	private int _selectMemberCount;
	private ClubMemberItem _singleMemberModel;
	private string _chipHeader;


	public readonly ClubChipViewModel2 ClubChipVM;
	public readonly ClubChipViewModel TotalBuyInChip;
	public readonly ClubChipViewModel BuyInChip;
	public readonly Loxodon.Framework.Commands.SimpleCommand ConfirmCommand;
	private int _tourNo;
	private long _voucherChip;
	private long _voucherExpireDate;
	private bool _isMemberDetail;
	private long _targetUserNo;
	private int _targetUserClubNo;

	/// <summary>
	/// With a single-member model the count is 0 or 1 from its IsSelect; otherwise it counts the
	/// selected list items. Example: a buy-in of 5000 with three selected members gives a total of
	/// 15000, and zero selected disables Confirm.
	/// </summary>
	private void RefreshSelectMemberCount() {
		if (SingleMemberModel == null) {
			SelectMemberCount = this.Items.Count(x => x.IsSelect);
		}
		else {
			SelectMemberCount = SingleMemberModel.IsSelect ? 1 : 0;
		}

		ConfirmCommand.Enabled = SelectMemberCount > 0;
		TotalBuyInChip.Value = BuyInChip.Value * SelectMemberCount;
	}

	/// <summary>
	/// List-mode pretest. It ignores an error reply, a reply without split_datas, and a reply for
	/// another club.
	/// </summary>
	private void OnSendTicketPretest(ClubPackets3.P_Club_Send_Ticket_Pretest_RES response) {
		if (response.err_cd != ErrorCode2.no_error) {
			return;
		}

		if (response.split_datas == null) {
			return;
		}

		if (response.club_no != Club.ClubNo) {
			return;
		}

		ClubMemberMessage[] responses = null;
		// An empty split_datas leaves responses null, and that null is passed as is to
		// ApplyItemData.
		if (response.split_datas.Count > 0) {
			responses = new ClubMemberMessage[response.split_datas.Count];
			for (int i = 0; i < response.split_datas.Count; i++) {
				responses[i] = new ClubMemberMessage(response.split_datas[i]);
			}
		}

		// A nonzero tour_no means a tournament ticket described by the first tour_info entry. Zero
		// means a voucher, and BuyInChip must be set before its Display is read for the title.
		if (response.tour_no != 0) {
			ExpireDate = response.tour_info[0].ticket_exp_dt;
			BuyInChip.Value = response.tour_info[0].total_buy_in;
			MultiDayStep = response.tour_info[0].multiday_step;
			TicketTitle = response.tour_info[0].name;
		}
		else {
			ExpireDate = response.voucher_exp_dt;
			BuyInChip.Value = response.voucher_chips;
			TicketTitle = BuyInChip.Display;
		}

		_tourNo = response.tour_no;
		_voucherChip = response.voucher_chips;
		_voucherExpireDate = response.voucher_exp_dt;
		// The server's total_cnt sets the selected count before the items are applied; later
		// IsSelect changes recompute it through RefreshSelectMemberCount.
		SelectMemberCount = (int)response.split_info.total_cnt;
		TotalBuyInChip.Value = BuyInChip.Value * SelectMemberCount;
		ApplyItemData((int)response.split_info.total_cnt, (int)response.split_info.start_idx, responses);
		// Exactly one item switches RefreshSelectMemberCount into single-member counting.
		SingleMemberModel = Items.Count == 1 ? Items[0] : null;
	}

	public long GetExpireDate() {
		return _expireDate;
	}

	public string GetChipHeader() {
		return _chipHeader;
	}

	public int GetSelectMemberCount() {
		return _selectMemberCount;
	}

	protected override void LoadPageData(int startIndex, int count) {
	}

	public void SetTicketTitle(string value) {
		Set(ref _ticketTitle, value, "{0} ~");
	}

	private List<long> GetSelectUserNo() {
		// Distinct drops repeated user numbers when several selected items belong to the same
		// user.
		return Items.Where(x => x.IsSelect).Select(x => x.Data.Member.UserData.user_no).Distinct().ToList();
	}

	/// <summary>
	/// Only a ClubTicketViewModel sender is handled. It switches OnConfirm to the member-detail
	/// send and copies the voucher chip and expiry from that view model.
	/// </summary>
	public void OnMemberDetailInteraction(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs args) {
		var targetUserVM = sender as ClubTicketViewModel;
		if (targetUserVM == null) {
			return;
		}

		// 멤버 상세 바이인프리티켓에서 진입했을 경우
		_isMemberDetail = true;
		TicketTitle = targetUserVM.VoucherChip.Display;
		ExpireDate = RALVEREL.ObsProperty<long>.ImplicitToValue(targetUserVM.VoucherExpireDate);
		BuyInChip.Value = targetUserVM.VoucherChip.Value;
		_voucherChip = targetUserVM.VoucherChip.Value;
		_voucherExpireDate = RALVEREL.ObsProperty<long>.ImplicitToValue(targetUserVM.VoucherExpireDate);
	}

	private void OnMemberDetailSendTicket(ClubPackets3.P_Club_Member_Detail_Send_Ticket_RES response) {
		if (response.err_cd != ErrorCode2.no_error) {
			return;
		}

		Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(
			response.tour_no != 0
				? Singleton2<LocalizationManager>.Instance.Translate("msg_ticket_sent_success")
				: Singleton2<LocalizationManager>.Instance.Translate("msg_voucher_sent_success"), MessageBoxKind.Confirm, -1L);
		// The balance is requested only after a successful send, because an error reply returns
		// earlier.
		NetworkHub.Sender.GetClubBalance(Club.ClubNo);
	}

	public string ChipHeader {
		get { return _chipHeader; }
		set { Set(ref _chipHeader, value); }
	}

	private void OnItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) {
		if (args.PropertyName == "IsSelect") {
			RefreshSelectMemberCount();
		}
	}

	private void OnSendTicket(ClubPackets3.P_Club_Send_Ticket_RES response) {
		if (response.err_cd != ErrorCode2.no_error) {
			return;
		}

		Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(
			response.tour_no != 0 ? Singleton2<LocalizationManager>.Instance.Translate("msg_ticket_sent_success") : Singleton2<LocalizationManager>.Instance.Translate("msg_voucher_sent_success"), MessageBoxKind.Confirm, -1L);
		NetworkHub.Sender.GetClubBalance(Club.ClubNo);
	}

	public ClubMemberItem SingleMemberModel {
		get { return _singleMemberModel; }
		set { Set(ref _singleMemberModel, value); }
	}

	/// <summary>
	/// Member-detail pretest. It builds one item through CreateItemViewModel, so that item's
	/// IsSelect changes are observed too, and stores the target user and club numbers that
	/// OnConfirm sends.
	/// </summary>
	private void OnMemberDetailSendTicketPretest(ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_RES response) {
		if (response.err_cd != ErrorCode2.no_error) {
			return;
		}

		if (response.sel_member == null) {
			return;
		}

		if (response.club_no != Club.ClubNo) {
			return;
		}

		var newChipModel = CreateItemViewModel();
		newChipModel.Bind(new ClubMemberMessage(response.sel_member));
		this.SingleMemberModel = newChipModel;

		_tourNo = response.tour_no;
		_targetUserNo = response.targ_user_no;
		_targetUserClubNo = response.targ_club_no;

		// For a voucher (tour_no zero) the title, expiry and buy-in are left unchanged, so values
		// set earlier, for example by OnMemberDetailInteraction, remain.
		if (response.tour_no != 0) {
			this.TicketTitle = response.tour_info[0].name;
			this.ExpireDate = response.tour_info[0].ticket_exp_dt;
			this.BuyInChip.Value = response.tour_info[0].total_buy_in;
			this.MultiDayStep = response.tour_info[0].multiday_step;
		}

		// The single target counts as one selected member, so the total equals one buy-in.
		this.SelectMemberCount = 1;
		this.TotalBuyInChip.Value = this.BuyInChip.Value * SelectMemberCount;
	}

	public TicketSendViewModel(int clubNo, ClubChipViewModel2 clubChipVM, Loxodon.Framework.Services.IServiceContainer container, bool isUnion) : base(clubNo, container) {
		ClubChipVM = clubChipVM;
		TotalBuyInChip = new ClubChipViewModel(Club);
		BuyInChip = new ClubChipViewModel(Club);

		_socketSubscriber.Subscribe<ClubPackets3.P_Club_Send_Ticket_Pretest_RES>(OnSendTicketPretest)
			.Subscribe<ClubPackets3.P_Club_Send_Ticket_RES>(OnSendTicket)
			.Subscribe<ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_RES>(OnMemberDetailSendTicketPretest)
			.Subscribe<ClubPackets3.P_Club_Member_Detail_Send_Ticket_RES>(OnMemberDetailSendTicket);

		// Confirm starts disabled; RefreshSelectMemberCount enables it once the selection count is
		// above zero.
		ConfirmCommand = new Loxodon.Framework.Commands.SimpleCommand(OnConfirm, false);

		// Union mode decides the header first; otherwise the club role decides between the club
		// chips and agent balance labels.
		if (isUnion) {
			ChipHeader = Singleton2<LocalizationManager>.Instance.Translate("label_union_credits");
		}
		else {
			ChipHeader = ClubPermissions.IsManagerOrMaster(RALVEREL.ObsProperty<string>.ImplicitToValue(Club.Role)) ? Singleton2<LocalizationManager>.Instance.Translate("label_club_chips") : Singleton2<LocalizationManager>.Instance.Translate("label_agent_balance");
		}
	}

	protected override ClubMemberItem CreateItemViewModel() {
		var item = new ClubMemberItem(Club.ClubNo, _container);
		// Each created item reports its property changes here, so selection toggles update the
		// counts.
		item.PropertyChanged += this.OnItemPropertyChanged;
		return item;
	}

	public long ExpireDate {
		get { return _expireDate; }
		set { Set(ref _expireDate, value); }
	}

	public void SetExpireDate(long value) {
		Set(ref _expireDate, value, "OnClickSendMembership");
	}

	public void SetSingleMemberModel(ClubMemberItem value) {
		Set(ref _singleMemberModel, value, "item");
	}

	private void OnConfirm() {
		if (_isMemberDetail) {
			NetworkHub.Sender.SendClubMemberDetailTicket(Club.ClubNo, _targetUserNo, _targetUserClubNo, _tourNo, _voucherChip, _voucherExpireDate);
		}
		else {
			NetworkHub.Sender.SendClubTicket(Club.ClubNo, GetSelectUserNo(), _tourNo, _voucherChip, _voucherExpireDate);
		}
	}

	public string TicketTitle {
		get { return _ticketTitle; }
		set { Set(ref _ticketTitle, value); }
	}

	public ClubMemberItem GetSingleMemberModel() {
		return _singleMemberModel;
	}

	public int SelectMemberCount {
		get { return _selectMemberCount; }
		set { Set(ref _selectMemberCount, value); }
	}

	public DayStage MultiDayStep {
		get { return _multiDayStep; }
		set { Set(ref _multiDayStep, value); }
	}
}
