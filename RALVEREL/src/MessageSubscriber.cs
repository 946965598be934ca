/*
 * Wraps a Messenger so that several subscriptions can be made through one object, optionally gated
 * by a shared condition, and released together. Each subscribe method passes the handler through
 * FilterCondition, adds the returned IDisposable to _subscriptions and returns this for chaining.
 * The condition setters all overwrite the single _checkListen field, and the release methods all
 * dispose each subscription and then empty the list.
 */
using System;
using System.Collections.Generic;
using Loxodon.Framework.Messaging;

public class MessageSubscriber : IDisposable {
	readonly            Messenger _messenger;
	/// <summary>
	/// Read when a subscription is made, not when a message arrives, so set it before subscribing;
	/// changing it later leaves earlier subscriptions with their old gate.
	/// </summary>
	private Func<bool> _checkListen;
	
	public MessageSubscriber WithCondition(Func<bool> condition) {
		_checkListen = condition;
		return this;
	}
	
	public MessageSubscriber SubscribeGcWithKey<T>(long key, Action<T> action) {
		_subscriptions.Add(_messenger.SubscribeGc(key, FilterCondition(action)!));
		return this;
	}
	
	/// <summary>
	/// Holds every handle made here; it is cleared after disposal, so a second release call
	/// disposes nothing twice.
	/// </summary>
	readonly List<IDisposable> _subscriptions = new List<IDisposable>();
	
	public MessageSubscriber(Messenger messenger) {
		_messenger = messenger;
	}
	
	public void ClearSubscriptions() {
		foreach (var subscription in _subscriptions) {
			subscription.Dispose();				
		}
		_subscriptions.Clear();
	}
	
	public MessageSubscriber WithGuard(Func<bool> condition) {
		_checkListen = condition;
		return this;
	}
	
	public void UnsubscribeAll() {
		foreach (var subscription in _subscriptions) {
			subscription.Dispose();				
		}
		_subscriptions.Clear();
	}
	
	public MessageSubscriber WhenCondition(Func<bool> condition) {
		_checkListen = condition;
		return this;
	}
	
	public MessageSubscriber OnlyWhen(Func<bool> condition) {
		_checkListen = condition;
		return this;
	}
	
	
	public MessageSubscriber GatedBy(Func<bool> condition) {
		_checkListen = condition;
		return this;
	}
	
	public MessageSubscriber ListenWhen(Func<bool> condition) {
		_checkListen = condition;
		return this;
	}
	
	public MessageSubscriber Subscribe<T>(Action<T> action) {
		_subscriptions.Add(_messenger.Subscribe(FilterCondition(action)!));
		return this;
	}
	
	public void DisposeSubscriptions() {
		foreach (var subscription in _subscriptions) {
			subscription.Dispose();				
		}
		_subscriptions.Clear();
	}
	
	public void ReleaseSubscriptions() {
		foreach (var subscription in _subscriptions) {
			subscription.Dispose();				
		}
		_subscriptions.Clear();
	}
	/// <summary>
	/// With no condition the handler is returned unwrapped; otherwise the lambda checks the
	/// captured condition on each message and skips a null handler.
	/// </summary>
	private Action<long,T> FilterCondition<T>(Action<long,T> action) {
		var checkListen = _checkListen;
		if(checkListen == null)
			return action;
		return (param1, param2) => {
			if(checkListen()) {
				action?.Invoke(param1,param2);
			}
		};
	}
	
	public MessageSubscriber SubscribeAnyGc<T>(Action<long,T> action) {
		_subscriptions.Add(_messenger.SubscribeAnyGC(FilterCondition(action)!));
		return this;
	}
	
	public MessageSubscriber Subscribe<T>(string channel, Action<T> action) {
		_subscriptions.Add(_messenger.Subscribe(channel, FilterCondition(action)!));
		return this;
	}
	
	public void RemoveAllSubscriptions() {
		foreach (var subscription in _subscriptions) {
			subscription.Dispose();				
		}
		_subscriptions.Clear();
	}
	
	private Action<T> FilterCondition<T>(Action<T> action) {
		var checkListen = _checkListen;
		if(checkListen == null)
			return action;
		return (param) => {
			if(checkListen()) {
				action?.Invoke(param);
			}
		};
	}
	
	public MessageSubscriber ConditionalOn(Func<bool> condition) {
		_checkListen = condition;
		return this;
	}
	
	public MessageSubscriber ConditionOn(Func<bool> condition) {
		_checkListen = condition;
		return this;
	}
	
	public void CancelSubscriptions() {
		foreach (var subscription in _subscriptions) {
			subscription.Dispose();				
		}
		_subscriptions.Clear();
	}
	
	/// <summary>
	/// Same steps as the other release methods, so a using block ends every subscription made
	/// through this instance.
	/// </summary>
	public void Dispose() {
		foreach (var subscription in _subscriptions) {
			subscription.Dispose();				
		}
		_subscriptions.Clear();
	}
	
	public MessageSubscriber RequireCondition(Func<bool> condition) {
		_checkListen = condition;
		return this;
	}
}
