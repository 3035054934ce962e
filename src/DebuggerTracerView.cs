/*
 * An on-screen debug log panel that Log writes into once Init registers it. Opening and closing
 * slide the panel between two fixed Y positions. Activate and Deactivate toggle the parent object,
 * which Init switches off, so the panel stays hidden until it is activated.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using CoreNS;

namespace CoreNS
{
	public class DebuggerTracerView : View
	{
		public UITextList textList;
		bool isOpened = false;
		
		public UIButton clear;
		
		public DebuggerTracerView () {
		}
		
		[Inject]
		public ISystemStatus systemStatus { get; set; }

		public void Init() {
			Log.RegisterDebugerview(this);
			close ();
			MySprite.Deactivate (clear);
			MySprite.Deactivate (transform.parent.gameObject);
		}
		
		public void Clear(){
			textList.Clear();
		}
		
		public void AddText(string text) {
			textList.Add(text);
		}

		public void Toogle() {
			if(isOpened) {
				close();
			} else {
				open();
			}
		}
		
		public void EnableDebugCamera(){
			// Flips the debug flag on the UICamera of the object named "Non Blur Camera", looking
			// that object up twice.
			GameObject.Find("Non Blur Camera").GetComponent<UICamera>().debug = !GameObject.Find("Non Blur Camera").GetComponent<UICamera>().debug;
		}
		
		/// <summary>
		/// Casts the injected status to the concrete SystemStatus class, so any other ISystemStatus
		/// implementation throws an InvalidCastException.
		/// </summary>
		public void ForceDisconnection(){
			((SystemStatus) systemStatus).ForceDisconnectoBackground();
		}

		private void open() {
			MySprite.setY(this.gameObject, -33, -1f);
			isOpened = true;
			MySprite.Activate (clear);
		}
		
		private void close() {
			// Closing does not deactivate the clear button once open has shown it.
			MySprite.setY(this.gameObject, -744, -1f);
			isOpened = false;
		}
		
		public void Activate () {
			MySprite.Activate (transform.parent.gameObject);
		}
		
		public void Deactivate () {
			MySprite.Deactivate (transform.parent.gameObject);
		}
	}
}
