// Test helper: the online opponent's own client, logged in and sent to the lobby, so that he sits in the match room.
using System;
using System.Threading;
using Sfs2X;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using Sfs2X.Util;

namespace Game.Tests
{
	sealed class Opponent : IDisposable
	{
		readonly SmartFox client = new SmartFox();

		public Opponent(int port, string name)
		{
			client.Connect(new ConfigData { Host = "127.0.0.1", Port = port, Zone = "css" });
			SpinWait.SpinUntil(() => client.IsConnected, 5000);
			client.Send(new LoginRequest(name, "", "css", SFSObject.NewInstance()));
			client.Send(new ExtensionRequest("L", SFSObject.NewInstance()));
		}

		/// <summary>
		/// An extension request of his, as his game would send it.
		/// </summary>
		public void Send(string command, ISFSObject parameters = null)
		{
			client.Send(new ExtensionRequest(command, parameters ?? SFSObject.NewInstance()));
		}

		public void Dispose()
		{
			client.Disconnect();
		}
	}
}
