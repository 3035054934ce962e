/*
 * One row of the chat layer. SetPhrase stores a phrase and shows its translated text on the label.
 * SendChat sends that phrase's name as a match message and then dispatches TOOGLE_CHAT_GAME_LAYER.
 * SetPhrase must run before SendChat, because phrase stays null until it does.
 */
namespace CoreNS
{
	using UnityEngine;

	using strange.extensions.mediation.impl;
	using strange.extensions.context.api;
	using strange.extensions.context.impl;

	public class ChatGameLayerRowView : View {

		public UILabel label;

        [Inject]
        public IChatManager chatManager { get; set; }


		[Inject (ContextKeys.CONTEXT_DISPATCHER)]
		public strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher dispatcher { get; set; }

        private IPhrase phrase;

        public void SetPhrase(IPhrase _phrase)
        {
            this.phrase = _phrase;
            var phraseText = Trans.GetPhrase(this.phrase);
            this.SetText(phraseText);
        }

        private void SetText(string text)
        {
            this.label.text = text;
        }

		public void SendChat ()
		{
			chatManager.SendMatchMessage (this.phrase.Name);
			this.dispatcher.Dispatch ("TOOGLE_CHAT_GAME_LAYER");
		}
	}
}
