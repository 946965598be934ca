/// <summary>
/// Holds an IAP initialization flag as an int that is 1 when the constructor receives true and 0
/// otherwise, and passes 1 to the base constructor.
/// </summary>
public class IapInitState : UserInfoRequest
{
    private int checkStatus;

    public int GetInitValue()
    {
        return checkStatus;
    }

    public int GetInitState()
    {
        return checkStatus;
    }

    public void SetInitValue(int value)
    {
        checkStatus = value;
    }

    public int iap_init
    {
        get { return checkStatus; }
        set { checkStatus = value; }
    }

    public IapInitState(bool isInitialized)
        : base(1)
    {
        iap_init = isInitialized ? 1 : 0;
    }
}
