/*
 * Passes hover changes to two optional callbacks set through SetOnMouseOver and SetOnMouseOut;
 * OnHover gets true on enter and false on exit and calls whichever callback is set.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class LinkButtonView : View
	{
		BasicDelegate onMouseOver;
		BasicDelegate onMouseOut;

		public void SetOnMouseOver(BasicDelegate onMouseOver){
			this.onMouseOver = onMouseOver;
		}

		public void SetOnMouseOut(BasicDelegate onMouseOut){
			this.onMouseOut = onMouseOut;
		}

		void OnHover (bool isOver) {
			// Exceptions thrown by either callback are caught and dropped, so a failing handler
			// does not escape the hover message.
			try{
				if(isOver){
					if(onMouseOver != null){
						onMouseOver ();
					}
				}else{
					if(onMouseOut != null){
						onMouseOut ();
					}
				}
			}catch{
			}
		}
	}
}
