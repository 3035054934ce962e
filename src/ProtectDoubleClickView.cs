/*
 * Blocks repeated clicks. Init wraps the existing click handler, so each click first runs that
 * handler and then disables the object's 2D collider, re-enabling it through a MyTimer timeout of
 * 500. A BoxCollider2D takes priority; a CircleCollider2D is used only when there is no box
 * collider.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class ProtectDoubleClickView : View {
			private UIEventListener.VoidDelegate previousCallback;

			public void Init(){
					// Only the handler that is present when Init runs gets chained, so Init must
					// come after other code sets onClick; a later assignment replaces this
					// wrapper.
					previousCallback = UIEventListener.Get(this.gameObject).onClick;
					UIEventListener.Get(this.gameObject).onClick = (GameObject go) => {
							if(previousCallback != null){
									previousCallback(go);
							}
							if (null != GetComponent<BoxCollider2D>()) {
									BoxCollider2D collider = GetComponent<BoxCollider2D>();
									if (null != collider) {
											collider.enabled = false;
											MyTimer.setTimeout(() => {
													try {
															// Any exception on re-enable is ignored, for example
															// when the collider has been destroyed before the
															// timeout fires.
															collider.enabled = true;
													} catch (System.Exception) {
													}
											}, 500);
									}
							} else if (null != GetComponent<CircleCollider2D>()){
									CircleCollider2D collider = GetComponent<CircleCollider2D>();
									if (null != collider) {
											collider.enabled = false;
											MyTimer.setTimeout(() => {
													try {
															collider.enabled = true;
													} catch (System.Exception) {
													}
											}, 500);
									}
							}
					}; 
			}

			/// <summary>
			/// After ClearEvents the wrapper still disables the collider, but it no longer calls
			/// the earlier handler.
			/// </summary>
			public void ClearEvents(){
					previousCallback = null;
			}

	}
}
