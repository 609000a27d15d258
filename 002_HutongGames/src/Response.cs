using SimpleJson;

/// <summary>
/// A server reply: its code (200 is success) and its message, filled by RequestManager.
/// </summary>
public class Response
{
	public int Code;

	public JSONNode Message;
}
