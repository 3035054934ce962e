/*
 * Maps incoming SFS objects to concrete actions. Prototype actions are registered once per Type.
 * Resolve reads the type under the "T" key, creates a fresh instance of the matching prototype's
 * runtime type and fills it from the object, or returns null when no prototype matches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Match;

namespace CoreNS {
public class ActionResolver:IActionResolver {

	private List<IAction> actions;
	[Inject]
	public ISfsSerializer sfsSerializer { get; set; }
	
	public ActionResolver() {
		actions = new List<IAction>();
	}
	
	/// <summary>
	/// Throws when a prototype with the same Type is already registered.
	/// </summary>
	public void RegisterAction(IAction newAction) {
		bool validation = validateAction(newAction);
		if (validation) {
			actions.Add(newAction);
		} else {
			throw new Exception ("[ActionResolver] Error, there are two IActions with same Type");
		}
	} 
	
	public IAction Resolve(ISFSObject sfsObject) {
		IAction result = null;
		string incomingType = ExtractActionType(sfsObject);
		
		foreach (IAction action in actions) {
			if(action.Type == incomingType) {
				result = CreateAction(action, sfsObject);
			}
		}
		
		return result;
	}
	
	public string ExtractActionType(ISFSObject sfsObject) {
		return sfsObject.GetUtfString (ActionBase.ACTION_TYPE_ALIAS);
	}

	/// <summary>
	/// The action type needs a public parameterless constructor; the method returns the new
	/// instance filled by the serializer, never the prototype.
	/// </summary>
	private IAction CreateAction(IAction action, ISFSObject sfsObject) {
	
		IAction newAction = (IAction)Activator.CreateInstance(action.GetType());
		sfsSerializer.Deserialize<IAction> (newAction, sfsObject);
		
		return newAction;
	}
	
	private bool validateAction(IAction newAction) {
		bool result = true;
		foreach (IAction action in actions) {
			if(action.Type == newAction.Type) {
				result = false;
			}
		}
		
		return result;
	}
}
}
