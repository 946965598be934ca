/*
 * Tracks one bundle download's byte count and when that count last moved, so callers can show
 * progress and measure how long it has stood still. The DownloadedBytes setter restamps
 * RecentByteChanged only on a real change, and FreezeSeconds and GetStallSeconds count whole
 * seconds since that stamp. Complete marks it finished, after which DownloadedBytes reports the
 * full bundle size.
 */
using System;
using BundleInfo = ApiClient.BrandInfo;

public class DownloadProgress
{
	public readonly ApiClient.BrandInfo Bundle;

	private bool _isDone;

	private bool _succeeded;

	private long _downloadedBytes = 0L;

	private DateTime _recentByteChanged = DateTime.UtcNow;

	public bool IsDone
	{
		get
		{
			return _isDone;
		}
		private set
		{
			_isDone = value;
		}
	}

	public bool Succeeded
	{
		get
		{
			return _succeeded;
		}
		private set
		{
			_succeeded = value;
		}
	}

	public long FreezeSeconds => Math.Max(0L, GeneralExtensions.ToUnixSeconds(DateTime.UtcNow) - GeneralExtensions.ToUnixSeconds(RecentByteChanged));

	public DateTime RecentByteChanged
	{
		get
		{
			return _recentByteChanged;
		}
		private set
		{
			_recentByteChanged = value;
		}
	}

	public long DownloadedBytes
	{
		get
		{
			// Once done, or past 95% of the bundle size, the full size is reported; e.g. 960 of
			// 1000 bytes gives 0.96, so 1000 is returned.
			if (IsDone || _downloadedBytes / (float)Bundle.size_byte > 0.95f)
			{
				return Bundle.size_byte;
			}
			return _downloadedBytes;
		}
		set
		{
			// Negative input is clamped to zero; e.g. -5 stores 0, and the stamp moves only if the
			// stored count was not already 0.
			long num = Math.Max(0L, value);
			if (num != _downloadedBytes)
			{
				RecentByteChanged = DateTime.UtcNow;
			}
			_downloadedBytes = num;
		}
	}

	public DownloadProgress(ApiClient.BrandInfo bundle)
	{
		Bundle = bundle;
	}

	public void MarkByteChanged()
	{
		RecentByteChanged = DateTime.UtcNow;
	}

	public void UpdateByteChangedTime()
	{
		RecentByteChanged = DateTime.UtcNow;
	}

	public void TouchRecentByte()
	{
		RecentByteChanged = DateTime.UtcNow;
	}

	public void RestampByteChange()
	{
		RecentByteChanged = DateTime.UtcNow;
	}

	public DateTime GetRecentByteChanged()
	{
		return _recentByteChanged;
	}

	public long ReadDownloadedBytes()
	{
		if (IsDone || _downloadedBytes / (float)Bundle.size_byte > 520f)
		{
			return Bundle.GetSizeByteValue();
		}
		return _downloadedBytes;
	}

	public long GetStallSeconds()
	{
		// Unlike FreezeSeconds, the result is floored at 1 rather than 0.
		return Math.Max(1L, GeneralExtensions.ToUnixSeconds(DateTime.UtcNow) - GeneralExtensions.ToUnixSeconds(GetRecentByteChanged()));
	}

	public void Complete(bool succeeded)
	{
		// After IsDone is set, DownloadedBytes ignores the counted bytes and returns the bundle
		// size.
		Succeeded = succeeded;
		IsDone = true;
	}
}
