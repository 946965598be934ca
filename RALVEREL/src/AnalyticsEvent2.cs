/*
 * Builds an analytics record for the login flow. The constructor sets the inherited navigation
 * target to Login and the inherited parameter string to the event's name. It also keeps an
 * optional message as text.
 */
using Newtonsoft.Json;

public class AnalyticsEvent2 : ClientInfo2
{
    /// <summary>
    /// 로직에 진입할때의 타입
    /// </summary>
    public enum AnalyticsEventType
    {
        sign_up_btn = 1,                 // 회원가입 버튼.
        email_pw_login_btn = 2,                 // 일반 로그인
        facebook_login_btn = 3,
        google_login_btn = 4,
        forgot_password_btn = 5,
        /// <summary>
        /// Has no explicit value, so it takes 6, and each later member counts up by one from there,
        /// for example facebook_login_return_success is 7.
        /// </summary>
        apple_login_btn,

        facebook_login_return_success,
        google_login_return_success,
        apple_login_return_success,

        check_maintenance_3_close,
        check_maintenance_3_cancel,

        set_Login_Init,
        set_Login_Stand_By,
        set_LS_Connect_Wait,
        set_LS_LS_Connect_Check,
        set_LS_Connect_Api,
        set_LS_Connect,
        set_LS_SendData,
        set_LS_Login,
        set_Login_Complete,
        try_connect,
        api_call_conf1,
        call_error,
        check_app_version,
        check_maintenance_1,
        maintenance,
        api_complete_1,
        check_maintenance_2,
        api_complete_failed,
    }

    public AnalyticsEvent2(AnalyticsEventType type, object msg = null)
    {
        this.type = ClientInfo2.NavigationTarget.Login;

        // Enum ToString gives the member name, such as "google_login_btn", not its number.
        param = type.ToString();
        // With no message, msg keeps its default null rather than an empty string.
        if (msg != null)
        {
            this.msg = msg.ToString();
        }
    }

    public string msg;
}
