/*
 * Pools IAudioPlayer instances that play splash transition requests. Each start method takes an
 * idle player from the bag, or has the request handler build one from the shared UI handles. It
 * then adds the player to the running list and plays the request. Update methods tick every
 * running player and return those whose duration is over; skip methods return those whose Skip()
 * reports true. Stop methods stop and return them all, while Reset and StopAllSoundsLocked only
 * stop sound. Every public method works under one lock.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

public class SplashPool : ITableEventHandler, IManualUpdatable
{
    /// <summary>
    /// One lock guards both lists and the bag, so each move of a player between them finishes
    /// before another caller can look.
    /// </summary>
    private readonly object _listLock = new object();
	/// <summary>
	/// Idle players ready for reuse; they leave it only through TryTake in a start method.
	/// </summary>
	private ConcurrentBag<IAudioPlayer> _bag = new ConcurrentBag<IAudioPlayer>();
	private List<IAudioPlayer> _runningSplashes = new List<IAudioPlayer>();
	/// <summary>
	/// Scratch list for players leaving the running list: a List cannot change while a foreach
	/// walks it, so finished players are gathered here first and then removed and bagged. The list
	/// is cleared before the lock is released.
	/// </summary>
	private List<IAudioPlayer> _stoppedSplashes = new List<IAudioPlayer>();
    private IRequestHandler _factory;
    private SharedUiHandles _dependency;

    
	public SplashPool(SharedUiHandles splashEffect, IRequestHandler splashEffectFactory)
	{
		_dependency = splashEffect;
		_factory = splashEffectFactory;
	}

	/// <summary>
	/// Advances every running player by deltaTime, then moves those whose duration is over into the
	/// bag; with three running and one expired, two stay running and the bag gains one.
	/// </summary>
	public void ManualFixedUpdate(float deltaTime)
	{
		lock (_listLock)
		{
			foreach (var splash in _runningSplashes)
			{
				splash.ManualFixedUpdate(deltaTime);
				if (splash.IsDurationOver())
				{
					splash.Stop();
					_stoppedSplashes.Add(splash);
				}
			}

			foreach (var stopped in _stoppedSplashes)
			{
				_runningSplashes.Remove(stopped);
				_bag.Add(stopped);
			}
            _stoppedSplashes.Clear();
        }
    }

    /// <summary>
    /// Every running player is stopped, so the whole list can be cleared at once and all of them go
    /// back to the bag.
    /// </summary>
    public void StopAllSplashes()
	{
		lock (_listLock)
		{
			foreach (var splash in _runningSplashes)
			{
				splash.Stop();
				_stoppedSplashes.Add(splash);
			}

			_runningSplashes.Clear();

// 終了したスプラッシュエフェクトをプールに戻す
		foreach (var finishedSplash in _stoppedSplashes)
		{
			_bag.Add(finishedSplash);
		}
		_stoppedSplashes.Clear();
        }
    }

	public void StartSplashMonitor(SplashTransitionRequest splash)
	{
		lock (_listLock)
		{
			// Reuses an idle player when the bag has one; only an empty bag makes the request
			// handler build a new one, so the pool grows by one each time that happens.
			if (!_bag.TryTake(out var splashObject))
			{
				splashObject = _factory.Handle(_dependency);
			}

			_runningSplashes.Add(splashObject);
			splashObject.Play(splash);
		}
	}


/// <summary>
/// True for an empty list; judges by IsPlaying() rather than duration, so a player that stopped
/// playing but is not yet returned counts as finished.
/// </summary>
public bool AllSplashesFinished()
	{
		lock (_listLock)
		{
			foreach (IAudioPlayer runningSplash in _runningSplashes)
			{
				if (runningSplash.IsPlaying())
				{
					return false;
				}
			}
			
			return true;
		}
	}

	public void StartSplash(SplashTransitionRequest splash)
	{
		lock (_listLock)
		{
			if (!_bag.TryTake(out var obj))
			{
				obj = _factory.Handle(_dependency);
			}

			_runningSplashes.Add(obj);
			obj.Play(splash);
		}
	}

	/// <summary>
	/// Players whose Skip() returns false stay running; those returning true go back to the bag
	/// without a Stop() call from here.
	/// </summary>
	public void SkipFinishedSplashesMonitor()
	{
		lock (_listLock)
		{
			foreach (IAudioPlayer runningSplashe in _runningSplashes)
			{
				if (runningSplashe.Skip())
				{
					_stoppedSplashes.Add(runningSplashe);
				}
			}
            foreach (var stoppedSplash in _stoppedSplashes)
            {
                _runningSplashes.Remove(stoppedSplash);
                _bag.Add(stoppedSplash);
            }
            _stoppedSplashes.Clear();

        }
    }

	public void Refresh(SplashTransitionRequest splash)
	{
		lock (_listLock)
		{
			if (!_bag.TryTake(out var splashObject))
			{
				splashObject = _factory.Handle(_dependency);
			}

			_runningSplashes.Add(splashObject);
			splashObject.Play(splash);
		}
	}


	/// <summary>
	/// Only silences the running players: they stay in the running list and are not returned to the
	/// bag, so a later update or stop call still handles them.
	/// </summary>
	public void Reset()
	{
		lock (_listLock)
		{
			foreach (IAudioPlayer runningSplashe in _runningSplashes)
			{
				runningSplashe.StopSound();
			}
		}
	}

	public void StartSplashLocked(SplashTransitionRequest splash)
	{
		lock (_listLock)
		{
			if (!_bag.TryTake(out var splashObject))
			{
				splashObject = _factory.Handle(_dependency);
			}

			_runningSplashes.Add(splashObject);
			splashObject.Play(splash);
		}
	}

	public void StartSplashPooled(SplashTransitionRequest splash)
	{
		lock (_listLock)
		{
			if (!_bag.TryTake(out var splashObject))
			{
				splashObject = _factory.Handle(_dependency);
			}

			_runningSplashes.Add(splashObject);
			splashObject.Play(splash);
		}
	}

	public void StopAllSplashesLocked()
	{
		lock (_listLock)
		{
			foreach (IAudioPlayer runningSplashe in _runningSplashes)
			{
				runningSplashe.Stop();
				_stoppedSplashes.Add(runningSplashe);
			}
			_runningSplashes.Clear();
			foreach (var stoppedSplash in _stoppedSplashes)
			{
				_bag.Add(stoppedSplash);
			}
			_stoppedSplashes.Clear();
		}
	}

	public void PlaySplashPooled(SplashTransitionRequest splashInfo)
	{
		lock (_listLock)
		{
			if (!_bag.TryTake(out var splashObject))
			{
				splashObject = _factory.Handle(_dependency);
			}

			_runningSplashes.Add(splashObject);
			splashObject.Play(splashInfo);
		}
	}

	/// <summary>
	/// Same steps as ManualFixedUpdate: tick, stop on expired duration, then return to the bag.
	/// </summary>
	public void UpdateSplashesMonitor(float deltaTime)
	{
		lock (_listLock)
		{
			foreach (IAudioPlayer runningSplashe in _runningSplashes)
			{
				runningSplashe.ManualFixedUpdate(deltaTime);
				if (runningSplashe.IsDurationOver())
				{
					runningSplashe.Stop();
					_stoppedSplashes.Add(runningSplashe);
				}
			}

			foreach (IAudioPlayer stoppedSplash in _stoppedSplashes)
			{
				_runningSplashes.Remove(stoppedSplash);
				_bag.Add(stoppedSplash);
			}
			_stoppedSplashes.Clear();
		}
	}

	public void Show()
	{
		lock (_listLock)
		{
			foreach (IAudioPlayer runningSplashe in _runningSplashes)
			{
				if (runningSplashe.Skip())
				{
					_stoppedSplashes.Add(runningSplashe);
				}
			}
			foreach (var stoppedSplash in _stoppedSplashes)
			{
				_runningSplashes.Remove(stoppedSplash);
				_bag.Add(stoppedSplash);
			}
			_stoppedSplashes.Clear();
		}
	}

	public void PlaySplashNow(SplashTransitionRequest splash)
	{
		lock (_listLock)
		{
			if (!_bag.TryTake(out var obj))
			{
				obj = _factory.Handle(_dependency);
			}

			_runningSplashes.Add(obj);
			obj.Play(splash);
		}
	}

	/// <summary>
	/// Same result as AllSplashesFinished, true when nothing is running.
	/// </summary>
	public bool AllSplashesFinishedMonitor()
	{
		lock (_listLock)
		{
			foreach (IAudioPlayer runningSplashe in _runningSplashes)
			{
				if (runningSplashe.IsPlaying())
				{
					return false;
				}
			}

			return true;
		}
	}

	public void SkipFinishedSplashesMonitorAlt()
	{
		lock (_listLock)
		{
			foreach (IAudioPlayer runningSplashe in _runningSplashes)
			{
				if (runningSplashe.Skip())
				{
					_stoppedSplashes.Add(runningSplashe);
				}
			}

			foreach (var stoppedSplash in _stoppedSplashes)
			{
				_runningSplashes.Remove(stoppedSplash);
				_bag.Add(stoppedSplash);
			}
			_stoppedSplashes.Clear();
		}
	}

	public void PlaySplashMonitored(SplashTransitionRequest splash)
	{
		lock (_listLock)
		{
			if (!_bag.TryTake(out var splashObject))
			{
				splashObject = _factory.Handle(_dependency);
			}

			_runningSplashes.Add(splashObject);
			splashObject.Play(splash);
		}
	}

	/// <summary>
	/// Opposite of AllSplashesFinished: false when the running list is empty.
	/// </summary>
	public bool AnySplashPlaying()
	{
		lock (_listLock)
		{
			foreach (IAudioPlayer runningSplashe in _runningSplashes)
			{
				if (runningSplashe.IsPlaying())
				{
					return true;
				}
			}

			return false;
		}
	}

	/// <summary>
	/// Like Reset, this only stops sound and leaves every player running.
	/// </summary>
	public void StopAllSoundsLocked()
	{
		lock (_listLock)
		{
			foreach (IAudioPlayer runningSplashe in _runningSplashes)
			{
				runningSplashe.StopSound();
			}
		}
	}

	public void StopAllSplashesNow()
	{
		lock (_listLock)
		{
			foreach (IAudioPlayer runningSplashe in _runningSplashes)
			{
				runningSplashe.Stop();
				_stoppedSplashes.Add(runningSplashe);
			}
			_runningSplashes.Clear();
			foreach (var stoppedSplash in _stoppedSplashes)
			{
				_bag.Add(stoppedSplash);
			}
			_stoppedSplashes.Clear();
		}
	}

	/// <summary>
	/// Stops and returns every running player, as StopAllSplashes does; afterwards the running list
	/// is empty.
	/// </summary>
	public void Hide()
	{
		lock (_listLock)
		{
			foreach (IAudioPlayer runningSplashe in _runningSplashes)
			{
				runningSplashe.Stop();
				_stoppedSplashes.Add(runningSplashe);
			}
			_runningSplashes.Clear();
			foreach (var stoppedSplash in _stoppedSplashes)
			{
				_bag.Add(stoppedSplash);
			}
			_stoppedSplashes.Clear();
		}
	}
}
