// Stand-in for the SmartFox 2X client API (Sfs2X.Entities, Sfs2X.Entities.Managers): users and rooms as this client knows them, and its joined rooms.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;

namespace Sfs2X.Entities
{
	public interface User
	{
		int Id { get; }
		string Name { get; }
		bool IsItMe { get; }
		bool ContainsVariable(string name);
		Variable GetVariable(string name);
	}

	public interface Room
	{
		int Id { get; }
		string Name { get; }
		RoomVariable GetVariable(string name);
		User GetUserByName(string name);
	}

	public class SFSUser : User
	{
		internal readonly Dictionary<string, Variable> variables = new Dictionary<string, Variable>();

		internal SFSUser(int id)
		{
			Id = id;
		}

		public int Id { get; private set; }
		public string Name { get; internal set; }
		public bool IsItMe { get; internal set; }

		public bool ContainsVariable(string name)
		{
			return variables.ContainsKey(name);
		}

		public Variable GetVariable(string name)
		{
			Variable variable;
			variables.TryGetValue(name, out variable);
			return variable;
		}
	}

	internal class SFSRoom : Room
	{
		internal readonly Dictionary<string, RoomVariable> variables = new Dictionary<string, RoomVariable>();
		internal readonly List<User> users = new List<User>();

		internal SFSRoom(int id, string name)
		{
			Id = id;
			Name = name;
		}

		public int Id { get; private set; }
		public string Name { get; private set; }

		public RoomVariable GetVariable(string name)
		{
			RoomVariable variable;
			variables.TryGetValue(name, out variable);
			return variable;
		}

		public User GetUserByName(string name)
		{
			return users.Find(user => user.Name == name);
		}

		/// <summary>
		/// Sets the variables of a wire object {name: value}, returning their names.
		/// </summary>
		internal List<string> SetVariables(JObject vars)
		{
			List<string> names = new List<string>();
			foreach (JProperty property in vars.Properties())
			{
				variables[property.Name] = new SFSRoomVariable(property.Name, Values.FromToken(property.Value));
				names.Add(property.Name);
			}
			return names;
		}
	}
}

namespace Sfs2X.Entities.Managers
{
	public interface IRoomManager
	{
		List<Room> GetJoinedRooms();
	}

	internal class SFSRoomManager : IRoomManager
	{
		internal readonly List<Room> joined = new List<Room>();

		public List<Room> GetJoinedRooms()
		{
			return new List<Room>(joined);
		}
	}
}

namespace Sfs2X.Entities.Match
{
	/// <summary>
	/// The code imports this namespace and uses nothing from it.
	/// </summary>
	internal class Placeholder
	{
	}
}

namespace Sfs2X.Logging
{
	/// <summary>
	/// The code imports this namespace and uses nothing from it.
	/// </summary>
	internal class Placeholder
	{
	}
}
