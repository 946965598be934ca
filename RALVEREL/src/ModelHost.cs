/*
 * Passes the messenger and container to `SocketViewModel` and releases nothing.
 */
using UnityEngine;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;

public class ModelHost : SocketViewModel
{
	public ModelHost(IMessenger messenger, IServiceContainer container) : base(messenger, container) { }

	public override void ReleaseResources()
	{
	}
}
