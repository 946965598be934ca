/*
 * Process base whose wait and load steps complete at once. OnInitialize registers socket handlers.
 * The base handler takes a SessionKeyMessage, finds the table by its key, marks its session
 * connected, and sends the version and the table connect request. A failed process loads the empty
 * scene, and release disposes the socket subscriber.
 */
using System;
using Cysharp.Threading.Tasks;
using tortenia;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Asynchronous;


public abstract class SeatSyncHandlerBase : ProcessBase{

    protected SeatSyncHandlerBase() : base() { }

    /// <summary>
    /// The one action of a store-link handler (AppStoreLinkAction, OpenStoreLinkAction); the base has none.
    /// </summary>
    public virtual void OpenStoreLink() { }

    public virtual void Execute() { }

    public override UniTask InitializeModelAsync() {
        // Outside offline mode the game is quit; either way the returned task is already complete.
        if (!AppEnvironment.IsOfflineMode()) {
            ErrorReporter.QuitGame();
        }
        return UniTask.CompletedTask;
    }

    private void OnTableList(NetworkMessages.SessionKeyMessage p) {
        HoldemTableViewModel layout = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(p.GcKey);
        // A key with no matching table is ignored silently.
        if (layout == null)
            return;

        // The session is marked connected first, then the version and the connect request are
        // sent.
        layout.Session?.OnConnected();

        NetworkHub.Sender.SendConnectVersion(p.GcKey);
        // Sends no location (none, zero coordinates) along with whether the user is registered in
        // the table's tournament.
        NetworkHub.Sender.ConnectTable(p.GcKey, layout.SiNo, layout.Tournament.No, layout.TableNo, Singleton2<UserAccount>.Instance.GetUserNo(), layout.ClubNo, 0, LocationStatus.none, 0d, 0d, Singleton2<TournamentRegistry>.Instance.IsRegistered(layout.Tournament.No, true));
    }

    public override void FailProcess() {
        SceneRouter.LoadScene(AppScene.Empty);
    }

    public override void OnRelease() {
        _socketSubscriber.Dispose();
    }

    public override bool IsModelFocused() => true;

    protected override void OnInitialize(Loxodon.Framework.Services.IServiceContainer container) {
        // Base initialization runs before handlers are registered.
        base.OnInitialize(container);
        RegisterSocketHandlers();
    }

    /// <summary>
    /// 이벤트리스너 등록
    /// </summary>
    protected virtual void RegisterSocketHandlers() {
        _socketSubscriber.Subscribe<NetworkMessages.SessionKeyMessage>(OnTableList);
    }

    public override UniTask WaitForReconnectAsync() {
        return UniTask.CompletedTask;
    }

    public override UniTask LoadTableAsync() {
        return UniTask.CompletedTask;
    }

}
