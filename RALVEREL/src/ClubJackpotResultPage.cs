/*
 * Turns one jackpot result packet into a list page: the packet's per-player prize becomes a chip
 * view model, and each remaining player becomes a profile row.
 */
using System.Linq;

public class ClubJackpotResultPage : ClubViewModelBase<ServiceBackedController>
{
	private readonly ClubChipViewModel _prizePerPlayer;
	private ClubPackets2.P_Club_Jackpot_Result_INFO _pk;
	public ClubChipViewModel PrizePerPlayer => _prizePerPlayer;

	public ClubJackpotResultPage(int id, Loxodon.Framework.Services.IServiceContainer serviceContainer, ClubPackets2.P_Club_Jackpot_Result_INFO resultInfo) : base(id, serviceContainer)
	{
		_pk = resultInfo;
		_prizePerPlayer = new ClubChipViewModel(Club){Value = resultInfo.rest_of_players_prize_per_player};
	}

	protected override void LoadPageData(int pageIndex, int pageSize)
	{
		// The count, offset zero and items all come from the stored packet on every call, whatever
		// page index or size is asked for.
		var count = _pk.rest_of_players.Count;
		var offset = 0;
		var items = _pk.rest_of_players.Select(x => new JackpotUserProfile(x)).ToArray();
		ApplyItemData(count, offset, items);
	}

	protected override ServiceBackedController CreateItemViewModel()
	{
		// Each row gets a new controller bound to this club's number.
		return new ServiceBackedController(Club.ClubNo, _container);
	}
}
