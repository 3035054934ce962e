/*
 * Asks the phrase manager to serialize the order of the active phrases and sends that string to
 * the server in an UpdateSortPhrasesRequest.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    public class OnUpdateSortPhrasesRequestCommand : RawCommand {

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        [Inject]
        public IPhraseManager phraseManager { get; set; }

        public override void Run() {
            string serializedSort = phraseManager.SerializeSortActivePhrases();
            sfsMediator.RequestUpdateSortPhrases( new UpdateSortPhrasesRequest(serializedSort) );
        }

    }

}
