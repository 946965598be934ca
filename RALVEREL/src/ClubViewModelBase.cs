/*
 * Resolves the club's view model once from the container's ClubService, so subclasses read one
 * shared Club reference for clubNo.
 */
using Loxodon.Framework.Services;

public abstract class ClubViewModelBase<TItemViewModel> : ItemListViewModel<TItemViewModel> where TItemViewModel : IClickableItem
{
    public ClubViewModelBase(int clubNo, IServiceContainer container)
        : base(container, -1L)
    {
        ClubService clubService = _container.Resolve<ClubService>();
        Club = clubService.GetClubModel(clubNo);
    }

    public readonly ClubViewModel Club;
}
