/*
 * Initializes the debug tracer view. On each session login it shows the view for three listed test
 * usernames or for one specific server name, and hides it otherwise.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class DebuggerTracerMediator : EventMediator {
		
		[Inject]
		public DebuggerTracerView view { get; set; }
		[Inject]
		public ISession session { get; set; }
		[Inject]
		public ISFSConfig sfsConfig { get; set; }
		
		public override void OnRegister() {
			view.Init ();
			dispatcher.AddListener("ON_SESSION_LOGIN_COMPLETE", OnLogin);
		}
		
		public override void OnRemove() {
			dispatcher.RemoveListener("ON_SESSION_LOGIN_COMPLETE", OnLogin);
		}
		
		void OnLogin()
		{
			// The username is lowercased first, so the comparison ignores case.
			string userName = session.Player.Username.ToLower();
			if(userName=="tester1"
			   || userName=="tester2"
				|| userName=="tester3")
			{
				view.Activate();
			}
			else
			{
				view.Deactivate();
			}
			// This check runs after the username branch, so a matching server shows the view even
			// for other users.
			if(sfsConfig.ServerName()=="www.game-server.example")
			{
				view.Activate();
			}
		}
	}
}
