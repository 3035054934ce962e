/*
 * Creates offline, pre-online or online matches; online matches are built from an Sfs2X Room.
 */
using UnityEngine;
using Sfs2X.Entities;

namespace CoreNS
{
	public interface IMatchFactory  {
		IMatch CreateOffline();
		IMatch CreateOnline (Room room);
		IMatch CreatePreOnline ();
	}
}
