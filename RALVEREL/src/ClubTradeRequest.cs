/// <summary>
/// Observable model holding one club trade packet, either the one passed in or a freshly created
/// one.
/// </summary>
public class ClubTradeRequest : ObservableModel
{
    public readonly ClubPackets._s_club_trade_data Trade = new ClubPackets._s_club_trade_data();
    public ClubTradeRequest(ClubPackets._s_club_trade_data member) => this.Trade = member;        
    public ClubTradeRequest() { }
}
