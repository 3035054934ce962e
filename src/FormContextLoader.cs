/*
 * Registers the form view-to-mediator bindings with a StrangeIoC context; the services and
 * commands steps load nothing.
 */
using strange.extensions.context.impl;

namespace CoreNS
{
	public class FormContextLoader : IContextLoader
	{
		public FormContextLoader()
		{
		}
		
		public void LoadServices(MVCSContext context)
		{
		}

		public void LoadMediators(MVCSContext context)
		{
			// An existing FormView binding means the set is already registered, so repeat calls
			// skip rebinding.
			if (context.mediationBinder.GetBinding<FormView>() != null)
			{
				return;
			}

			context.mediationBinder.Bind<FormView>().To<FormMediator>();
			context.mediationBinder.Bind<FormWidgetView>().To<FormWidgetMediator>();
			context.mediationBinder.Bind<FormOptionView>().To<FormOptionMediator>();
		}
		
		public void LoadCommands(MVCSContext context)
		{			
		}		
	}
}
