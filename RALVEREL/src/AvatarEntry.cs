/*
 * Holds one avatar record's data: an id, a name, a tag, an order, an enabled flag, a border flag,
 * a type and a url. Every setter only stores its value and does nothing else.
 */
using Newtonsoft.Json;

public class AvatarEntry : ObservableModel
{
	private int _avatarId;

	private string _tag;

	private string _name;

	private bool _isEnabled;

	public int avatarId
	{
		get
		{
			return _avatarId;
		}
		set
		{
			_avatarId = value;
		}
	}

	public bool isBordered { get; set; }

	public string name
	{
		get
		{
			return _name;
		}
		set
		{
			_name = value;
		}
	}

	public int order { get; set; }

	public string tag
	{
		get
		{
			return _tag;
		}
		set
		{
			_tag = value;
		}
	}

	public bool isEnabled
	{
		get
		{
			return _isEnabled;
		}
		set
		{
			_isEnabled = value;
		}
	}

	public string type { get; set; }

	public string url { get; set; }
}
