/*
 * Keeps one multicast delegate of stop handlers for an IAudioPlayer. Every Add method appends to
 * it and returns this for chaining. Every Raise, Fire, Signal, Emit and Dispatch method calls all
 * registered handlers in order with the given player.
 */
using System;

public class StopCallbackChain
{
	#region ON_FUNCTION
	/// <summary>
	/// Null until the first handler is added; adding the same method twice makes it run twice.
	/// </summary>
	Action< IAudioPlayer >		_actionOnStop;
	/// <summary>
	/// Returning this lets registrations chain, e.g. chain.AddOnStopHandler(a).AddStopObserver(b).
	/// </summary>
	public StopCallbackChain AddOnStopHandler(Action<IAudioPlayer> method)
	{
		_actionOnStop += method;
		return this;
	}
	public void RaiseStop(IAudioPlayer _result)
	{
		// With no handlers registered this does nothing instead of throwing.
		if( null != _actionOnStop ){
			_actionOnStop(_result);
		}
	}
	public StopCallbackChain AddOnStopCallback(Action<IAudioPlayer> method)
	{
		_actionOnStop += method;
		return this;
	}
	public StopCallbackChain AddStopObserver(Action<IAudioPlayer> method)
	{
		_actionOnStop += method;
		return this;
	}
	public StopCallbackChain AddStopWatcher(Action<IAudioPlayer> method)
	{
		_actionOnStop += method;
		return this;
	}
	public void FireStop(IAudioPlayer _result)
	{
		if( null != _actionOnStop ){
			_actionOnStop(_result);
		}
	}
	public StopCallbackChain AddStopNotifier(Action<IAudioPlayer> method)
	{
		_actionOnStop += method;
		return this;
	}
	public StopCallbackChain AddStopReceiver(Action<IAudioPlayer> method)
	{
		_actionOnStop += method;
		return this;
	}
	public StopCallbackChain AddStopCallbackItem(Action<IAudioPlayer> method)
	{
		_actionOnStop += method;
		return this;
	}
	public void SignalStop(IAudioPlayer _result)
	{
		if( null != _actionOnStop ){
			_actionOnStop(_result);
		}
	}
	public void EmitStop(IAudioPlayer _result)
	{
		if( null != _actionOnStop ){
			_actionOnStop(_result);
		}
	}
	public StopCallbackChain AddStopTrigger(Action<IAudioPlayer> method)
	{
		_actionOnStop += method;
		return this;
	}
	public StopCallbackChain AddStopResponder(Action<IAudioPlayer> method)
	{
		_actionOnStop += method;
		return this;
	}
	public void DispatchStop(IAudioPlayer _result)
	{
		if( null != _actionOnStop ){
			_actionOnStop(_result);
		}
	}
	#endregion	// ..ON_FUNCTION
}
