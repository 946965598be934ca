/*
 * Base for club-specific commands. The constructor resolves the club service and looks up the
 * club's view model by id. It also opens a subscriber on the service messenger, which
 * UnsubscribeAll disposes after the base cleanup.
 */
using Loxodon.Framework.Services;
using UnityEngine;

/// <summary>
/// 클럽이 있는 커맨드 처리용 베이스
/// </summary>
public abstract class ClubCommandBase : AccountViewModel {
    protected ClubService _service;
    public readonly ClubViewModel Club;

    protected MessageSubscriber _clubSubscirber;

    protected override void UnsubscribeAll() {
        base.UnsubscribeAll();

        _clubSubscirber.Dispose();
    }

    protected ClubCommandBase(int clubId, IServiceContainer container, long timeoutMilliseconds = -1)
        : base(container, timeoutMilliseconds) {
        _service = container.Resolve<ClubService>();
        Club     = _service.GetClubModel(clubId);

        _clubSubscirber = new MessageSubscriber(_service.Messenger);
    }
}
