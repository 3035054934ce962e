/*
 * Submit-button view. Submit dispatches "submit" on its own dispatcher, where FormView listens so
 * it can collect and publish the form's values.
 */
using UnityEngine;
using strange.extensions.impl;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;


namespace CoreNS {
public class FormSubmitView:EventView {

	public FormSubmitView() {
	}

	private void Start (){
		InitializeLabel ();
	}

	private void Update () {
	}

	public void Init(){
	}

	public void Submit(){
		dispatcher.Dispatch ("submit");
	}

	private void InitializeLabel(){
	}
}
}
