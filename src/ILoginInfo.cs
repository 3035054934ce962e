/*
 * Login credentials: username, password, session token and device.
 */
using UnityEngine;

namespace CoreNS{
	public interface ILoginInfo  {
		string Username {get;}
		string Password {get;}
		string SessionToken {get;}
		IDevice Device {get;}

	}
}
