/*
 * Passes the id and service container unchanged to the base club view model for
 * JackpotUserProfile.
 */
using Loxodon.Framework.Services;

public class ServiceBackedController : ClubViewModel3<JackpotUserProfile>
{
    public ServiceBackedController(int id, IServiceContainer container) : base(id, container)
    {
    }
}
