/*
 * Builds the member list for sending club tickets and tracks which members are selected. Member
 * pages are requested from the server using the role tab, the trade filter and the search text.
 * Each response becomes a set of items, and an item's IsSelect changes are recorded by user number
 * in _selectUserList, so a selection survives page reloads and list clears. Continue sends a
 * pretest with that selection and the stored tour and voucher values, then stays disabled until
 * the pretest response arrives. A successful response stores new tour and voucher values for the
 * next send.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;

public class ClubSendTicketViewModel : ClubViewModelBase<ClubMemberSelectItem>
{
	/// <summary>
	/// Upper bound on selected members, enforced in ToggleSelectAsync and in
	/// RefreshContinueEnabled.
	/// </summary>
	private const int MaxSelectCount = 100;

	public readonly SimpleCommand<string> SelectRoleCommand;
	public readonly SimpleCommand ContinueCommand;
	public readonly TradeFilterViewModel Filter;

	/// <summary>
	/// These three values are filled only by a successful pretest response, and OnContinue sends
	/// whatever they hold at that moment, which may be defaults.
	/// </summary>
	public int SelectTourNo;
	public long VoucherChip;
	public long VoucherExpireDate;
	
	public readonly RALVEREL.ObsProperty<string> TabRole = new RALVEREL.ObsProperty<string>(string.Empty);
	
	/// <summary>
	/// Debounces search input so the list reloads 0.5 seconds after typing, not on every keystroke.
	/// </summary>
	private readonly CooldownActionRunner _searchDelayed = new CooldownActionRunner(0.5f);
	/// <summary>
	/// Re-arms _isRequestCounter 60 seconds after a load has sent it as true.
	/// </summary>
	private readonly CooldownActionRunner _requestCounterDelayed = new CooldownActionRunner(60f);
	
	private string _searchText = string.Empty;
	/// <summary>
	/// Sent with each page load. It is true for the first load and then false until
	/// _requestCounterDelayed runs EnableRequestCounter.
	/// </summary>
	private bool _isRequestCounter = true;
	
	/// <summary>
	/// Holds selected user numbers apart from Items, so Items.Clear keeps the selection and rebuilt
	/// items read their state back through IsSelectedUser.
	/// </summary>
	private readonly List<long> _selectUserList = new List<long>();
	
	public readonly ClubChipViewModel2 ClubChipVM;

	public ClubSendTicketViewModel(int clubNo, ClubChipViewModel2 clubChipVM, Loxodon.Framework.Services.IServiceContainer container) : base(clubNo, container)
	{
		ClubChipVM = clubChipVM;
		_socketSubscriber.Subscribe<ClubPackets3.P_Club_Counter_Main_RES>(OnCounterMainResponse)
			.Subscribe<ClubPackets3.P_Club_Send_Ticket_Pretest_RES>(OnSendTicketPretestResponse); // 티켓 전송 테스트

		SelectRoleCommand = new SimpleCommand<string>(OnSelectRole);
		// Continue starts disabled. RefreshContinueEnabled and the pretest response turn it on.
		ContinueCommand = new SimpleCommand(OnContinue)
		{
			Enabled = false,
		};

		Filter = new TradeFilterViewModel(DataCategory.TradeChip);
		Filter.ChangeFilter.Raised += OnFilterChanged;
	}

	/// <summary>
	/// Only IsSelect changes matter here. Each item is subscribed to this handler in
	/// CreateItemViewModel.
	/// </summary>
	private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		switch (e.PropertyName)
		{
			case "IsSelect":
			{
				var item = sender as ClubMemberSelectItem;
				ToggleSelectAsync(item).Forget();
			}
			break;
		}
	}
	
	/// <summary>
	/// Reads the item's new IsSelect value. When 100 members are already held, a new selection
	/// shows a warning and, one frame later, is set back to false. That reset raises IsSelect
	/// again, re-enters this method with false, and finds nothing to remove, so the list stays at
	/// 100.
	/// </summary>
	private async UniTaskVoid ToggleSelectAsync(ClubMemberSelectItem memberItemModel)
	{
		if (memberItemModel.IsSelect)
		{
			if (_selectUserList.Count >= MaxSelectCount)
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_counter_max_members"), MessageBoxKind.Warning, -1L);
				await UniTask.DelayFrame(1);
				memberItemModel.IsSelect = false;
				RefreshContinueEnabled();
				return;
			}
			// The Contains check keeps each user number in the list at most once.
			if (!_selectUserList.Contains(memberItemModel.Data.Member.UserData.user_no))
			{
				_selectUserList.Add(memberItemModel.Data.Member.UserData.user_no);
			}
		}
		else
		{
			if (_selectUserList.Contains(memberItemModel.Data.Member.UserData.user_no))
			{
				_selectUserList.Remove(memberItemModel.Data.Member.UserData.user_no);
			}
		}

		RefreshContinueEnabled(); 
	}

	private bool IsSelectedUser(long userNo) => _selectUserList.Contains(userNo);
	
	protected override void UnsubscribeAll()
	{
		base.UnsubscribeAll();
		
		Filter.ChangeFilter.Raised -= OnFilterChanged;
	}
	
	/// <summary>
	/// Ignores responses that carry an error, have no data list, belong to another club, or answer
	/// a different request kind.
	/// </summary>
	private void OnCounterMainResponse(ClubPackets3.P_Club_Counter_Main_RES response)
	{
		if (response.err_cd != ErrorCode2.no_error)
			return;
		if (response.data_list == null)
			return; // 에러가 존재하지 않지만 정보가 존재하지 않는 종류는 없다고 가정한다.        
		if (response.club_no != Club.ClubNo) // 해당 패킷이 Full Setting을 요청한 Club 정보와 일치하는지 검사
			return;
		if (response.req_ty != CounterTradeKind.counter_send_ticket) // 현재 요청한 명령에 대한 처리 패킷인지 확인
			return;

		// A non-empty result starting at index 0 counts as a fresh first page, so old items are
		// dropped. The selection list is kept, so Continue stays enabled if members were already
		// chosen.
		if (response.total_cnt > 0 && response.s_idx == 0 && Items.Count > 0)
		{
			Items.Clear();
			RefreshContinueEnabled();
		}

		// This stays null when the page has no rows, and ApplyItemData then receives null.
		SelectableClubMember[] members = null;
		
		if (response.data_list.Count > 0)
		{
			members = new SelectableClubMember[response.data_list.Count];
			for (int i = 0; i < response.data_list.Count; i++)
				members[i] = new SelectableClubMember(response.data_list[i], IsSelectedUser(response.data_list[i].UserData.user_no));
		}

		ApplyItemData(response.total_cnt, response.s_idx, members);
	}
	
	public string SearchText
	{
		get => _searchText;
		set
		{
			// Set returns false when the value has not changed, so repeating the same text
			// schedules nothing.
			if (!Set(ref _searchText, value))
				return;
			
            // Reloads only for text longer than two characters or for blank text. For example,
            // "ab" does nothing, "abc" reloads after the cooldown, and clearing the box reloads
            // the full list.
            if (_searchText.Length > 2 || string.IsNullOrWhiteSpace(_searchText))
            {
            	_searchDelayed.ScheduleAction(ResetScrollState);
            }


        }
	}
	
	/// <summary>
	/// Requests one page of members, sending the current role tab, the filter's etc string and
	/// order, the paging window, the search text and the counter flag.
	/// </summary>
	protected override void LoadPageData(int startIndex, int count)
	{
		NetworkHub.Sender.LoadClubCounterMain(Club.ClubNo,
		                               CounterTradeKind.counter_send_ticket,
		                               RALVEREL.ObsProperty<string>.ImplicitToValue(TabRole),
		                               Filter.Data.etc as string,
		                               Filter.Data.order,
		                               startIndex,
		                               count,
		                               SearchText,
		                               _isRequestCounter);

		// After a load sends the flag as true, it is cleared, and loads during the next 60 seconds
		// send false.
		if (_isRequestCounter)
		{
			_isRequestCounter = false;
			_requestCounterDelayed.ScheduleAction(EnableRequestCounter);
		}
	}
	
	private void OnFilterChanged(object sender, InteractionEventArgs e) => ResetScrollState();
	
	/// <summary>
	/// Disabling here stops repeated sends until OnSendTicketPretestResponse answers.
	/// </summary>
	private void OnContinue()
	{
		NetworkHub.Sender.SendClubTicketPretest(Club.ClubNo, _selectUserList, SelectTourNo, VoucherChip, VoucherExpireDate);
		ContinueCommand.Enabled = false;
	}

	/// <summary>
	/// Works like the SearchText setter but uses a longer threshold: "abcdef" with six characters
	/// does not reload, while "abcdefg" does.
	/// </summary>
	public void SetSearchTextValue(string value)
	{
		if (!Set(ref _searchText, value, "product_id null or empty!"))
		{
			return;
		}

		if (_searchText.Length > 6 || string.IsNullOrWhiteSpace(_searchText))
		{
			_searchDelayed.ScheduleAction(ResetScrollState);
		}
	}

	protected override ClubMemberSelectItem CreateItemViewModel()
	{
		ClubMemberSelectItem item = new ClubMemberSelectItem(Club.ClubNo, _container);
		item.PropertyChanged += OnItemPropertyChanged;
		return item;
	}

	public string GetSearchTextValue() => _searchText;

	private void EnableRequestCounter() => _isRequestCounter = true;

	/// <summary>
	/// Continue is re-enabled even on an error. Tour and voucher values are replaced only on
	/// success.
	/// </summary>
	private void OnSendTicketPretestResponse(ClubPackets3.P_Club_Send_Ticket_Pretest_RES response)
	{
		ContinueCommand.Enabled = true;
		if (response.err_cd != ErrorCode2.no_error)
		{
			return;
		}

		SelectTourNo = response.tour_no;
		VoucherChip = response.voucher_chips;
		VoucherExpireDate = response.voucher_exp_dt;
	}
	
	/// <summary>
	/// Resetting the scroll makes the next page loads use the new TabRole.
	/// </summary>
	private void OnSelectRole(string role)
	{
		TabRole.Value = role;
		ResetScrollState();
	}

	/// <summary>
	/// Enabled only for 1 to 100 selected members, so an empty selection disables Continue.
	/// </summary>
	private void RefreshContinueEnabled() => ContinueCommand.Enabled = _selectUserList.Count > 0 && _selectUserList.Count <= MaxSelectCount;
}
