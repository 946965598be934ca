/*
 * View model that turns view clicks into interaction requests for the bound view to handle.
 * ClickExpandCommand wraps the clicked Transform in ExpandArgs and raises ExpandRequest.
 * ClickDimCommand raises ShrinkRequest without arguments. Both requests are created with this view
 * model as their sender.
 */
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;
using UnityEngine;

public class ViewModelBase4 : PanelViewModel
{
	public readonly SimpleCommand<UnityEngine.Transform> ClickExpandCommand;
	public readonly SimpleCommand ClickDimCommand;

	public readonly InteractionRequest<ExpandArgs> ExpandRequest;
	public readonly InteractionRequest ShrinkRequest;

	private void ExpandButton1_OnCommand(UnityEngine.Transform objectInstance)
	{
		ExpandRequest?.Raise(new ExpandArgs(objectInstance));
	}

	private void ExpandButton2_OnCommand(UnityEngine.Transform objectInstance)
	{
		ExpandRequest?.Raise(new ExpandArgs(objectInstance));
	}
	private void ShrinkButton1_OnCommand()
	{
		ShrinkRequest?.Raise();
	}
	private void ShrinkButton2_OnCommand()
	{
		ShrinkRequest?.Raise();
	}
	private void ShrinkButton3_OnCommand()
	{
		ShrinkRequest?.Raise();
	}

	private void ShrinkButton4_OnCommand()
	{
		ShrinkRequest?.Raise();
	}
	private void ExpandButton3_OnCommand(UnityEngine.Transform objectInstance)
	{
		ExpandRequest?.Raise(new ExpandArgs(objectInstance));
	}
	private void ExpandButton4_OnCommand(UnityEngine.Transform objectInstance)
	{
		ExpandRequest?.Raise(new ExpandArgs(objectInstance));
	}
	private void ExpandButton5_OnCommand(UnityEngine.Transform objectInstance)
	{
		ExpandRequest?.Raise(new ExpandArgs(objectInstance));
	}
	private void ExpandButton6_OnCommand(UnityEngine.Transform objectInstance)
	{
		ExpandRequest?.Raise(new ExpandArgs(objectInstance));
	}
	private void ExpandButton7_OnCommand(UnityEngine.Transform objectInstance)
	{
		ExpandRequest?.Raise(new ExpandArgs(objectInstance));
	}
	private void ShrinkButton5_OnCommand()
	{
		ShrinkRequest?.Raise();
	}
	private void ShrinkButton6_OnCommand()
	{
		ShrinkRequest?.Raise();
	}
	private void ShrinkButton7_OnCommand()
	{
		ShrinkRequest?.Raise();
	}
	private void ShrinkButton8_OnCommand()
	{
		ShrinkRequest?.Raise();
	}

	/// <summary>
	/// Holds the Transform the command received, null included, fixed at construction so a handler
	/// reads the same target the click supplied.
	/// </summary>
	public class ExpandArgs
	{
		public readonly UnityEngine.Transform TraceTarget;
		public ExpandArgs(UnityEngine.Transform objectInstance)
		{
			this.TraceTarget = objectInstance;
		}
	}

	public ViewModelBase4(IServiceContainer container, long id = -1) : base(container, id)
	{
		// The requests are built first; the command lambdas below capture this instance and raise
		// the matching request when executed.
		ExpandRequest = new InteractionRequest<ExpandArgs>(this);
		ShrinkRequest = new InteractionRequest(this);


		ClickExpandCommand = new SimpleCommand<UnityEngine.Transform>(
			(traceTarget) => { ExpandRequest?.Raise(new ExpandArgs(traceTarget)); });

		// It takes no parameter, so a shrink never reports which object was clicked, unlike an
		// expand.
		ClickDimCommand = new SimpleCommand(() => { ShrinkRequest?.Raise(); });
	}
}
