/*
 * Strange MVCS context that binds three form view types to their mediators; the loader, service
 * and command hooks are empty, so mediation is the only thing it configures.
 */
using strange.extensions.context.impl;
using strange.framework.impl;
using UnityEngine;

namespace CoreNS{
	public class ComponentsContext: MVCSContextBase{
		public ComponentsContext() : base() {
		}

		public ComponentsContext(MonoBehaviour view, bool autoStartup) : base(view, autoStartup) {
		}

		protected override void SetupLoaders ()
		{
		}
		
		protected override void MapServices()
		{
		}

		protected override void MapMediators()
		{
				mediationBinder.Bind<FormView>().To<FormMediator>();
				mediationBinder.Bind<FormWidgetView>().To<FormWidgetMediator>();
				mediationBinder.Bind<FormOptionView>().To<FormOptionMediator>();
		}

		protected override void MapCommands()
		{
		}
	}
}
