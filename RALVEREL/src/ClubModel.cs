/// <summary>
/// Abstract base view model that keeps the club index given at construction, plus an observable
/// union number starting at 0 and an observable membership role starting at Club.
/// </summary>
public abstract class ClubModel : SocketViewModel
{
    public int         ClubNo;
    public RALVEREL.ObsProperty<int> UnionNo = new RALVEREL.ObsProperty<int>(0);
    public RALVEREL.ObsProperty<MembershipRole> ClubState = new RALVEREL.ObsProperty<MembershipRole>(MembershipRole.Club);

    public ClubModel(
        Loxodon.Framework.Messaging.IMessenger messenger,
        int index,
        Loxodon.Framework.Services.IServiceContainer container)
        : base(messenger, container)
    {
        ClubNo = index;
    }
}
