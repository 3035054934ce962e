/*
 * Scene entry point that creates and starts the custom-match Strange context in Awake.
 */
using UnityEngine;
using strange.extensions.context.impl;
using CoreNS;

namespace GameNS
{
	public class ChessCustomMatchStrange : ContextView
	{
		public ChessCustomMatchStrange ():base(){}

		void Awake()  {
			context = new ChessCustomMatchContext(this, true);
			context.Start();
		}
	}
}
