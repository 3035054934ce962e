// Test helper: starts the program as the host does, with the game server stand-in in-process on a free port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CoreNS;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>
	/// One run of the program: a fresh PlayerPrefs folder, the scene table of the host, the
	/// Preload scene loaded, and the server stand-in answering from a replies file (or no server at
	/// all). Frames are stepped on simulated time.
	/// </summary>
	sealed class GameRun : IDisposable
	{
		public readonly SmartFoxServer.Server Server;
		public readonly List<string> Exceptions = new List<string>();

		public GameRun(string replies = "replies.json", bool serverUp = true)
		{
			Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
			int port = FreePort();
			if (serverUp)
			{
				Server = new SmartFoxServer.Server(0, Path.Combine(AppContext.BaseDirectory, replies));
				Server.Start();
				port = Server.Port;
			}
			Environment.SetEnvironmentVariable("SFS_HOST", "127.0.0.1");
			Environment.SetEnvironmentVariable("SFS_PORT", port.ToString());
			Application.logMessageReceived += KeepException;
			Host.Scenes.Register();
			Engine.LoadScene(SceneController.PRELOAD_SCENE_NAME);
		}

		static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		void KeepException(string message, string stackTrace, LogType type)
		{
			if (type == LogType.Exception)
				Exceptions.Add(message + "\n" + stackTrace);
		}

		/// <summary>
		/// The component T of the object at that path (names from a root down), whose public
		/// methods a click calls: the active one, else a hidden one, as the host's console finds it.
		/// </summary>
		public T View<T>(string path)
		{
			GameObject go = Host.Commands.Find(path) ?? Host.Commands.Find(path, true);
			Assert.True(go != null, "no object " + path + " in scene " + Application.loadedLevelName);
			T view = go.GetComponent<T>();
			Assert.True(view != null, path + " has no " + typeof(T).Name);
			return view;
		}

		/// <summary>
		/// Whether an active object stands at that path.
		/// </summary>
		public static bool Shown(string path)
		{
			return Host.Commands.Find(path) != null;
		}

		/// <summary>
		/// The URLs that Application.OpenURL opened (the engine logs them) while the action ran.
		/// </summary>
		public static List<string> OpenedUrls(Action action)
		{
			List<string> urls = new List<string>();
			Application.LogCallback keep = (message, stackTrace, type) =>
			{
				if (message.StartsWith("OpenURL: "))
					urls.Add(message.Substring("OpenURL: ".Length));
			};
			Application.logMessageReceived += keep;
			try
			{
				action();
			}
			finally
			{
				Application.logMessageReceived -= keep;
			}
			return urls;
		}

		public T Get<T>()
		{
			return ((MVCSContext)strange.extensions.context.impl.Context.firstContext).injectionBinder.GetInstance<T>();
		}

		/// <summary>
		/// The context of the scene rooted by the ContextView T.
		/// </summary>
		public MVCSContext Context<T>() where T : ContextView
		{
			return (MVCSContext)GameObject.Find(typeof(T).Name).GetComponent<T>().context;
		}

		public IEventDispatcher Dispatcher<T>() where T : ContextView
		{
			return Context<T>().injectionBinder.GetInstance<IEventDispatcher>(ContextKeys.CONTEXT_DISPATCHER);
		}

		/// <summary>
		/// Steps frames until done holds. A connection being opened is waited for, as the socket
		/// answers in no time on this machine but on a thread of its own. The server answers after
		/// each frame what that frame sent, so the next frame reads it.
		/// </summary>
		public void StepUntil(Func<bool> done, int maxFrames = 3000)
		{
			for (int i = 0; i < maxFrames && !done(); i++)
				Step(1);
			Assert.True(done(), "not reached in " + maxFrames + " frames; scene " + Application.loadedLevelName);
		}

		public void Step(int frames)
		{
			for (int i = 0; i < frames; i++)
			{
				SmartfoxServerConnector connector = UnityEngine.Object.FindObjectOfType<SmartfoxServerConnector>();
				if (connector != null && connector.sfs != null)
					SpinWait.SpinUntil(() => !connector.sfs.IsConnecting, 5000);
				Engine.Frame();
				Server?.Poll();
			}
		}

		public void StepToScene(string scene)
		{
			StepUntil(() => Application.loadedLevelName == scene);
		}

		public string[] Received()
		{
			return Server.Requests.Select(r => r.Command).ToArray();
		}

		public void Dispose()
		{
			Application.logMessageReceived -= KeepException;
			Engine.Shutdown();
			Server?.Stop();
		}
	}
}
