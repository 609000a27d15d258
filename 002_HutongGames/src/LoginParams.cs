using System.Collections.Generic;

/// <summary>
/// How InitGame signs in: with this device (the default), by email, or as a new account.
/// </summary>
public class LoginParams
{
	public string Method = "device";

	public string Email = string.Empty;

	public string Password = string.Empty;

	public void SetForEmailSignIn(string email, string password)
	{
		Method = "email";
		Email = email;
		Password = password;
	}

	public void SetForNewAccount()
	{
		Method = "new";
		Email = string.Empty;
		Password = string.Empty;
	}

	public Dictionary<string, object> ToMessage()
	{
		return new Dictionary<string, object> { { "method", Method }, { "email", Email }, { "password", Password } };
	}
}
