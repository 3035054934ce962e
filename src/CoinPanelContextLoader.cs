using strange.extensions.context.impl;

namespace CoreNS
{
	/// <summary>
	/// Binds the chip shop panel's view to its mediator. It adds no services or commands.
	/// </summary>
	public class CoinPanelContextLoader : IContextLoader {

			public CoinPanelContextLoader(){

			}

			public void LoadServices(MVCSContext context){
			}

			public void LoadMediators (MVCSContext context){
					context.mediationBinder.Bind<ChipPanelView>().To<ChipPanelMediator>();
			}

			public void LoadCommands (MVCSContext context){
			}

	}
}
