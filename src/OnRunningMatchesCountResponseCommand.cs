/*
 * Deserializes the server's running match count and stores it on the match list provider.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    public class OnRunningMatchesCountResponseCommand : RawCommand {

        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public IMatchListProvider matchListProvider { get; set; }

        public override void Run() {
            IExtensionResponse result = ((IExtensionResponse)evt.data);
            ISFSObject resultObject = result.data;
            RunningMatchesCountResponse response = sfsSerializer.Deserialize<RunningMatchesCountResponse>(new RunningMatchesCountResponse(),resultObject);
            // The cast to the concrete MatchListProvider throws InvalidCastException if a
            // different IMatchListProvider implementation is bound.
            MatchListProvider provider = (MatchListProvider)matchListProvider;
            provider.SetRunningMatchesCount(response.Count);
        }
    }

}
