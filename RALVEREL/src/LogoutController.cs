/*
 * Owns a KycPresenter created at initialization and listens on the socket for logout responses,
 * releasing the presenter's resources when a logout succeeds.
 */
using Loxodon.Framework.Services;

public class LogoutController : DisposableViewModel
{
    private KycPresenter _model;

    public KycPresenter Model
    {
        get { return _model; }
        private set { _model = value; }
    }

    protected override void OnDisposed()
    {
    }

    private void OnLogoutResponse(ProfileMessages.P_CONN_Logout_RES response)
    {
        // Any error code leaves the presenter untouched.
        if (response.err_cd != ErrorCode2.no_error)
        {
            return;
        }

        OnRelease();
    }

    public KycPresenter GetModel()
    {
        return _model;
    }

    public override void OnRelease()
    {
        // Model is null until OnInitialize has run.
        Model.ReleaseResources();
    }

    protected override void OnInitialize(IServiceContainer container)
    {
        base.OnInitialize(container);
        Model = new KycPresenter(Messenger, container);
        _socketSubscriber.Subscribe<ProfileMessages.P_CONN_Logout_RES>(OnLogoutResponse);
    }
}
