/// <summary>
/// Base for club screens; resolves the club once at construction, so Club never changes afterwards.
/// </summary>
public class ClubViewModel3<T> : ViewModelBase3<T>
    where T : ObservableModel, new()
{
    /// <summary>
    /// 클럽 객체
    /// </summary>
    public readonly ClubViewModel Club;

    protected ClubService _clubService;

    /// <summary>
    /// 생성자
    /// </summary>
    /// <param name="clubNo">클럽 번호</param>
    /// <param name="container">서비스 컨테이너</param>
    public ClubViewModel3(int clubNo, Loxodon.Framework.Services.IServiceContainer container) : base(container, -1)
    {
        _clubService = container.Resolve<ClubService>();
        // Club is fixed here; a different club needs a new view-model.
        Club = _clubService.GetClubModel(clubNo);
    }
}
