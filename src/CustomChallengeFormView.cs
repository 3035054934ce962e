/*
 * Wraps a FormView for custom challenge settings and re-dispatches each form change on this view's
 * own dispatcher, with the current config as data. SetCustomChallengeWidgetView must run before
 * Init's deferred callback fires, because that callback calls OnFormReady on the stored widget
 * view.
 */
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.signal.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;

namespace CoreNS
{
	public class CustomChallengeFormView : EventView
	{
		public FormView form;
		
		public float VenueX;
		public float VenueY;
		public float VenueScale;
		
		private CustomChallengeWidgetView customChallengeView;
		
		[Inject]
		public ApplicationConfiguration appConfiguration{ get; set; }

		public void SetCustomChallengeWidgetView(CustomChallengeWidgetView customChallengeView)
		{
			this.customChallengeView = customChallengeView;
		}
		
		public void Init()
		{
			MyTimer.Defer(delegate
			{
				customChallengeView.OnFormReady();
			});
		}
		
		/// <summary>
		/// If the last active form differs from the definition, it is refreshed in the deferred
		/// step before the change listener is attached. A change raised synchronously by that
		/// refresh therefore does not reach OnFormChange.
		/// </summary>
		public void BindForm(IConfigDefinition configurationDefinition, IConfigDefinition lastActiveForm)
		{
			form.Init(configurationDefinition, false);

			MyTimer.Defer(delegate
			{
				if(configurationDefinition != lastActiveForm)
				{
					form.Refresh(lastActiveForm);
				}

				form.dispatcher.AddListener("change", OnFormChange);
			});
		}

		public void OnFormChange(IEvent evt)
		{
			dispatcher.Dispatch("change", form.GetConfig());
		}

		public void RemoveListeners()
		{
			form.dispatcher.RemoveListener("change", OnFormChange);
		}
		
		public IConfigDefinition GetConfig()
		{
			return form.GetConfig();
		}
	}
}
