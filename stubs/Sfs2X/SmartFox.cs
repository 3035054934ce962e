// Stand-in for the SmartFox 2X client API (Sfs2X): SmartFox, a TCP client that sends JSON lines and reads and fires what has arrived on the caller's thread in ProcessEvents.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Managers;
using Sfs2X.Entities.Variables;
using Sfs2X.Requests;
using Sfs2X.Util;

namespace Sfs2X
{
	/// <summary>
	/// A background thread connects and queues the outcome; ProcessEvents fires it, then reads what
	/// the socket holds right now, one JSON object per line, {"e": SFSEvent name, ...}, updates
	/// users and rooms and fires the listeners.
	/// The environment variables SFS_HOST and SFS_PORT, when set, replace ConfigData's host and port.
	/// </summary>
	public class SmartFox
	{
		readonly object gate = new object();
		readonly ConcurrentQueue<JObject> queue = new ConcurrentQueue<JObject>();
		readonly Dictionary<string, List<EventListenerDelegate>> listeners = new Dictionary<string, List<EventListenerDelegate>>();
		readonly Dictionary<int, SFSUser> users = new Dictionary<int, SFSUser>();
		readonly SFSRoomManager roomManager = new SFSRoomManager();
		readonly Queue<int> lags = new Queue<int>();
		readonly List<byte> received = new List<byte>();
		volatile TcpClient client;
		StreamWriter writer;
		int attempt;
		volatile bool connecting;
		Timer lagTimer;
		int lagQueueSize;
		long pingSent;

		public bool Debug { get; set; }
		public bool IsConnected { get { return client != null; } }
		public bool IsConnecting { get { return connecting; } }
		public User MySelf { get; private set; }
		public IRoomManager RoomManager { get { return roomManager; } }
		public List<Room> JoinedRooms { get { return roomManager.GetJoinedRooms(); } }

		public void AddEventListener(string eventType, EventListenerDelegate listener)
		{
			if (!listeners.ContainsKey(eventType))
			{
				listeners[eventType] = new List<EventListenerDelegate>();
			}
			listeners[eventType].Add(listener);
		}

		public void RemoveAllEventListeners()
		{
			listeners.Clear();
		}

		public void Connect(ConfigData config)
		{
			string host = Environment.GetEnvironmentVariable("SFS_HOST");
			string port = Environment.GetEnvironmentVariable("SFS_PORT");
			host = string.IsNullOrEmpty(host) ? config.Host : host;
			int portNumber = string.IsNullOrEmpty(port) ? config.Port : int.Parse(port);
			lock (gate)
			{
				if (client != null || connecting)
				{
					return;
				}
				connecting = true;
				int current = ++attempt;
				new Thread(() => Run(current, host, portNumber)) { IsBackground = true }.Start();
			}
		}

		public void Disconnect()
		{
			lock (gate)
			{
				attempt++;
				connecting = false;
			}
			Close(client, "manual");
		}

		public void Send(IRequest request)
		{
			JObject message = request.Message;
			List<Room> joined = roomManager.joined;
			if ((string)message["cmd"] == "$objmsg" && message["room"] == null && joined.Count > 0)
			{
				message["room"] = joined[joined.Count - 1].Id;
			}
			Write(message);
		}

		/// <summary>
		/// Sends a ping every interval seconds; PING_PONG gives the mean round trip in milliseconds
		/// of the last queueSize pongs.
		/// </summary>
		public void EnableLagMonitor(bool enabled, int interval, int queueSize)
		{
			lock (gate)
			{
				if (lagTimer != null)
				{
					lagTimer.Dispose();
					lagTimer = null;
				}
				lagQueueSize = queueSize;
				if (enabled && client != null)
				{
					lagTimer = new Timer(delegate
					{
						pingSent = Stopwatch.GetTimestamp();
						Write(new JObject { ["cmd"] = "$ping" });
					}, null, interval * 1000, interval * 1000);
				}
			}
		}

		public void ProcessEvents()
		{
			TcpClient tcp = client;
			HandleQueued();
			if (tcp != null)
			{
				Read(tcp);
				HandleQueued();
			}
		}

		void HandleQueued()
		{
			JObject message;
			while (queue.TryDequeue(out message))
			{
				Handle(message);
			}
		}

		/// <summary>
		/// Reads what the socket holds now, without waiting, and handles each complete line in order;
		/// a line cut short waits for its end. The server closing the connection is CONNECTION_LOST.
		/// </summary>
		void Read(TcpClient tcp)
		{
			bool closed = false;
			try
			{
				while (tcp.Client.Poll(0, SelectMode.SelectRead))
				{
					byte[] buffer = new byte[Math.Max(tcp.Client.Available, 1)];
					int count = tcp.Client.Receive(buffer);
					closed = count == 0;
					if (closed)
					{
						break;
					}
					received.AddRange(new ArraySegment<byte>(buffer, 0, count));
				}
			}
			catch (Exception)
			{
				closed = true;
			}
			int end;
			while (tcp == client && (end = received.IndexOf((byte)'\n')) >= 0)
			{
				JObject message = (JObject)Values.Parse(Encoding.UTF8.GetString(received.GetRange(0, end).ToArray()));
				received.RemoveRange(0, end + 1);
				if ((string)message["e"] == SFSEvent.PING_PONG)
				{
					message["lag"] = (int)((Stopwatch.GetTimestamp() - pingSent) * 1000 / Stopwatch.Frequency);
				}
				Handle(message);
			}
			if (closed)
			{
				Close(tcp, "unknown");
			}
		}

		void Run(int current, string host, int port)
		{
			// No delay: a request goes out when sent, not when the last one is acknowledged.
			TcpClient tcp = new TcpClient { NoDelay = true };
			try
			{
				tcp.Connect(host, port);
			}
			catch (Exception e)
			{
				tcp.Dispose();
				lock (gate)
				{
					if (current != attempt)
					{
						return;
					}
					// Queued before connecting ends, so the frame after IsConnecting turns false fires it.
					queue.Enqueue(new JObject { ["e"] = SFSEvent.CONNECTION, ["success"] = false, ["errorMessage"] = e.Message });
					connecting = false;
				}
				return;
			}
			lock (gate)
			{
				if (current != attempt)
				{
					tcp.Dispose();
					return;
				}
				queue.Enqueue(new JObject { ["e"] = SFSEvent.CONNECTION, ["success"] = true });
				writer = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
				client = tcp;
				connecting = false;
			}
		}

		void Close(TcpClient tcp, string reason)
		{
			lock (gate)
			{
				if (tcp == null || tcp != client)
				{
					return;
				}
				client = null;
				writer = null;
				received.Clear();
				if (lagTimer != null)
				{
					lagTimer.Dispose();
					lagTimer = null;
				}
			}
			tcp.Dispose();
			queue.Enqueue(new JObject { ["e"] = SFSEvent.CONNECTION_LOST, ["reason"] = reason });
		}

		void Write(JObject message)
		{
			lock (gate)
			{
				if (writer == null)
				{
					return;
				}
				try
				{
					writer.WriteLine(message.ToString(Formatting.None));
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Turns one wire message into state changes and the event SmartFox fires for it.
		/// </summary>
		void Handle(JObject message)
		{
			string type = (string)message["e"];
			Dictionary<string, object> p = new Dictionary<string, object>();
			SFSRoom room = FindRoom(message["room"]);
			switch (type)
			{
				case SFSEvent.CONNECTION:
					p["success"] = (bool)message["success"];
					if (message["errorMessage"] != null)
					{
						p["errorMessage"] = (string)message["errorMessage"];
					}
					break;
				case SFSEvent.CONNECTION_LOST:
				case SFSEvent.LOGOUT:
					MySelf = null;
					users.Clear();
					roomManager.joined.Clear();
					if (type == SFSEvent.CONNECTION_LOST)
					{
						p["reason"] = (string)message["reason"];
					}
					break;
				case SFSEvent.LOGIN:
					SFSUser me = ReadUser(message["user"]);
					me.IsItMe = true;
					MySelf = me;
					p["user"] = me;
					p["data"] = Values.FromToken(message["params"]);
					break;
				case SFSEvent.LOGIN_ERROR:
					p["errorMessage"] = (string)message["errorMessage"];
					break;
				case SFSEvent.ROOM_JOIN:
					JObject wire = (JObject)message["room"];
					room = new SFSRoom((int)wire["id"], (string)wire["name"]);
					room.SetVariables((JObject)wire["vars"]);
					room.users.AddRange(wire["users"].Select(ReadUser));
					roomManager.joined.RemoveAll(r => r.Id == room.Id);
					roomManager.joined.Add(room);
					p["room"] = room;
					break;
				case SFSEvent.USER_ENTER_ROOM:
				case SFSEvent.USER_EXIT_ROOM:
					SFSUser user = ReadUser(message["user"]);
					p["user"] = user;
					p["room"] = room;
					if (room != null)
					{
						room.users.Remove(user);
						if (type == SFSEvent.USER_ENTER_ROOM)
						{
							room.users.Add(user);
						}
						else if (user.IsItMe)
						{
							roomManager.joined.Remove(room);
						}
					}
					break;
				case SFSEvent.ROOM_VARIABLES_UPDATE:
					p["room"] = room;
					p["changedVars"] = room == null ? new List<string>() : room.SetVariables((JObject)message["vars"]);
					break;
				case "userVariablesUpdate":
					ReadUser(message["user"]);
					return;
				case SFSEvent.EXTENSION_RESPONSE:
					p["cmd"] = (string)message["cmd"];
					p["params"] = Values.FromToken(message["params"]);
					p["room"] = room;
					break;
				case SFSEvent.OBJECT_MESSAGE:
					p["sender"] = ReadUser(message["sender"]);
					p["message"] = Values.FromToken(message["params"]);
					p["room"] = room;
					break;
				case SFSEvent.PING_PONG:
					lags.Enqueue((int)message["lag"]);
					while (lags.Count > Math.Max(1, lagQueueSize))
					{
						lags.Dequeue();
					}
					p["lagValue"] = (int)lags.Average();
					break;
				default:
					return;
			}
			Fire(type, p);
		}

		void Fire(string type, Dictionary<string, object> p)
		{
			List<EventListenerDelegate> list;
			if (!listeners.TryGetValue(type, out list))
			{
				return;
			}
			BaseEvent evt = new BaseEvent(type, p);
			foreach (EventListenerDelegate listener in list.ToArray())
			{
				listener(evt);
			}
		}

		SFSRoom FindRoom(JToken id)
		{
			if (id == null || id.Type != JTokenType.Integer)
			{
				return null;
			}
			return (SFSRoom)roomManager.joined.Find(r => r.Id == (int)id);
		}

		/// <summary>
		/// A wire user {"id", "name", "vars"} is the same object wherever this client meets it.
		/// </summary>
		SFSUser ReadUser(JToken wire)
		{
			int id = (int)wire["id"];
			SFSUser user;
			if (!users.TryGetValue(id, out user))
			{
				user = users[id] = new SFSUser(id);
			}
			user.Name = (string)wire["name"];
			foreach (JProperty property in ((JObject)wire["vars"]).Properties())
			{
				user.variables[property.Name] = new SFSUserVariable(property.Name, Values.FromToken(property.Value));
			}
			return user;
		}
	}
}
