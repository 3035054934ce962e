using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// Lists the chip shop's packs when the panel registers.
	/// </summary>
	public class ChipPanelMediator : EventMediator
	{
			[Inject]
			public ChipPanelView view { get; set; }

			public override void OnRegister()
			{
					view.Init();
			}

			public override void OnRemove()
			{
			}

	}
}
