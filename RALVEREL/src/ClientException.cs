/// <summary>
/// クライアント例外クラス.
/// </summary>
public class ClientException : AppFailureException
{
	/// <summary>
	/// コンストラクタ.
	/// </summary>
	/// <param name="message">メッセージ.</param>
	public ClientException(string message) : base(message)
	{
	}
}
