/*
 * Takes a match info reply whose ObjectInfo holds one serialized match per entry, decodes each
 * into a MatchDto and passes the whole list to the match info manager in one call.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using Sfs2X.Core;
using System.Collections.Generic;

namespace CoreNS
{
    public class OnMatchesInfoResponseCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public ISerializer serializer { get; set; }

        [Inject]
        public IMatchInfoManager matchInfoManger{ get; set; }

        public OnMatchesInfoResponseCommand ()
        {
        }

        public override void Run ()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            ISFSObject data = response.data;
            ObjectInfoResponse matchInfoResponse = sfsSerializer.Deserialize<ObjectInfoResponse>(new ObjectInfoResponse(), data);
            List<MatchDto> matches = new List<MatchDto> ();
            // Two serializers are involved: the SmartFox one unpacked the reply object, the
            // general one decodes each match string.
            foreach (string match in matchInfoResponse.ObjectInfo) { 
                matches.Add (serializer.Deserialize<MatchDto> (match));
            }
            // An empty reply still reaches the manager, as an empty list.
            matchInfoManger.AddMatchesDtos (matches);
        }
    }
}
