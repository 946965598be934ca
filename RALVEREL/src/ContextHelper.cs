/*
 * Shortcuts to the Loxodon application context and its service container, with GetServiceContainer
 * going through GetAppContext.
 */
using Loxodon.Framework.Contexts;
using Loxodon.Framework.Services;

public static class ContextHelper
{
	public static IServiceContainer GetServiceContainer()
	{
		return GetAppContext().GetContainer();
	}

	public static Context GetAppContext()
	{
		return Context.GetApplicationContext();
	}
}
