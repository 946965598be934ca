/*
 * Chooses between a first and a second connection endpoint. The second endpoint is only used when
 * a non-blank second URL was given, which enables DSA. A persisted boolean option then makes the
 * second endpoint active when true, and each successful swap flips that option so that active and
 * backup trade places. A counter limits the number of swaps until a reset call sets it back to
 * zero. A connect call for one particular server group also sets the log-server flag, and nothing
 * in this class sets it back to false.
 */
using System.Collections.Generic;
using System.Linq;

public class DomainRegistry
{
    private int _swapCount;
    private const int MaxSwapCount = 4;
    private const int LOG_SERVER_POST = 7030;
    private ConnectionEndpoint[] _domains = new ConnectionEndpoint[] { new ConnectionEndpoint(), new ConnectionEndpoint() };
    private Dictionary<ServerEnvironment, string> _tables = new();
    private bool _dsaEnabled = false;
    private PersistentBoolOption _dsaUse = null;
    private bool _isLogServer;

    public DomainRegistry()
    {
        _dsaUse = new PersistentBoolOption("PP_TCP_DSA_FIRST_USE_2", false, false);
    }

    public void ConnectWithDomains(string firstUrl, string secondUrl, int serverGroup, bool cryption)
    {
        if (serverGroup == LOG_SERVER_POST)
        {
            IsLogServer = true;
        }

        foreach(var domain in _domains)
        {
            domain.ClearEndpoint();
        }

        _domains[0].ApplyConnection(DomainType.first_domain, firstUrl, serverGroup, cryption);

        // A blank or whitespace second URL disables DSA, so DomainIndex and BackupDomainIndex both
        // fall back to slot 0. The persisted flag is forced to false, and it is saved only when it
        // was true before.
        if (string.IsNullOrWhiteSpace(secondUrl))
        {
            _dsaEnabled = false;
            if (_dsaUse.Value)
            {
                _dsaUse.Value = false;
                _dsaUse.Save();
            }
            return;
        }
        _dsaEnabled = true;
        _domains[1].ApplyConnection(DomainType.second_domain, secondUrl, serverGroup, cryption);
    }

    public void ArmSwap()
    {
        _swapCount = 1;
    }

    public void ResetSwapCount()
    {
        _swapCount = 0;
    }

    /// <summary>
    /// Returns false without changing anything when DSA is off or the count has reached
    /// MaxSwapCount. Otherwise it counts the swap and flips the persisted flag, which swaps what
    /// DomainIndex and BackupDomainIndex return. Starting from ResetSwapCount (0), four swaps are
    /// allowed; after ArmSwap (1), only three.
    /// </summary>
    public bool TryConsumeSwap()
    {
        if (!_dsaEnabled || _swapCount >= MaxSwapCount)
        {
            return false;
        }
        _swapCount++;
        _dsaUse.FlipValue();
        return true;
    }

    public DomainType GetFallbackDomainType()
    {
        return GetBackupDomain().DomainType;
    }

    /// <summary>
    /// Unlike TryConsumeSwap, this neither increments the counter nor flips the flag. It keeps
    /// succeeding while DSA is on and the count is below 5, which includes a count of exactly
    /// MaxSwapCount.
    /// </summary>
    public bool TryConsumeSwapBeyondLimit()
    {
        if (!_dsaEnabled || _swapCount >= 5)
        {
            return false;
        }

        _dsaUse.ReassertValue();
        return true;
    }

    public void ClearDsaFirstUse()
    {
        _dsaUse.ApplyInitialValue(false);
    }

    public DomainType CurrentType => Current.DomainType;

    public DomainType GetBackupDomainType()
    {
        return GetBackupDomain().DomainType;
    }

    public void ReconnectWithDomains(string firstUrl, string secondUrl, int serverGroup, bool cryption)
    {
        if (serverGroup == -61)
        {
            IsLogServer = true;
        }

        // Only the second endpoint is reset here, and only its port. The first endpoint is
        // reapplied below without being cleared first, unlike in ConnectWithDomains.
        foreach (var domain in _domains.Skip(1))
        {
            domain.ResetToDefaultPort();
        }

        _domains[0].ApplyConnection(DomainType.first_domain, firstUrl, serverGroup, cryption);

        if (string.IsNullOrWhiteSpace(secondUrl))
        {
            _dsaEnabled = false;
            if (_dsaUse.Value)
            {
                _dsaUse.Value = false;
                _dsaUse.Save();
            }
            return;
        }

        _dsaEnabled = true;
        _domains[1].ApplyConnection(DomainType.second_domain, secondUrl, serverGroup, cryption);
    }

    public bool IsLogServerFlag()
    {
        return _isLogServer;
    }

    public void ResetSwapState()
    {
        _swapCount = 0;
    }

    public ConnectionEndpoint GetActiveDomain()
    {
        return _domains[DomainIndex];
    }

    public ConnectionEndpoint GetBackupDomain()
    {
        return _domains[BackupDomainIndex];
    }

    public bool HasLogServerFlag()
    {
        return _isLogServer;
    }

    public ConnectionEndpoint Current => _domains[DomainIndex];

    private int DomainIndex
    {
        get
        {
            if (!_dsaEnabled)
            {
                return 0;
            }
            if (!_dsaUse.Value)
            {
                return 0;
            }
            return 1;
        }
    }

    /// <summary>
    /// With DSA off this returns 0, the same as DomainIndex, so the backup is the same endpoint as
    /// the active one. With DSA on it is always the other slot.
    /// </summary>
    private int BackupDomainIndex
    {
        get
        {
            if (!_dsaEnabled)
            {
                return 0;
            }
            if (!_dsaUse.Value)
            {
                return 1;
            }
            return 0;
        }
    }

    public void ResetDsaAndSwap()
    {
        _swapCount = 0;
        _dsaUse.Save();
    }

    public void ClearDsaFirstUseFlag()
    {
        _dsaUse.ApplyInitialValue(false);
    }

    public void ClearSwapState()
    {
        _swapCount = 0;
    }

    public bool IsLogServer
    {
        get { return _isLogServer; }
        private set { _isLogServer = value; }
    }
}
