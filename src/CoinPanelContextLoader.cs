using strange.extensions.context.impl;

namespace CoreNS
{
	/// <summary>
	/// Loader of the coin panel. The coin views it would bind are already bound by
	/// MVCSContextBase and HomeContext, so it adds no services, mediators or commands.
	/// </summary>
	public class CoinPanelContextLoader : IContextLoader {

			public CoinPanelContextLoader(){

			}

			public void LoadServices(MVCSContext context){
			}

			public void LoadMediators (MVCSContext context){
			}

			public void LoadCommands (MVCSContext context){
			}

	}
}
