/*
 * Mediator for FormWidgetView that detaches the widget's listeners from its option views when the
 * mediator is removed.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace CoreNS {
public class FormWidgetMediator:EventMediator  {
	
	public FormWidgetMediator() {
	}
	
	[Inject]
	public FormWidgetView view {get;set;}
	
	public override void OnRegister(){
	}
	
	public override void OnRemove(){
		view.RemoveListeners ();
	}
}
}
