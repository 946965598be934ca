/// <summary>
/// Keeps a run index stored in prefs and resets the log counter each time that index changes.
/// </summary>
public class ProcessIndexTracker
{
	private int _processIdx;
	private LongCycleCounter _logToken = new LongCycleCounter(0, long.MaxValue);

	public ProcessIndexTracker()
	{
		_processIdx = PrefsStore.GetInt("RumProcessIdx", 0);
		_logToken.ResetCounter();
	}

	public int ProcessIdx => _processIdx;

	public LongCycleCounter LogToken => _logToken;

	public void IncrementRumProcessIndex()
	{
		// Reads the stored value again instead of trusting the cached one. It wraps to 0 at
		// int.MaxValue so the increment cannot overflow.
		_processIdx = PrefsStore.GetInt("RumProcessIdx", 0);
		if (_processIdx >= int.MaxValue)
			_processIdx = 0;
		else
			_processIdx += 1;

		PrefsStore.SetInt("RumProcessIdx", _processIdx);
		_logToken.ResetCounter();
	}

	/// <summary>
	/// On close the stored run index goes back to 0 and the log counter restarts.
	/// </summary>
	public void ResetProcessIndexOnClose()
	{
		_processIdx = 0;
		PrefsStore.SetInt("RumProcessIdx", _processIdx);
		_logToken.ResetCounter();
	}
}
