/*
 * Abstract base for a table process view model. It registers with LifeCycleBridge on initialize
 * and unregisters on dispose. It answers ITableLifecycle calls by forwarding Disconnect to
 * FailProcess, IsConnected to IsModelFocused and ExitTableAsync to InitializeModelAsync.
 */
using Cysharp.Threading.Tasks;
using UnityEngine;

public abstract class ProcessBase : DisposableViewModel, ITableLifecycle
{
	protected override void OnDisposed()
	{
		LifeCycleBridge.Unregister(this);
	}

	public abstract UniTask WaitForReconnectAsync();

	public virtual void StartRound()
	{
		NetworkHub.StartConnecting();
	}

	public abstract void FailProcess();

	protected override void OnInitialize(Loxodon.Framework.Services.IServiceContainer container)
	{
		base.OnInitialize(container);
		LifeCycleBridge.Register(this);
	}

	public virtual void SetTableId(long tableId)
	{
		// The session for the table is released before the command sender is given the new id.
		NetworkHub.ReleaseSession(tableId);
		NetworkHub.Command.SetTableId(tableId);
	}

	public abstract UniTask LoadTableAsync();

	public abstract UniTask InitializeModelAsync();

	public abstract bool IsModelFocused();

	public abstract void EndRound();

	void ITableLifecycle.Disconnect()
	{
		FailProcess();
	}

	bool ITableLifecycle.IsConnected()
	{
		return IsModelFocused();
	}

	UniTask ITableLifecycle.ExitTableAsync()
	{
		return InitializeModelAsync();
	}
}
