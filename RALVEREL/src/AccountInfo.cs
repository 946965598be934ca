/// <summary>
/// Plain data model holding an account's citizenship, status and order; each setter is a bare field
/// assignment with no change notification of its own.
/// </summary>
public class AccountInfo : ObservableModel
{
	private string _citizenship;
	private string _status;
	private int _order;

	public string citizenship
	{
		get
		{
			return _citizenship;
		}
		set
		{
			_citizenship = value;
		}
	}

	public string status
	{
		get
		{
			return _status;
		}
		set
		{
			_status = value;
		}
	}

	public int order
	{
		get
		{
			return _order;
		}
		set
		{
			_order = value;
		}
	}
}
