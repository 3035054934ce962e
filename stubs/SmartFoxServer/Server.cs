// Stand-in for the game's SmartFoxServer 2X: a plain server that keeps users and rooms and answers extension requests from a replies file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SmartFoxServer
{
	/// <summary>
	/// One JSON object per line each way. A request is {"cmd", "params", "room" (room id, for room
	/// requests)}; cmd is an extension command or one of SmartFox's own: "$login" (with "user",
	/// "password", "zone"), "$logout", "$uservars", "$objmsg", "$pubmsg" and "$privmsg" (with
	/// "message", and "to": a user id), "$ping". The server answers with events {"e": the name of
	/// the client's SFSEvent, ...}, where a user is {"id", "name", "vars"} and a room {"id", "name",
	/// "vars", "users"}. Every request but "$ping" is printed and kept in Requests.
	/// One thread does it all: each Poll accepts, reads and answers what has arrived by then.
	/// </summary>
	public class Server
	{
		class Session
		{
			public int Id;
			public string Name;
			public JObject Vars = new JObject();
			public Room Room;
			public TcpClient Tcp;
			public StreamWriter Writer;
			public List<byte> Received = new List<byte>();
		}

		class Room
		{
			public int Id;
			public string Name;
			public JObject Vars = new JObject();
			public List<Session> Users = new List<Session>();
		}

		readonly object gate = new object();
		readonly JObject replies;
		readonly Dictionary<string, int> counts = new Dictionary<string, int>();
		readonly List<Session> sessions = new List<Session>();
		readonly List<Room> rooms = new List<Room>();
		readonly Dictionary<string, int> npcIds = new Dictionary<string, int>();
		readonly List<Request> requests = new List<Request>();
		readonly int port;
		TcpListener listener;
		int lastUserId;
		int lastRoomId;

		/// <summary>
		/// Port 0 takes a free port (see Port once started); a null file means no replies.
		/// </summary>
		public Server(int port, string repliesFile)
		{
			this.port = port;
			replies = repliesFile == null ? new JObject() : (JObject)Parse(File.ReadAllText(repliesFile));
		}

		public int Port { get; private set; }

		public Request[] Requests
		{
			get { lock (gate) return requests.ToArray(); }
		}

		public void Start()
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		public void Stop()
		{
			listener.Stop();
			lock (gate)
			{
				sessions.ForEach(s => s.Tcp.Dispose());
				sessions.Clear();
			}
		}

		/// <summary>
		/// Accepts the pending connections, then handles every complete line that has arrived on
		/// each, in order, without waiting; the replies are written when it returns.
		/// </summary>
		public void Poll()
		{
			lock (gate)
			{
				while (listener.Pending())
				{
					TcpClient tcp = listener.AcceptTcpClient();
					tcp.NoDelay = true;
					sessions.Add(new Session { Tcp = tcp, Writer = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" } });
				}
				sessions.ToList().ForEach(Read);
			}
		}

		void Read(Session session)
		{
			bool closed = false;
			try
			{
				Socket socket = session.Tcp.Client;
				while (socket.Poll(0, SelectMode.SelectRead))
				{
					byte[] buffer = new byte[Math.Max(socket.Available, 1)];
					int count = socket.Receive(buffer);
					closed = count == 0;
					if (closed)
					{
						break;
					}
					session.Received.AddRange(new ArraySegment<byte>(buffer, 0, count));
				}
			}
			catch (Exception)
			{
				closed = true;
			}
			int end;
			while (sessions.Contains(session) && (end = session.Received.IndexOf((byte)'\n')) >= 0)
			{
				string line = Encoding.UTF8.GetString(session.Received.GetRange(0, end).ToArray());
				session.Received.RemoveRange(0, end + 1);
				try
				{
					Handle(session, (JObject)Parse(line));
				}
				catch (Exception e)
				{
					Console.WriteLine("error: " + e.Message + " in " + line);
				}
			}
			if (closed && sessions.Contains(session))
			{
				Leave(session);
				sessions.Remove(session);
				session.Tcp.Dispose();
			}
		}

		void Handle(Session s, JObject m)
		{
			string cmd = (string)m["cmd"];
			JToken parameters = m["params"] ?? new JObject();
			Room room = rooms.Find(r => r.Id == (int?)m["room"]);
			if (cmd == "$ping")
			{
				Send(s, new JObject { ["e"] = "pingPong" });
				return;
			}
			bool login = cmd == "$login" && s.Name == null;
			if (login)
			{
				string name = (string)m["user"];
				s.Id = ++lastUserId;
				s.Name = string.IsNullOrEmpty(name) ? "Guest#" + s.Id : name;
			}
			Request request = new Request(s.Name, cmd, room == null ? null : room.Name, parameters.ToString(Formatting.None));
			requests.Add(request);
			Console.WriteLine(request);
			if (s.Name == null)
			{
				return;
			}
			switch (cmd)
			{
				case "$login":
					if (!login || sessions.Any(u => u != s && u.Name == s.Name))
					{
						s.Name = login ? null : s.Name;
						Send(s, new JObject { ["e"] = "loginError", ["errorMessage"] = "Already logged in" });
						return;
					}
					Send(s, new JObject { ["e"] = "login", ["user"] = User(s), ["params"] = Fill(LoginData((string)m["user"] ?? ""), s, parameters) });
					break;
				case "$logout":
					Leave(s);
					s.Name = null;
					s.Vars = new JObject();
					Send(s, new JObject { ["e"] = "logout" });
					break;
				case "$uservars":
					s.Vars.Merge(parameters);
					foreach (Session u in s.Room == null ? new List<Session> { s } : s.Room.Users)
					{
						Send(u, new JObject { ["e"] = "userVariablesUpdate", ["user"] = User(s) });
					}
					break;
				case "$objmsg":
				case "$pubmsg":
					// An object message goes to the others in the room, a public message to all of them.
					foreach (Session u in room == null ? new List<Session>() : room.Users.Where(u => u != s || cmd == "$pubmsg"))
					{
						Send(u, new JObject { ["e"] = cmd == "$objmsg" ? "objectMessage" : "publicMessage", ["room"] = room.Id, ["sender"] = User(s), ["params"] = parameters, ["message"] = m["message"] });
					}
					break;
				case "$privmsg":
					foreach (Session u in sessions.Where(u => u == s || (u.Name != null && u.Id == (int?)m["to"])))
					{
						Send(u, new JObject { ["e"] = "privateMessage", ["sender"] = User(s), ["params"] = parameters, ["message"] = m["message"] });
					}
					break;
				default:
					Reply(s, cmd, room, parameters);
					break;
			}
		}

		/// <summary>
		/// "$login" is the data of every login or, when it has a default "*", keyed by login name
		/// ("" for an anonymous login).
		/// </summary>
		JToken LoginData(string name)
		{
			JObject entry = replies["$login"] as JObject ?? new JObject();
			return entry["*"] == null ? entry : entry[name] ?? entry["*"];
		}

		/// <summary>
		/// An entry is a list of replies, or {"sequence": [list, list, ...]} whose nth list answers
		/// the nth request of that command (none after the last).
		/// </summary>
		void Reply(Session s, string cmd, Room room, JToken parameters)
		{
			JToken entry = replies[cmd];
			if (entry is JObject)
			{
				int n;
				counts.TryGetValue(cmd, out n);
				counts[cmd] = n + 1;
				JArray sequence = (JArray)entry["sequence"];
				entry = n < sequence.Count ? sequence[n] : null;
			}
			if (entry == null)
			{
				return;
			}
			foreach (JToken reply in Fill(entry, s, parameters))
			{
				foreach (Session u in Recipients(s, (string)reply["to"]))
				{
					if (reply["room"] != null)
					{
						Join(u, (string)reply["room"], (JObject)reply["vars"] ?? new JObject());
					}
					else
					{
						Send(u, new JObject { ["e"] = "extensionResponse", ["cmd"] = reply["cmd"] ?? cmd, ["params"] = reply["params"] ?? new JObject(), ["room"] = room == null ? null : (int?)room.Id });
						if ((bool?)reply["disconnect"] == true)
						{
							Drop(u);
						}
					}
				}
			}
		}

		/// <summary>
		/// "to" absent: the requester; "$room": everyone in the requester's room; "$others": the
		/// others in it; else the logged-in user of that name.
		/// </summary>
		List<Session> Recipients(Session s, string to)
		{
			switch (to)
			{
				case null:
					return new List<Session> { s };
				case "$room":
				case "$others":
					return s.Room == null ? new List<Session>() : s.Room.Users.Where(u => u != s || to == "$room").ToList();
				default:
					return sessions.Where(u => u.Name == to).ToList();
			}
		}

		/// <summary>
		/// The server closes the user's connection: what was sent to him goes first, then the
		/// others in his room see him leave.
		/// </summary>
		void Drop(Session s)
		{
			try
			{
				s.Tcp.Client.Shutdown(SocketShutdown.Send);
			}
			catch (Exception)
			{
			}
			sessions.Remove(s);
			if (s.Room != null)
			{
				s.Room.Users.Remove(s);
				foreach (Session u in s.Room.Users)
				{
					Send(u, new JObject { ["e"] = "userExitRoom", ["room"] = s.Room.Id, ["user"] = User(s) });
				}
				s.Room = null;
			}
			s.Tcp.Dispose();
		}

		/// <summary>
		/// As the game's server does when a match starts: sets the room's variables (telling those
		/// already in it what changed), then moves the user from his room to this one; a user
		/// already in it joins it again, as for a new match.
		/// </summary>
		void Join(Session s, string name, JObject vars)
		{
			Room room = rooms.Find(r => r.Name == name);
			if (room == null)
			{
				room = new Room { Id = ++lastRoomId, Name = name };
				rooms.Add(room);
			}
			JObject changed = new JObject();
			foreach (JProperty property in vars.Properties().Where(p => !JToken.DeepEquals(room.Vars[p.Name], p.Value)))
			{
				room.Vars[property.Name] = property.Value;
				changed[property.Name] = property.Value;
			}
			foreach (Session u in changed.Count == 0 ? new List<Session>() : room.Users)
			{
				Send(u, new JObject { ["e"] = "roomVariablesUpdate", ["room"] = room.Id, ["vars"] = changed });
			}
			bool entering = s.Room != room;
			if (entering)
			{
				Leave(s);
				room.Users.Add(s);
				s.Room = room;
			}
			Send(s, new JObject { ["e"] = "roomJoin", ["room"] = new JObject { ["id"] = room.Id, ["name"] = room.Name, ["vars"] = room.Vars, ["users"] = new JArray(room.Users.Select(User).Concat(Npcs(room))) } });
			foreach (Session u in room.Users.Where(u => u != s && entering))
			{
				Send(u, new JObject { ["e"] = "userEnterRoom", ["room"] = room.Id, ["user"] = User(s) });
			}
		}

		/// <summary>
		/// Everyone in the room, the leaving user too, is told.
		/// </summary>
		void Leave(Session s)
		{
			if (s.Room == null)
			{
				return;
			}
			foreach (Session u in s.Room.Users)
			{
				Send(u, new JObject { ["e"] = "userExitRoom", ["room"] = s.Room.Id, ["user"] = User(s) });
			}
			s.Room.Users.Remove(s);
			s.Room = null;
		}

		/// <summary>
		/// The players of the room's match that the stand-in plays (its "j" NPCs, no connected
		/// user) are in the room too, as the game server's NPC users are.
		/// </summary>
		IEnumerable<JObject> Npcs(Room room)
		{
			foreach (string name in (room.Vars["j"] as JArray ?? new JArray()).Select(n => (string)n).Where(n => !sessions.Any(u => u.Name == n)))
			{
				if (!npcIds.TryGetValue(name, out int id))
					npcIds[name] = id = ++lastUserId;
				yield return new JObject { ["id"] = id, ["name"] = name, ["vars"] = new JObject() };
			}
		}

		static JObject User(Session s)
		{
			return new JObject { ["id"] = s.Id, ["name"] = s.Name, ["vars"] = s.Vars };
		}

		static void Send(Session s, JObject message)
		{
			try
			{
				s.Writer.WriteLine(message.ToString(Formatting.None));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// A copy of a reply where the string "$params" stands for the request's params,
		/// "$params.path" for the value at that path in them (e.g. "$params.b[1]"), and "$name"
		/// inside any string or key for the user's name. {"$json": x} is x written as a JSON string;
		/// {"$each": array, "item": x} is one x per element, with "$item" for the element and
		/// "$item.N" for its Nth part split at '|'.
		/// </summary>
		static JToken Fill(JToken token, Session s, JToken parameters, string item = null)
		{
			switch (token.Type)
			{
				case JTokenType.Object:
					JObject o = (JObject)token;
					if (o["$json"] != null)
					{
						return new JValue(Fill(o["$json"], s, parameters, item).ToString(Formatting.None));
					}
					if (o["$each"] != null)
					{
						return new JArray(Fill(o["$each"], s, parameters, item).Select(e => Fill(o["item"], s, parameters, (string)e)));
					}
					return new JObject(o.Properties().Select(p => new JProperty(Text(p.Name, s, item), Fill(p.Value, s, parameters, item))));
				case JTokenType.Array:
					return new JArray(token.Select(t => Fill(t, s, parameters, item)));
				case JTokenType.String:
					string text = (string)token;
					if (text == "$params" || text.StartsWith("$params."))
					{
						JToken value = text == "$params" ? parameters : parameters.SelectToken(text.Substring(8));
						return value == null ? JValue.CreateNull() : value.DeepClone();
					}
					return new JValue(Text(text, s, item));
				default:
					return token.DeepClone();
			}
		}

		static string Text(string text, Session s, string item)
		{
			if (item != null)
			{
				string[] parts = item.Split('|');
				for (int i = parts.Length - 1; i >= 0; i--)
				{
					text = text.Replace("$item." + i, parts[i]);
				}
				text = text.Replace("$item", item);
			}
			return text.Replace("$name", s.Name);
		}

		static JToken Parse(string json)
		{
			using (JsonTextReader reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
			{
				return JToken.ReadFrom(reader);
			}
		}
	}

	/// <summary>
	/// A request as received: the user's name, the command (an extension command or "$login",
	/// "$logout", "$uservars", "$objmsg", "$pubmsg", "$privmsg"), the room's name for room
	/// requests, and the params as JSON.
	/// </summary>
	public class Request
	{
		public Request(string user, string command, string room, string parameters)
		{
			User = user;
			Command = command;
			Room = room;
			Params = parameters;
		}

		public string User { get; private set; }
		public string Command { get; private set; }
		public string Room { get; private set; }
		public string Params { get; private set; }

		public override string ToString()
		{
			return (User ?? "-") + " " + Command + (Room == null ? "" : " room=" + Room) + " " + Params;
		}
	}
}
