/*
 * Hosts a password-reset flow in two steps, Reset and then Complete. The panel switches to
 * Complete when the view model's SuccessAccessToken changes, and it closes when a login response
 * packet arrives. On close, a non-blank token is used to resume login.
 */
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Services;
using UnityEngine;
using UnityEngine.UI;

public class ResetPasswordPanel2 : PanelHostBase<ResetPasswordPanel2.ResetStep>
{
    public enum ResetStep
    {
        Reset,
        Complete
    }

    public readonly ResetPasswordViewModel ResetVM;
    private readonly string _email;

    public string Email => _email;

    public string GetUserId() => _email;

    public string GetAccountId() => _email;

    public string GetLoginId() => _email;
    
    #region Life Cycle

    public ResetPasswordPanel2(IServiceContainer container, string email) : base(container, -1L)
    {
        ResetVM = new ResetPasswordViewModel(container, email);
        SelectPanelName = ResetStep.Reset.ToString();
        // The email argument goes only to the view model; Email and the three id getters return
        // the login manager's Id instead.
        _email = Singleton2<LoginManager>.Instance.Id;
        ResetVM.SuccessAccessToken.ValueChanged += OnFinish;

        _socketSubscriber.Subscribe<ProfileMessages.P_CONN_Login_V2_RES>(OnCheckComplete);
    }

    #endregion

    #region Event & Receiver

    private void OnFinish(object sender, System.EventArgs e)
    {
        SelectPanelName = ResetStep.Complete.ToString();
    }
    
    #endregion

    #region Logic

    protected override void CloseAndDispose()
    {
        base.CloseAndDispose();

        // Base cleanup runs first, and login resumes only with a non-blank token; Forget starts
        // the resume without awaiting it.
        if (string.IsNullOrWhiteSpace(ResetVM.SuccessAccessToken.Value))
            return;
        
        Singleton2<LoginManager>.Instance.ResumeLoginWithToken(ResetVM.SuccessAccessToken.Value, false).Forget();
    }
    #endregion

    #region Others

    private void OnCheckComplete(ProfileMessages.P_CONN_Login_V2_RES rcv)
    {
        CloseAndDispose();
    }

    #endregion
}
