/// <summary>
/// Wraps the hosts given to the constructor: each host array becomes a DomainList and the single
/// host string becomes a MediaLink.
/// </summary>
public class NetworkEndpoints
{
    public DomainList WebApiV1s;
    public DomainList WebApiV2s;
    public MediaLink Akamai;
    public DomainList SnsAuth;

    public NetworkEndpoints(string[] webApi1VHosts, string[] webApi2VHosts, string prodAkamaiHost, string[] prodAkamaiHosts)
    {
        WebApiV1s = new DomainList(webApi1VHosts);
        WebApiV2s = new DomainList(webApi2VHosts);
        Akamai = new MediaLink(prodAkamaiHost);
        SnsAuth = new DomainList(prodAkamaiHosts);
    }
}
