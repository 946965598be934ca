/// <summary>
/// Holds process settings. A key and two indexes stay at -1 unless the five-argument constructor
/// sets them. The play mode and scene kind are fixed at construction, and the scene kind is
/// Undefined when only the play mode is given. The server environment starts as Live and is the
/// only value that can change; platform and OS are fixed at pc and windows. The Get, Set, Apply,
/// Change and Assign methods add no logic: each getter returns its property's backing value and
/// every setter writes SiteType, so they all stay in sync.
/// </summary>
public class SiteInfo : IProcessHandle
{
    #region life cycle

    private readonly long _grc = -1;
    private readonly int _gindex = -1;
    private readonly int _sindex = -1;

    public long GCKey => _grc;

    public int GCIndex => _gindex;

    public int SvIndex => _sindex;

    public ServerEnvironment SiteType { get; set; } = ServerEnvironment.Live;

    public ClientPlatform Platform => _sitePlatform;
    private readonly ClientPlatform _sitePlatform = ClientPlatform.pc;

    public PlatformKind OSType => _siteOS;
    private readonly PlatformKind _siteOS = PlatformKind.windows;

    public PlayMode ProcessType { get; }

    public SceneKind MultiProcessType { get; }

    public SiteInfo(PlayMode pt, SceneKind mpt)
    {
        ProcessType = pt;
        MultiProcessType = mpt;
    }

    public SiteInfo(PlayMode pt)
    {
        ProcessType = pt;
        MultiProcessType = SceneKind.Undefined;
    }

    public SiteInfo(long g, int i, int s, PlayMode pt, SceneKind mpt)
    {
        _grc = g;
        _gindex = i;
        _sindex = s;
        ProcessType = pt;
        MultiProcessType = mpt;
    }
    #endregion life cycle

    public SceneKind GetMultiProcessType() => MultiProcessType;

    public ServerEnvironment GetSiteType() => SiteType;

    public ServerEnvironment GetCurrentSiteType() => SiteType;

    public ServerEnvironment GetSiteTypeValue() => SiteType;

    public void SetSiteType(ServerEnvironment siteType) => SiteType = siteType;

    public void ApplySiteType(ServerEnvironment siteType) => SiteType = siteType;

    public void ChangeSiteType(ServerEnvironment siteType) => SiteType = siteType;

    public void AssignSiteType(ServerEnvironment siteType) => SiteType = siteType;

    public int GetGCIndex() => _gindex;

    public int GetIndexValue() => _gindex;

    public int GetIndexCopy() => _gindex;

    public int GetSvIndexValue() => _sindex;

    public long GetGCKey() => _grc;

    public long GetGCKeyValue() => _grc;

    public PlatformKind GetOsTypeValue() => _siteOS;

    public ClientPlatform GetPlatform() => _sitePlatform;

    public PlayMode GetProcessType() => ProcessType;
}
