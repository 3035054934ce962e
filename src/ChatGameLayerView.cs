/*
 * Builds the in-match chat layer: a scrollable list of phrase rows plus a text input, shown and
 * hidden as one panel. Init loads the active phrases, clones one row per phrase from a template,
 * and then leaves the layer hidden until the mediator's toggle event flips it. Sending clears the
 * input, arms forceFocusWhenOpen and dispatches the toggle event, so the next Show focuses the
 * input.
 */
using System.Collections.Generic;

using UnityEngine;

using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class ChatGameLayerView : View
	{
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher {get;set;}
		
		[Inject]
		public IPhraseManager phraseManager {get; set;}
		
		[Inject]
		public IChatManager chatManager {get; set;}
		
		[Inject]
		public IChatContainer chatContainer {get; set;}
		
		[Inject]
		public IPlatformInfo platformInfo {get; set;}
		
		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher {get; set;}
        
        //---

        public GameObject rowRef;

        List<IPhrase> listPhrases;
        List<ChatGameLayerRowView> rows;
        public UIScrollView scrollView;
        public UIScrollBar scrollBarView;
        public UIGrid grid;
        public UIInput input;

        /// <summary>
        /// Set after a send and consumed by the next Show, which clears it whether or not focus was
        /// forced.
        /// </summary>
        bool forceFocusWhenOpen = false;
        
        public void Init()
        {
            listPhrases = phraseManager.GetSortActivePhrases();
            listPhrases.RemoveAll(phrase => !phrase.IsActive());

			// Rows are built while the layer is still active; Hide then keeps it closed until the
			// first toggle.
			RenderPhrases();
			Hide();
        }

        public void Toogle()
        {
            if (IsActive())
                Hide();
            else
                Show();
        }
        
        public void SendChatMessage()
        {
            if ( null == input || input.value == null || input.value == string.Empty )
                return;

            MatchChat chat = chatContainer.MatchChat as MatchChat;

            var str = input.value;

            // When not every player is a friend, the text is not sent and a toast is shown
            // instead, but the input is still cleared below.
            if ( ! chat.AreAllPlayerFriends )
            {
                notificationPanelLauncher.Toast( Trans.Chat.match_chat_input_message );
            }
            else
            {
                chatManager.SendMatchMessage( str );
            }

            input.value = string.Empty;
            input.savedAs = string.Empty;
            forceFocusWhenOpen = true;

            // Goes through the mediator's listener, which calls Toogle and so closes the layer if
            // it is open.
            dispatcher.Dispatch( "TOOGLE_CHAT_GAME_LAYER" );
        }
        
        void RenderPhrases()
        {
            rows = new List<ChatGameLayerRowView>();

            for ( var i = 0; i < listPhrases.Count; i++ )
            {
                var row = (GameObject) Instantiate( rowRef );

                row.name = "Row " + i;
                // Clones take the template's parent, so they sit in the same container as rowRef.
                row.transform.parent = rowRef.transform.parent;
                row.setScaleXY( 1f, 1f, -1f );

                var rowView = row.GetComponent<ChatGameLayerRowView>();
                rows.Add( rowView );
                rowView.SetPhrase( listPhrases[i] );
            }

            grid.Reposition();
            scrollView.ResetPosition();
            scrollBarView.value = 0;
            
            // The template is hidden only after every clone has been made from it, so only the
            // phrase rows stay visible.
            rowRef.gameObject.Deactivate();
        }

        void Show()
        {
            gameObject.Activate();

            // Web player builds always focus the input on open; other platforms do so only right
            // after a send.
            if ( forceFocusWhenOpen || platformInfo.IsWebPlayer() )
            {
                UICamera.currentScheme = UICamera.ControlScheme.Controller;
                UICamera.hoveredObject = input.gameObject;
                input.isSelected = true;
            }

            forceFocusWhenOpen = false;
        }
        
        void Hide()
        {
            gameObject.Deactivate();
        }

        bool IsActive()
        {
            return gameObject.GetActive();
        }
        
    }
}
