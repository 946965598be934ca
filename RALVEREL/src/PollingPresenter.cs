/*
 * Runs a subclass's PollAsync on a repeating cooldown. StartCooldown creates or re-arms a timer,
 * and each SetProgress call checks whether that timer has run out; if so, it restarts the timer
 * and fires a poll without awaiting it. A marker keeps polls from overlapping, and a result
 * reaches OnPollingResult only if it is non-null and the timer is still enabled.
 */
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;
using System;
using Cysharp.Threading.Tasks;
using System.Runtime.CompilerServices;
public abstract class PollingPresenter<TPollingResult> : SocketViewModel, IProgressReceiver, IValidatable { private CooldownTimer _coolTimer;
protected abstract UniTask<TPollingResult> PollAsync();
private readonly ActionMarker _pollingMarker = new ActionMarker();
protected PollingPresenter(IMessenger messenger, IServiceContainer container) : base(messenger, container) { }
protected virtual void OnPollingResult(TPollingResult result) { }
public virtual void StartCooldown(float duration = 5f) { if (_coolTimer == null) { _coolTimer = new CooldownTimer(duration, true, true); } else { if (!_coolTimer.enabled) { _coolTimer.SetDuration(duration); _coolTimer.RestartNow(); _coolTimer.enabled = true; } } }
public override void ReleaseResources() { }
public virtual void StopCooldown() { if (_coolTimer != null) { _coolTimer.enabled = false; } } 
public void SetProgress(float progress) { if (_coolTimer == null || !_coolTimer.IsExpired()) return; _coolTimer.RestartNow(); RunPollingAsync().Forget(); } 
/// <summary>
/// The marker is cleared in finally so a failed poll does not block later ones; calling
/// StopCooldown during the await drops the result.
/// </summary>
protected virtual async UniTask RunPollingAsync() { if (_pollingMarker.Marked) return; _pollingMarker.MarkSetNext(); TPollingResult result; try { result = await PollAsync(); } finally { _pollingMarker.ClearMark(); } if (!_coolTimer.enabled) return; if (result != null) OnPollingResult(result); } }
