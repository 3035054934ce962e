/*
 * Immutable bundle of username, password, session token and device for one login attempt. Login
 * fills either the password or the session token and leaves the other empty.
 */
namespace CoreNS
{
	public class LoginInfo : ILoginInfo
	{
		public const string PASSWORD_ALIAS = "password";
		public const string DEVICE_ALIAS = "device";
		public const string SESSION_TOKEN_ALIAS = "sessiontoken";
		public const string CLIENT_VERSION = "clientversion";

		private string _username;
		private string _password;
		private string _sessionToken;
		private IDevice _device;

		/// <summary>
		/// The parameters share the field names, so the this. prefix is what tells each field apart
		/// from its parameter.
		/// </summary>
		public LoginInfo(string _username, string _password, string _sessionToken, IDevice _device)
		{
			this._username = _username;
			this._password = _password;
			this._sessionToken = _sessionToken;
			this._device = _device;
		}

		public string Username
		{
			get
			{
				return _username;
			}
		}

		public string Password
		{
			get
			{
				return _password;
			}
		}

		public string SessionToken
		{
			get
			{
				return _sessionToken;
			}
		}

		public IDevice Device
		{
			get
			{
				return _device;
			}
		}
	}
}
