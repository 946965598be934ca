namespace AndroidInstallReferrer
{
    /// <summary>
    /// What the store reports about the install; InstallReferrer hands one to its callback.
    /// </summary>
    public class InstallReferrerData
    {
    }
}
