/*
 * A match status holding the name of the player whose turn it is.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

namespace CoreNS{
	public interface IMatchStatus {
		string turnPlayerName {get;set;}
	}
}
