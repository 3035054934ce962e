/*
 * Mediator for FormSubmitView that calls the view's Init when it is registered and does nothing on
 * removal.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using CoreNS;

namespace CoreNS {
public class FormSubmitMediator : EventMediator {
	
	public FormSubmitMediator() {
	}
	
	[Inject]
	public FormSubmitView view {get;set;}
	
	public override void OnRegister(){
		view.Init ();
	}
	
	public override void OnRemove(){
	}
}
}
