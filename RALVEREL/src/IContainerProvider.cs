/*
 * Exposes a Loxodon Framework service container through a read-only property.
 */
using Loxodon.Framework.Services;

public interface IContainerProvider
{
    IServiceContainer Container { get; }
}
