/*
 * Debug panel that toggles whether extension messages are sent to and received from the server
 * mediator, and shows each state as an ON or OFF label. Init forces both directions on. Each
 * Switch method flips its local flag, makes the matching enable or disable call on the mediator,
 * then redraws the labels.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class DebugResyncView : View
	{  
        /// <summary>
        /// Both flags start true to match Init, which enables both directions on the mediator; they
        /// only mirror what was last sent and are never read back from it.
        /// </summary>
        private bool sendMessages = true;
        private bool receiveMessages = true;
		

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

		void Start () {
		}
		
		void Update () {	
		}
        
        public void Init() {
            sfsMediator.DebugEnableSendExtensionMessages();
            sfsMediator.DebugEnableReceiveExtensionMessages();
            refresLabels();
        }	
        
        public void SwitchSendMessages() {
            sendMessages = !sendMessages;
            if(sendMessages)
            {
                sfsMediator.DebugEnableSendExtensionMessages();
            }
            else
            {
                sfsMediator.DebugDisableSendExtensionMessages();
            }
            refresLabels();
        }
        
        public void SwitchReceiveMessages() {
            receiveMessages = !receiveMessages;
            if(receiveMessages)
            {
                sfsMediator.DebugEnableReceiveExtensionMessages();
            }
            else
            {
                sfsMediator.DebugDisableReceiveExtensionMessages();
            }
            refresLabels();
        }  

		/// <summary>
		/// Each label is looked up by child path under this transform on every call, so renaming
		/// the Send-Messages or Receive-Messages children stops the refresh from finding them.
		/// </summary>
		private void refresLabels() {
			if(sendMessages)
			{
				transform.Find("Send-Messages/Send-Label").GetComponent<UILabel>().text = "ON";	
			}
			else
			{
				transform.Find("Send-Messages/Send-Label").GetComponent<UILabel>().text = "OFF";	
			}
            
			if(receiveMessages)
			{
				transform.Find("Receive-Messages/Receive-Label").GetComponent<UILabel>().text = "ON";	
			}
			else
			{
				transform.Find("Receive-Messages/Receive-Label").GetComponent<UILabel>().text = "OFF";	
			}
		}
	}
}
