/*
 * Strange context for the custom-match screen. It binds ChessCustomMatchOffline views to their
 * mediator and leaves loaders, services and commands empty.
 */
using CoreNS;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using UnityEngine;

namespace GameNS
{
	public class ChessCustomMatchContext : MVCSContextBase
	{
		public ChessCustomMatchContext():base(){}
		/// <summary>
		/// Constructor used by ChessCustomMatchStrange, which passes itself as the view with
		/// autoStartup true.
		/// </summary>
		public ChessCustomMatchContext(MonoBehaviour view, bool autoStartup) : base(view, autoStartup) {}
		
		protected override void SetupLoaders()
		{
		}
		
		protected override void MapServices()
		{
		}
		
		protected override void MapMediators()
		{
			mediationBinder.Bind<ChessCustomMatchOffline>().To<ChessCustomMatchOfflineMediator>();
		}

		override protected void MapCommands ()
		{
		}
	}
}
