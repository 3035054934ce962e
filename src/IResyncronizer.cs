/*
 * Drives resynchronization of an online match. It starts and processes a resync and snaps or saves
 * the match status with the last action. It also builds a ResyncStatus from a snapped action,
 * creates an SFS object for a given username, and resets. IsResyncronizing reports whether a
 * resync is in progress.
 */
using Sfs2X.Entities.Data;

namespace CoreNS
{
	public interface IResyncronizer
	{
		void StartResyncronize ();
		void SnapResyncInfo (IAction snapAction);
		void SaveResyncInfo (IMatchStatus matchStatus, IAction lastAction);
		void ProcessResyncronize ();
		ResyncStatus MakeResyncStatus (IAction snapAction);
		Sfs2X.Entities.Data.ISFSObject CreateResyncronizeObject (string resyncronizedUsername);
		void Reset ();
		bool IsResyncronizing ();
	}
}
