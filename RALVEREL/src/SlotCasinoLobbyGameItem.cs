/*
 * View model for one slot casino lobby tile. It holds observable game fields copied from a server
 * lobby item, plus a maintenance flag derived from that item's maintenance windows. The Apply
 * methods refresh the fields from a newer lobby item, and the IsSame and IsChanged methods compare
 * only game ID, name and active-maintenance state, so a list can decide whether a tile needs
 * updating. A click does nothing while the game is under maintenance; otherwise a guest gets a
 * membership popup and a member gets a new slot casino table.
 */
using RALVEREL;
using Loxodon.Framework.Services;

public class SlotCasinoLobbyGameItem : ViewModelBase3<PlaceholderView>
{
	/// <summary>
	/// Cast from the ItemKind given to either constructor and returned unchanged by the ViewType
	/// override.
	/// </summary>
	private int _viewType;

	public readonly ObsProperty<SlotCasinoKind> GameType = new(SlotCasinoKind.None);
	public readonly ObsProperty<int> Id = new();
	public readonly ObsProperty<string> Code = new();
	public readonly ObsProperty<int> DisplayOrder = new();
	public readonly ObsProperty<string> Name = new();
	public readonly ObsProperty<string> ImageUrl = new();
	public readonly ObsProperty<string> MultiTableImage = new();
	public readonly ObsProperty<long> BetMin = new();
	public readonly ObsProperty<long> BetMax = new();
	public readonly ObsProperty<bool> OnMaintenance = new(false);
	
	/// <summary>
	/// Starts as an empty array until a lobby item is applied. Each Apply call replaces it rather
	/// than merging.
	/// </summary>
	private ApiClient.SlotCasinoGameMaintenanceInfo[] _maintenanceInfo = new ApiClient.SlotCasinoGameMaintenanceInfo[] { };

	public SlotCasinoLobbyGameItem(IServiceContainer _container, SlotCasinoListPresenter.ItemKind viewType, SlotCasinoKind inGameType, ApiClient.SlotCasinoLobbyItemInfo slotItem) : base(_container, -1L)
	{
		_viewType = (int)viewType;

		// A null lobby item leaves every field at its default (GameType None, Id 0, null strings)
		// and marks the tile as not under maintenance.
		if (null == slotItem)
		{
			OnMaintenance.Value = false;
			return;
		}

		GameType.Value = inGameType;
		Id.Value = slotItem.gameid;
		Code.Value = slotItem.gamecode;
		DisplayOrder.Value = slotItem.displayorder;
		Name.Value = slotItem.name;
		ImageUrl.Value = slotItem.imageurl;
		MultiTableImage.Value = slotItem.imageurl2;
		BetMin.Value = slotItem.betMin;
		BetMax.Value = slotItem.betMax;
		_maintenanceInfo = slotItem.maintenances;
		// Recomputed from the stored windows here and in each Apply method, and nowhere else. A
		// window that starts after this call is only picked up on the next Apply.
		OnMaintenance.Value = MaintenanceTimeUtil.HasActiveMaintenance(_maintenanceInfo);
	}

	/// <summary>
	/// True when any of the three compared fields differs, and slotItem must not be null. Example:
	/// with Id 12, the same name and OnMaintenance false, an item whose gameid is 12 but whose
	/// maintenances are now active returns true. Code, display order, images and bets are not
	/// compared, so a change to those alone returns false.
	/// </summary>
	public bool IsChangedFromLobbyItem(ApiClient.SlotCasinoLobbyItemInfo slotItem)
	{
		return Id.Value != slotItem.gameid ||
			   !string.Equals(Name.Value, slotItem.name) ||
			   MaintenanceTimeUtil.HasActiveMaintenance(slotItem.maintenances) != OnMaintenance.Value ;
	}

	protected override void OnItemClick()
	{
		if (OnMaintenance.Value)
		{
			return;
		}

		// Any tier other than none falls through to default and opens a table.
		switch (MembershipStatus.GetMembershipChecked())
		{
			case TicketTier.none:
				//게스트는 카지노 멤버쉽 기능이 풀리는 안내 팝업을 띄운다.
				Singleton2<PopupManager3>.Instance.ShowSlotCasinoMembership("msg_get_membership_casino");
				break;
				
			default:
				// The table receives MultiTableImage, which holds imageurl2, not ImageUrl.
				Singleton2<TableManager>.Instance.CreateSlotCasinoTable(new SlotCasinoTableCreateData(GameType.Value, Id.Value, Name.Value, string.Empty, MultiTableImage.Value));
				break;
		}
	}

	/// <summary>
	/// This and the ByDisplayName variants compare against slotItem.name, which the Apply methods
	/// store.
	/// </summary>
	public bool IsSameLobbyItem(ApiClient.SlotCasinoLobbyItemInfo slotItem)
	{
		return Id.Value == slotItem.gameid &&
				string.Equals(Name.Value, slotItem.name) &&
				MaintenanceTimeUtil.HasActiveMaintenance(slotItem.maintenances) == OnMaintenance.Value;
	}
	
	/// <summary>
	/// Same three-field check as IsSameLobbyItem. It is the exact negation of
	/// IsChangedFromLobbyItem and its variants.
	/// </summary>
	public bool IsSameLobbyItemByDisplayName(ApiClient.SlotCasinoLobbyItemInfo slotItem)
	{
		return Id.Value == slotItem.gameid &&
				string.Equals(Name.Value, slotItem.name) &&
				MaintenanceTimeUtil.HasActiveMaintenance(slotItem.maintenances) == OnMaintenance.Value;
	}

	public override int ViewType => _viewType;

	/// <summary>
	/// Copies every lobby field except GameType, BetMin and BetMax, which keep their constructor
	/// values. The other Apply methods below do the same.
	/// </summary>
	public void ApplyLobbyItemInfo(ApiClient.SlotCasinoLobbyItemInfo slotItem)
	{
		Id.Value = slotItem.gameid;
		Code.Value = slotItem.gamecode;
		DisplayOrder.Value = slotItem.displayorder;
		Name.Value = slotItem.name;
		ImageUrl.Value = slotItem.imageurl;
		MultiTableImage.Value = slotItem.imageurl2;
		_maintenanceInfo = slotItem.maintenances;
		OnMaintenance.Value = MaintenanceTimeUtil.HasActiveMaintenance(_maintenanceInfo);
	}

	public bool IsSameLobbyItemByRawName(ApiClient.SlotCasinoLobbyItemInfo slotItem)
	{
		return Id.Value == slotItem.gameid &&
				string.Equals(Name.Value, slotItem.name) &&
				MaintenanceTimeUtil.HasActiveMaintenance(slotItem.maintenances) == OnMaintenance.Value;
	}

	public bool IsChangedFromLobbyItemMaintenances(ApiClient.SlotCasinoLobbyItemInfo slotItem)
	{
		return Id.Value != slotItem.gameid ||
				!string.Equals(Name.Value, slotItem.name) ||
				MaintenanceTimeUtil.HasActiveMaintenance(slotItem.maintenances) != OnMaintenance.Value;
	}

	public bool IsChangedFromLobbyItemByRawName(ApiClient.SlotCasinoLobbyItemInfo slotItem)
	{
		return Id.Value != slotItem.gameid ||
				!string.Equals(Name.Value, slotItem.name) ||
				MaintenanceTimeUtil.HasActiveMaintenance(slotItem.maintenances) != OnMaintenance.Value;
	}

	public bool IsChangedFromLobbyItemWithMaintenances(ApiClient.SlotCasinoLobbyItemInfo slotItem)
	{
		return Id.Value != slotItem.gameid ||
				!string.Equals(Name.Value, slotItem.name) ||
				MaintenanceTimeUtil.HasActiveMaintenance(slotItem.maintenances) != OnMaintenance.Value;
	}

	public void ApplyLobbyItemFields(ApiClient.SlotCasinoLobbyItemInfo slotItem)
	{
		Id.Value = slotItem.gameid;
		Code.Value = slotItem.gamecode;
		DisplayOrder.Value = slotItem.displayorder;
		Name.Value = slotItem.name;
		ImageUrl.Value = slotItem.imageurl;
		MultiTableImage.Value = slotItem.imageurl2;
		_maintenanceInfo = slotItem.maintenances;
		OnMaintenance.Value = MaintenanceTimeUtil.HasActiveMaintenance(_maintenanceInfo);
	}

	public bool IsChangedFromLobbyItemDisplayNameCheck(ApiClient.SlotCasinoLobbyItemInfo slotItem)
	{
		return Id.Value != slotItem.gameid ||
				!string.Equals(Name.Value, slotItem.name) ||
				MaintenanceTimeUtil.HasActiveMaintenance(slotItem.maintenances) != OnMaintenance.Value;
	}

	/// <summary>
	/// Creates an empty item with only the view type set. All properties keep their initial values
	/// until an Apply method fills them.
	/// </summary>
	public SlotCasinoLobbyGameItem(IServiceContainer _container, SlotCasinoListPresenter.ItemKind viewType) : base(_container, -1L)
	{
		_viewType = (int)viewType;
	}

	public bool IsSameLobbyItemRawWithMaintenances(ApiClient.SlotCasinoLobbyItemInfo slotItem)
	{
		return Id.Value == slotItem.gameid &&
			   string.Equals(Name.Value, slotItem.name) &&
				MaintenanceTimeUtil.HasActiveMaintenance(slotItem.maintenances) == OnMaintenance.Value;
	}

	public void ApplyLobbyItemMaintenanceInfo(ApiClient.SlotCasinoLobbyItemInfo slotItem)
	{
		Id.Value = slotItem.gameid;
		Code.Value = slotItem.gamecode;
		DisplayOrder.Value = slotItem.displayorder;
		Name.Value = slotItem.name;
		ImageUrl.Value = slotItem.imageurl;
		MultiTableImage.Value = slotItem.imageurl2;
		_maintenanceInfo = slotItem.maintenances;
		OnMaintenance.Value = MaintenanceTimeUtil.HasActiveMaintenance(_maintenanceInfo);
	}

	public void ApplyLobbyItemStatus(ApiClient.SlotCasinoLobbyItemInfo slotItem)
	{
		Id.Value = slotItem.gameid;
		Code.Value = slotItem.gamecode;
		DisplayOrder.Value = slotItem.displayorder;
		Name.Value = slotItem.name;
		ImageUrl.Value = slotItem.imageurl;
		MultiTableImage.Value = slotItem.imageurl2;
		_maintenanceInfo = slotItem.maintenances;
		OnMaintenance.Value = MaintenanceTimeUtil.HasActiveMaintenance(_maintenanceInfo);
	}
}
