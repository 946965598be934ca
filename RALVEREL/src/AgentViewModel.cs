/// <summary>
/// Observable agent view model holding agent and super-agent flags, an agent name and an alias;
/// each setter goes through the base Set helper with the property's own name, so bound views can
/// follow changes.
/// </summary>
public class AgentViewModel : Loxodon.Framework.Observables.ObservableObject
{
	private bool _isAgent;

	private bool _isSuperAgent;

	private string _agentName;

	private string _alias;

	public bool IsSuperAgent
	{
		get
		{
			return _isSuperAgent;
		}
		set
		{
			Set(ref _isSuperAgent, value, "IsSuperAgent");
		}
	}

	public bool IsAgent
	{
		get
		{
			return _isAgent;
		}
		set
		{
			Set(ref _isAgent, value, "IsAgent");
		}
	}

	public string Alias
	{
		get
		{
			return _alias;
		}
		set
		{
			Set(ref _alias, value, "Alias");
		}
	}

	public string AgentName
	{
		get
		{
			return _agentName;
		}
		set
		{
			Set(ref _agentName, value, "AgentName");
		}
	}
}
