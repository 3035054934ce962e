/*
 * Action whose type is set to "BL" in its constructor, so the resolver can match it.
 */
using System;
using UnityEngine;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Match;

namespace CoreNS {
public class BlindAction:ActionBase {
	
	private const string TYPE = "BL";
	
	public BlindAction() {
		this.Type = TYPE;
	}
}
}
