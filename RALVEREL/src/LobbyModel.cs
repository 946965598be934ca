/// <summary>
/// Lobby view model typed on CountrySelectItem, passing container and -1L to its base.
/// </summary>
public class LobbyModel : ViewModelBase3<CountrySelectItem>
{
	public LobbyModel(Loxodon.Framework.Services.IServiceContainer container)
		: base(container, -1L)
	{
	}
}
