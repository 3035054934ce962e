/*
 * Mediator for FormOptionView that calls the view's Init once it is registered; removal does
 * nothing.
 */
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.injector.api;

namespace CoreNS
{
	public class FormOptionMediator : EventMediator
	{
		public FormOptionMediator ()
		{
		}
		
		[Inject]
		public FormOptionView view { get; set;}
		
		
		override public void OnRegister ()
		{
			view.Init();		
		}
		
		override public void OnRemove ()
		{
		
		}
	}
}
