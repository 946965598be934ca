/*
 * Holds one win-probability result: a validity flag, an unsigned WinProb10k value and a GameResult
 * equity type. The value can be changed only through SetResult or Reset.
 */
using System.Runtime.CompilerServices;

public class WinProbResult
{
    private bool _isValidWinProb;
    private uint _winProb10k;
    private GameResult _equityType;

    public bool IsValidWinProb
    {
        get
        {
            return _isValidWinProb;
        }
        private set
        {
            _isValidWinProb = value;
        }
    }

    public GameResult EquityType
    {
        get
        {
            return _equityType;
        }
        private set
        {
            _equityType = value;
        }
    }

    public WinProbResult()
    {
        // The constructor and Reset set the same defaults: not valid, 0 and GameResult.None.
        IsValidWinProb = false;
        WinProb10k = 0U;
        EquityType = GameResult.None;
    }

    public uint WinProb10k
    {
        get
        {
            return _winProb10k;
        }
        private set
        {
            _winProb10k = value;
        }
    }

    public void Reset()
    {
        IsValidWinProb = false;
        WinProb10k = 0U;
        EquityType = GameResult.None;
    }

    /// <summary>
    /// All three values are overwritten together. If equityType is omitted, it falls back to None.
    /// </summary>
    public void SetResult(bool isValid, uint winProb10k, GameResult equityType = GameResult.None)
    {
        IsValidWinProb = isValid;
        WinProb10k = winProb10k;
        EquityType = equityType;
    }
}
