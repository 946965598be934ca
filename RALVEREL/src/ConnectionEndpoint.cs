/// <summary>
/// Stores a connection target of domain type, IP, port and a DSN flag. Callers can change it only
/// through `ApplyConnection` or the reset methods, because every property setter is private. Each
/// reset empties the IP and sets a fixed port and flag pair: (1, false), (1, true), (0, true) or
/// (0, false).
/// </summary>
public class ConnectionEndpoint {
    private DomainType _domainType;
    private string _ip;
    private int _port;
    private bool _dsnYn;
    public int Port {
        get {
            return _port;
        }
        private set {
            _port = value;
        }
    }
    public void ResetToDefaultPort() {
        Ip = string.Empty;
        Port = 1;
        DsnYn = false;
    }
    public void ResetToDefaultDsn() {
        Ip = string.Empty;
        Port = 1;
        DsnYn = true;
    }
    public void ResetToZeroPortDsn() {
        Ip = string.Empty;
        Port = 0;
        DsnYn = true;
    }
    public string Ip {
        get {
            return _ip;
        }
        private set {
            _ip = value;
        }
    }
    public DomainType DomainType {
        get {
            return _domainType;
        }
        private set {
            _domainType = value;
        }
    }
    public bool DsnYn {
        get {
            return _dsnYn;
        }
        private set {
            _dsnYn = value;
        }
    }
    public void ClearEndpoint() {
        Ip = string.Empty;
        Port = 0;
        DsnYn = false;
    }
    public void ResetPortOne() {
        Ip = string.Empty;
        Port = 1;
        DsnYn = false;
    }
    public ConnectionEndpoint() {
    }
    /// <summary>
    /// The domain type is stored on every call. A null, empty or whitespace IP returns early, so
    /// the IP, port and flag keep their previous values.
    /// </summary>
    public void ApplyConnection(DomainType domainType, string ip, int port, bool dsnYn) {
        DomainType = domainType;
        if (string.IsNullOrWhiteSpace(ip)) {
            return;
        }
        Ip = ip;
        Port = port;
        DsnYn = dsnYn;
    }
}
