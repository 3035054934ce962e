/*
 * Reads the user's ads info from a server response. The SFS data is converted to JSON,
 * deserialized into UserAdsInfo and passed to the ads manager.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

namespace CoreNS
{
    public class OnUserAdsInfoResponseCommand : RawCommand
    {
        [Inject]
        public ISerializer serializer { get; set; }

        [Inject]
        public IAdsManager adsManager { get; set;}
        
        public override void Run()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            var responseData = response.data;
            
            UserAdsInfo userAdsInfo  = serializer.Deserialize<UserAdsInfo>(responseData.ToJson());
            // A null result leaves the ads manager untouched.
            if(null == userAdsInfo) return;
            
            adsManager.DefineUserAdsInfo(userAdsInfo);
        }
    }
}
