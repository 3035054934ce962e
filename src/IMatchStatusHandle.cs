/*
 * Takes a status snapshot, and processes a given status.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

namespace CoreNS{
	public interface IMatchStatusHandle  {
		IMatchStatus SnapStatus();
		void ProcessStatus(IMatchStatus matchStatus);
	}
}
