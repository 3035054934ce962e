/*
 * Handles a failed virtual purchase by hiding the loader panel and nothing else.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace CoreNS
{
	public class AvatarometerOnErrorPurchase : RawCommand
	{
		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher { get; set; }

		public override void Run()
		{
			loaderPanelLauncher.Hide();
			
		}
	}
}
