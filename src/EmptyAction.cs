/*
 * Placeholder action that ActionProvider puts into buffer slots when it restores the buffer from a
 * later action.
 */
using System;
using UnityEngine;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Match;

namespace CoreNS {
public class EmptyAction:ActionBase {
	
	private const string EMPTY_ACTION = "EMPTY_ACTION";
	
	public EmptyAction() {
		this.Type = EMPTY_ACTION;
	}
}
}
