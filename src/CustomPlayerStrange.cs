/*
 * Scene root behaviour whose Awake builds and starts CustomPlayerContext; its public fields supply
 * the bot option views and panel base object that the start command uses.
 */
using UnityEngine;

namespace CoreNS
{
	/// <summary>
	/// A generic context for regular MVCS.
	/// </summary>
	public class CustomPlayerStrange : ContextViewBase
	{
        public FormOptionView BotFormPlayer2;
        public FormOptionView BotFormPlayer3;
        public FormOptionView BotFormPlayer4;
        public GameObject panelLoaderGameObjectBase;

        void Awake ()
		{
			context = new CustomPlayerContext (this, true);
			context.Start ();
		}
	}
}
