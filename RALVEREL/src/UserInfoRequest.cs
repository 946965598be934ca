/// <summary>
/// 유저 정보 요청 프로토콜
/// </summary>
public class UserInfoRequest : BaseRequest2
{
    private long _user_no;
    private string _email = "";
    private string _client_platform = "";

    public UserInfoRequest(int protocol)
        : base(protocol)
    {
        // Fields are filled from the signed-in account when the request is built, so later account
        // changes are not picked up by this instance.
        UserAccount account = Singleton2<UserAccount>.Instance;
        user_no = account.GetUserNo();
        user_id = account.GetUserId();
        email = account.GetEmail();
        // The platform is always set to "PC" here, whatever the running platform.
        client_platform = "PC";
    }

    /// <summary>
    /// 유저 번호
    /// </summary>
    public long user_no
    {
        get { return _user_no; }
        set { _user_no = value; }
    }

    /// <summary>
    /// 유저 아이디
    /// </summary>
    public string user_id { get; set; } = "";

    /// <summary>
    /// 이메일
    /// </summary>
    public string email
    {
        get { return _email; }
        set { _email = value; }
    }

    /// <summary>
    /// 클라이언트 플랫폼
    /// </summary>
    public string client_platform
    {
        get { return _client_platform; }
        set { _client_platform = value; }
    }
}
