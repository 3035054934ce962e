/*
 * Gives an MVCS context its bindings in three phases. Services binds two button types to
 * themselves, mediators attaches NullMediator to two view types, and commands binds nothing.
 */
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;

namespace CoreNS {
	public class KernelContextLoader : IContextLoader {
		public void LoadServices(MVCSContext context){
			// Binding a type to itself lets the injector construct and inject it when the type is
			// requested.
			context.injectionBinder.Bind<CloseSceneButton> ().To<CloseSceneButton> ();
			context.injectionBinder.Bind<NextButton> ().To<NextButton> ();
		}
		
		public void LoadMediators(MVCSContext context){
			// NullMediator lets these views register with mediation without any mediator behavior.
			context.mediationBinder.Bind<SceneMono>().To<NullMediator>();
			context.mediationBinder.Bind<CloseSceneButton>().To<NullMediator> ();
		}
		
		public void LoadCommands(MVCSContext context){
		}
	}
}
