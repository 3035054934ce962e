// Stand-in for the SmartFox 2X client API (Sfs2X.Requests): the requests the game sends, each one JSON line on the wire.
using Newtonsoft.Json.Linq;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;

namespace Sfs2X.Requests
{
	/// <summary>
	/// Each request is one wire object: {"cmd": extension command or "$login", "$logout",
	/// "$uservars", "$objmsg", with "params" and, where it applies, "room" (id) and the login fields}.
	/// </summary>
	public interface IRequest
	{
		internal JObject Message { get; }
	}

	public class ExtensionRequest : IRequest
	{
		readonly JObject message;

		public ExtensionRequest(string cmd, ISFSObject parameters, Room room = null)
		{
			message = new JObject { ["cmd"] = cmd, ["params"] = Values.ToToken(parameters) };
			if (room != null)
			{
				message["room"] = room.Id;
			}
		}

		JObject IRequest.Message { get { return message; } }
	}

	public class LoginRequest : IRequest
	{
		readonly JObject message;

		public LoginRequest(string userName, string password, string zoneName, ISFSObject parameters)
		{
			message = new JObject { ["cmd"] = "$login", ["user"] = userName, ["password"] = password, ["zone"] = zoneName, ["params"] = Values.ToToken(parameters) };
		}

		JObject IRequest.Message { get { return message; } }
	}

	public class LogoutRequest : IRequest
	{
		JObject IRequest.Message { get { return new JObject { ["cmd"] = "$logout" }; } }
	}

	/// <summary>
	/// Goes to the other users of the last joined room (SmartFox fills the room when it is sent).
	/// </summary>
	public class ObjectMessageRequest : IRequest
	{
		readonly JObject message;

		public ObjectMessageRequest(ISFSObject obj)
		{
			message = new JObject { ["cmd"] = "$objmsg", ["params"] = Values.ToToken(obj) };
		}

		JObject IRequest.Message { get { return message; } }
	}

	public class SetUserVariablesRequest : IRequest
	{
		readonly JObject message;

		public SetUserVariablesRequest(SFSUserVariable[] variables)
		{
			JObject vars = new JObject();
			foreach (SFSUserVariable variable in variables)
			{
				vars[variable.name] = Values.ToToken(variable.value);
			}
			message = new JObject { ["cmd"] = "$uservars", ["params"] = vars };
		}

		JObject IRequest.Message { get { return message; } }
	}
}
