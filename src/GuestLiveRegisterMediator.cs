/*
 * Connects the guest live-register panel's view to dispatcher events. On registration it
 * initialises the view and subscribes handlers that show or hide the panel and pass register,
 * guest-register, bind-email and name-error results to the view. OnRemove unsubscribes the same
 * seven event and handler pairs, so the two lists must stay in step or a handler keeps firing
 * after the mediator is gone. Each result handler casts evt.data to the response type its event
 * carries before handing it on.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace CoreNS
{
	public class GuestLiveRegisterMediator : EventMediator
	{
		[Inject]
		public GuestLiveRegisterView	view											{ get; set; }
		
		[Inject]
		public ISfsSerializer			sfsSerializer									{ get; set; }

		public override void OnRegister ()
		{
			// The extension event key is built here and again in OnRemove from the same name;
			// removal only detaches the handler if both calls produce the same key.
			EventGenerator eventGenerator = new EventGenerator();

			// Init runs before any listener is added, and Init itself ends by calling the view's
			// Show.
			view.Init();
			
			dispatcher.AddListener(CoreEvents.START_LIVE_REGISTER, Show);
			dispatcher.AddListener(CoreEvents.REGISTER_GUEST_RESULT, OnGuestRegister);
			// Both a completed login and leaving the scene close the panel through the same Hide
			// handler.
			dispatcher.AddListener(CoreEvents.ON_LOGIN, Hide);
			dispatcher.AddListener(CoreEvents.PRE_EXIT_SCENE, Hide);

			dispatcher.AddListener(eventGenerator.GenerateExtensionEvent("Dfunerr"), ShowErrorName);
			dispatcher.AddListener(CoreEvents.REGISTER_RESULT, OnRegisterResult);
			dispatcher.AddListener(CoreEvents.BIND_EMAIL_ACCOUNT_TO_GUEST_RESULT, OnBindEmailAccountToGuestResult);
		}
		
		public override void OnRemove()
		{
			EventGenerator eventGenerator = new EventGenerator();

			dispatcher.RemoveListener(CoreEvents.START_LIVE_REGISTER, Show);
			dispatcher.RemoveListener(CoreEvents.REGISTER_GUEST_RESULT, OnGuestRegister);
			dispatcher.RemoveListener(CoreEvents.ON_LOGIN, Hide);
			dispatcher.RemoveListener(CoreEvents.PRE_EXIT_SCENE, Hide);

			dispatcher.RemoveListener(eventGenerator.GenerateExtensionEvent("Dfunerr"), ShowErrorName);
			dispatcher.RemoveListener(CoreEvents.REGISTER_RESULT, OnRegisterResult);
			dispatcher.RemoveListener(CoreEvents.BIND_EMAIL_ACCOUNT_TO_GUEST_RESULT, OnBindEmailAccountToGuestResult);
		}
		
		private void Show(IEvent evt)
		{
			view.Show();
		}

		private void ShowErrorName(IEvent evt)
		{
			view.ShowNameError();
		}

		private void OnBindEmailAccountToGuestResult(IEvent evt)
		{
			BindEmailAccountToGuestResponse response = (BindEmailAccountToGuestResponse)evt.data;
			view.ProcessBindEmailAccountResult(response);
		}

		private void OnRegisterResult(IEvent evt)
		{
			RegisterResponse response = (RegisterResponse)evt.data;
			view.ProcessRegisterResult(response);
		}

		private void Hide(IEvent evt)
		{
			view.Hide();
		}

		private void OnGuestRegister(IEvent evt)
		{
			RegisterGuestResponse response = evt.data as RegisterGuestResponse; 
			// A successful guest registration does nothing here; only a response with errors
			// reaches the view's error labels.
			if(response.HasErrors()) {
				view.ProcessRegisterResult(response);
			}
		}
	}
}
