/*
 * Mediator for FormView that does nothing on registration and tells the view to remove its
 * listeners when the mediator is removed.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;

namespace CoreNS
{
	public class FormMediator : EventMediator
	{
		public FormMediator ()
		{
			
		}
		
		[Inject]
		public FormView view { get; set;}
		

		override public void OnRegister ()
		{
		
		}

		override public void OnRemove ()
		{
			view.RemoveListeners();
		}
		
	}
	
}
