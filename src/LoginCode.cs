/// <summary>
/// Holds the string codes for failed logins: bad credentials, disabled user, and a client version
/// below the minimum.
/// </summary>
public class LoginCode
{
    public const string LOGIN_ERROR_BAD_CREDENTIAL = "LOGIN_ERROR_BAD_CREDENTIAL";
    public const string LOGIN_ERROR_USER_DISABLED = "LOGIN_ERROR_USER_DISABLED";
    public const string LOGIN_ERROR_MIN_CLIENT_VERSION = "LOGIN_ERROR_MIN_CLIENT_VERSION";

    public LoginCode()
    {
    }
}
