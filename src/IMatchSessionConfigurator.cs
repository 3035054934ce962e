/*
 * Sets up an offline, online or pre-online match, the online one from an Sfs2X Room. It exposes
 * GetMatch and applies match or offline player configuration.
 */
using UnityEngine;
using Sfs2X.Entities;

namespace CoreNS
{
	public interface IMatchSessionConfigurator {
		void SetUpOfflineMatch ();
		void SetUpOnlineMatch(Room room);
		void SetUpPreOnlineMatch ();
		IMatch GetMatch();
		void SetMatchConfig (IConfigDefinition config);
		void SetOfflinePlayerConfig (IConfigDefinition config);
		void SetNoConfigurableOfflinePlayerConfig ();
	}
}
