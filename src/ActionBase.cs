/*
 * Base for game actions exchanged with the server. Each property is tagged through SfsConvert with
 * a short key for the SFS serializer. ActionResolver reads the type under "T", and ActionProvider
 * sets Id to the action's position in its buffer.
 */
using System;
using UnityEngine;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Match;
using Sfs2X.Requests;

namespace CoreNS {
public abstract class ActionBase : IAction {

	public const string ACTION_TYPE_ALIAS = "T";
	public const string ACTION_ID_ALIAS = "I";
	public const string ACTION_SERVER_ACTION_PUBLIC = "P";
	public const string ACTION_OWNER_USERNAME_ALIAS = "PU";
	public const string ACTION_SIMULATE_ALIAS = "AS";
	public const string ACTION_ALIAS = "AC";
	public const string MATCH_STATUS_ALIAS = "MS";

	protected ActionBase(){

	}

	/// <summary>
	/// Subclasses set Type in their constructor, and ActionResolver matches incoming actions to
	/// registered ones by this value.
	/// </summary>
	[SfsConvert (ACTION_TYPE_ALIAS)]
	public string Type { get; set; }

	[SfsConvert (ACTION_ID_ALIAS)]
	public int Id { get; set; }

	[SfsConvert (ACTION_OWNER_USERNAME_ALIAS)]
	public string ownerName { get; set; }

	[SfsConvert (ACTION_SIMULATE_ALIAS)]
	public bool IsSimulateAction { get; set; }
}
}
