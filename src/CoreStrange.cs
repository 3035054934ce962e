using UnityEngine;
using CoreNS;
using strange.extensions.context.impl;

namespace CoreNS {
/// <summary>
/// Root context view. Awake builds and starts the CoreContext, which is what triggers every binding
/// and startup command.
/// </summary>
public class CoreStrange : ContextView {

	/***  REMOTE FRAMEWORK CONNECTION  ***/
	public bool RemoteSocketConnection = false;
	public bool webPlayer = false;


	// HTTP GATEAWAY
	public HttpGateawayView HttpGateaway;
	public static long frames;
	
	/**
	 * Make the root object a ContextView and set its context property in the Inspector.
	 * Or mediator will be set up but will have no context to work with
	 */
	void Awake() {
		// Keeps the cursor visible and unlocked so the UI can be clicked.
		Cursor.visible = true;
		Cursor.lockState = CursorLockMode.None;

		//View needs to know about Context on Awake so Mediators can pick up on EventDispatcher
		I2.Loc.LocalizationManager.GlobalSources = new string[] {
			"I2Languages",
			"I2Game",
			"I2Slots"
		};

        // Vertical offset of 0 on this object; the last argument's meaning belongs to MySprite.
        MySprite.setY(this.gameObject,0,-1);
        Application.targetFrameRate = 60;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// The context view lives across scene loads; without this the context and its bindings
		// would go away on the first scene change.
		DontDestroyOnLoad (this.gameObject);
		// The second argument, autoStartup = true, makes the context run its startup sequence
		// itself.
		context = new CoreContext (this, true);
		context.Start();
	}
	
}
}
