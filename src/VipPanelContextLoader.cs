/*
 * Context loader that binds the VIP shop panel and its extra-info popup to their mediators in the
 * given MVCS context; its service and command hooks add nothing.
 */
using UnityEngine;
using strange.extensions.context.impl;

namespace CoreNS
{
	public class VipPanelContextLoader : IContextLoader {

			public VipPanelContextLoader(){
					
			}

			public void LoadServices(MVCSContext context){
			}

			public void LoadMediators (MVCSContext context){
					context.mediationBinder.Bind<VipPanelView>().To<VipPanelMediator>();
					context.mediationBinder.Bind<ExtraInfoVIPView>().To<ExtraInfoVIPMediator>();
			}

			public void LoadCommands (MVCSContext context){
			}

	}
}
