/*
 * Generic process base that owns a window view model. At startup it opens the model from the
 * process arguments, it disposes the model with the process, and it passes exit requests and
 * process failure on to the model.
 */
using tortenia;

public abstract class ViewModelPopup<T> : ProcessBase, IProgressReceiver, IValidatable where T : WindowViewModel
{
	public T Model
	{
		get;
		protected set;
	}

	protected bool _initialized = false;

	public override bool IsModelFocused()
	{
		return Model.Focused;
	}

	public abstract void SetProgress(float msg);

	protected CooldownTimer _checkAliveMCTimer = new CooldownTimer(1f, true, false);

	public override Cysharp.Threading.Tasks.UniTask InitializeModelAsync()
	{
		// Offline mode skips opening the model entirely.
		if (AppEnvironment.IsOfflineMode())
		{
			return Cysharp.Threading.Tasks.UniTask.CompletedTask;
		}
		try
		{
			ArgumentMessage processResult = AppEnvironment.ProcessReadResult as ArgumentMessage;
			if (processResult == null)
			{
				throw new System.Exception("This process read result not capable for standalone process");
			}
			ArgumentPayload Argument = processResult.Argument;
			
			if (!Model.Open(Argument))
			{
				throw new System.Exception("Failed to initialize model");
			}
		}
		catch (System.Exception e)
		{
			// Any failure, such as a missing argument or a false Open result, is logged and shuts
			// the app down instead of propagating, and the returned task still completes.
			UnityEngine.Debug.LogException(e);
			AppEnvironment.ShutdownSafely();
		}
		return Cysharp.Threading.Tasks.UniTask.CompletedTask;
	}

	protected override void OnDisposed()
	{
		Model.Dispose();
		base.OnDisposed();
	}

	public void NotifyModel()
	{
		Model.RequestExit();
	}

	public override void FailProcess()
	{
		Model.OnOpen();
	}
}
