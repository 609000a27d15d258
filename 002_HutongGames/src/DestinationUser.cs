/// <summary>
/// The player a new message is written to.
/// </summary>
public class DestinationUser
{
	public DestinationUser(int userId, string userName)
	{
		UserId = userId;
		UserName = userName;
	}

	public int UserId { get; set; }

	public string UserName { get; set; }
}
