/*
 * Builds the WalletConnect explorer URL that lists wallets for a project. A static factory takes
 * the project id, and chainable setters replace the chains, sdks or platforms filters, each
 * returning the same instance. BuildUrl joins the base address, the wallets endpoint and
 * projectId, then appends each filter that is not blank, in the order sdks, chains, platforms.
 */
using System.Text;
using Newtonsoft.Json;

/// <summary>
/// Create a query for the wallet connect explore
/// </summary>
public class WalletExplorerQuery
{
    readonly string _projectId;
    /// <summary>
    /// These defaults are used unless a setter replaces them.
    /// </summary>
    string _chains = "eip155:1";
    string _sdks = "sign_v2";
    string _platforms = "mobile";

    public static WalletExplorerQuery CreateForProject(string projectId) {
        return new WalletExplorerQuery(projectId);
    }

    /// <summary>
    /// Identical to CreateForProject.
    /// </summary>
    public static WalletExplorerQuery CreateWithProject(string projectId) {
        return new WalletExplorerQuery(projectId);
    }

    public WalletExplorerQuery WithPlatform(string platforms) {
        _platforms = platforms;
        return this;
    }

    /// <summary>
    /// WithPlatform, WithPlatforms and SetPlatforms all overwrite the same field, so the last call
    /// wins.
    /// </summary>
    public WalletExplorerQuery WithPlatforms(string platforms) {
        _platforms = platforms;
        return this;
    }

    public WalletExplorerQuery WithSdks(string sdks) {
        _sdks = sdks;
        return this;
    }
    
    /// <summary>
    /// The constructor is private, so instances are created only through the static factories.
    /// </summary>
    WalletExplorerQuery(string projectId) {
        _projectId = projectId;
    }

    /// <summary>
    /// Get a url that points to the list of wallet
    /// </summary>
    /// <returns></returns>
    public string BuildUrl() {
        var sb = new StringBuilder();
        sb.Append(BaseUrl);
        sb.Append(Endpoints.Wallets);
        // With defaults and projectId "abc", the result is BaseUrl +
        // "v3/wallets?projectId=abc&sdks=sign_v2&chains=eip155:1&platforms=mobile"; values are
        // appended verbatim.
        sb.Append("?projectId=" + _projectId);

        // A null, empty or whitespace filter is dropped entirely, including its parameter name.
        if (!string.IsNullOrWhiteSpace(_sdks))
            sb.Append("&sdks=" + _sdks);

        if (!string.IsNullOrWhiteSpace(_chains))
            sb.Append("&chains=" + _chains);

        if (!string.IsNullOrWhiteSpace(_platforms))
            sb.Append("&platforms=" + _platforms);

        return sb.ToString();
    }
    
    public WalletExplorerQuery WithChains(string chains) {
        _chains = chains;
        return this;
    }
    
    public WalletExplorerQuery SetPlatforms(string platforms) {
        _platforms = platforms;
        return this;
    }

    /// <summary>
    /// Same effect as WithChains.
    /// </summary>
    public WalletExplorerQuery ForChain(string chains) {
        _chains = chains;
        return this;
    }
    
    const string BaseUrl = "https://explorer-api.walletconnect.com/";

    class Endpoints
    {
        public const string Wallets = "v3/wallets";
    }
}
