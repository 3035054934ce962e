/*
 * On each frame with at least one active touch, tells the connection-alive manager that the user
 * is interacting; mouse and keyboard input are not counted.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class InactivityCheckerView : View
	{
		public InactivityCheckerView () {
		}

		[Inject]
		public IConnectionAliveManager connectionAliveManager { get; set; }
		
		void Update () {
			bool isUserInteracting = 0 < Input.touchCount;
			if(isUserInteracting) {
				connectionAliveManager.NotifyUserInteraction();
			}
		}
	}
}
