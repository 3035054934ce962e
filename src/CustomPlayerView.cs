/*
 * Scene view whose Init, called by its mediator on registration, makes the panel loader's back
 * action press the home button.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class CustomPlayerView : View
	{
		// Attributes
		public HomeButtonView homeButton;

		// Injected access
		[Inject]
		public IPanelLoader panelLoader { get; set; }

		public void Init()
		{
			VoidCallback backAction = () => 
			{
				homeButton.OnPressHome ();
			};

			panelLoader.SetCallback (backAction);
		}
	}
}
