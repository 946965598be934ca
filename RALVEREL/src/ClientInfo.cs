/// <summary>
/// Holds per-client fields on top of UserInfoRequest. Device id, state, version and subdivision
/// live in backing fields that both the properties and the Get, Set and Assign methods read or
/// write, so either path sees the same value; AssignVersion, SetVersion and the version setter all
/// do the same thing.
/// </summary>
public class ClientInfo : UserInfoRequest
{
	private int _version;

	private string _deviceId = "";

	private string _state = "";

	private string _subdivision = "";

	public string device_id
	{
		get
		{
			return _deviceId;
		}
		set
		{
			_deviceId = value;
		}
	}

	public string log { get; set; } = "";

	public string country_code { get; set; } = "";

	public string client_version { get; set; } = "";

	public string state
	{
		get
		{
			return _state;
		}
		set
		{
			_state = value;
		}
	}

	public int version
	{
		get
		{
			return _version;
		}
		set
		{
			_version = value;
		}
	}

	public string subdivision
	{
		get
		{
			return _subdivision;
		}
		set
		{
			_subdivision = value;
		}
	}

	public ClientPlatform platform { get; set; }

	/// <summary>
	/// Only forwards a fixed value to the UserInfoRequest constructor; it sets no fields of its
	/// own.
	/// </summary>
	public ClientInfo()
		: base(14)
	{
	}

	public string GetDeviceId()
	{
		return _deviceId;
	}

	public void AssignVersion(int value)
	{
		_version = value;
	}

	public void SetState(string value)
	{
		_state = value;
	}

	public void SetVersion(int value)
	{
		_version = value;
	}

	public string GetSubdivision()
	{
		return _subdivision;
	}
}
