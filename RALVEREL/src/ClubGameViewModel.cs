/*
 * A club view model that runs the base initialization with a ClubCounterItem and then publishes
 * that item's game data through the observable Game property.
 */
using Loxodon.Framework.Services;
using msVMData = ClubCounterItem;
public class ClubGameViewModel : ViewModelBase3<ClubCounterItem>
{
    public RALVEREL.ObsProperty<ClubPackets._s_club_game_data> Game = new RALVEREL.ObsProperty<ClubPackets._s_club_game_data>();
    public ClubGameViewModel(IServiceContainer container, long uid = -1L):base(container, uid)
    {

    }
    public override void Initialize(ClubCounterItem data)
    {
        base.Initialize(data);
        this.Game.Value = data.game;
    }
}
