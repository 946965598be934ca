/*
 * Holds pending message handlers in a thread-safe queue and, each time CanPlay is polled, runs at
 * most one of them and hands it back to the shared CommandPool. Enqueue stamps each handler with
 * the current time, and a handler stamped in the future is pushed back instead of run. Dispose
 * clears the queue and stops playback until ResetQueue turns it on again.
 */
using System;
using System.Collections.Concurrent;
using UnityEngine;

public abstract class CommandQueueBase : IDisposable
{
	protected bool _isAsync = false;
	public void SetAsync(bool bAsync) { _isAsync = bAsync; }

	public bool IsAsyncEnabled() { return _isAsync;}

	protected bool _onPlaying = true;
	protected bool _readyForDirect = true;
	protected readonly ThreadSafeQueue _queueSync = new ThreadSafeQueue();
	protected CommandPool _pkCommandPool;
	public CommandQueueBase(CommandPool inCommandPool) { _pkCommandPool = inCommandPool; }

	public virtual void Enqueue(MessageHandlerBase param){ param.dateTime = DateTime.Now; _queueSync.TryEnqueueLock(param); }
	public virtual void ResetQueue()
	{
		_onPlaying = true;
		_readyForDirect = true;
		_isAsync = false;
		_queueSync.Clear();
	}
	
	public virtual int TotalCount { get { return _queueSync.Count;} }
	public bool CanPlay()
	{
		// A time scale of zero, as when the game is paused, keeps every command waiting in the
		// queue.
		if (Math.Abs(Time.timeScale) < float.Epsilon )
			return false;
		if (!_onPlaying)
			return false;
		
		return TryDequeue();
	}
	public void SetReadyForDirect(bool accect){ _readyForDirect = accect; }
	protected virtual bool TryDequeue()
	{
		MessageHandlerBase command;
		if( !_queueSync.TryDequeue(out command) )
			return false;
			
		// A future timestamp sends the command to the tail, so later commands can run first, and
		// false is returned even though a command was taken out.
		if (command.dateTime > DateTime.Now)
		{
			_queueSync.TryEnqueueLock(command);
			return false;
		}
		ReleaseCommand(command);
		return true;
	}
	/// <summary>
	/// The handler runs and is then killed in the pool, so nothing should keep a reference to it
	/// afterwards.
	/// </summary>
	protected void ReleaseCommand(MessageHandlerBase command)
	{
		command.TryExecute();
		_pkCommandPool.KillCommand<MessageHandlerBase>(command );
	}

	public void Reset() { ResetQueue(); }

	/// <summary>
	/// Drops the queued commands without running them and gives them back to the pool.
	/// </summary>
	public void ReleaseAll()
	{
		MessageHandlerBase command;
		while (_queueSync.TryDequeue(out command))
		{
			_pkCommandPool.KillCommand<MessageHandlerBase>(command);
		}
	}

    public void Dispose()
    {
        this.ResetQueue();
        _onPlaying = false;
        _readyForDirect = false;
    }
}
