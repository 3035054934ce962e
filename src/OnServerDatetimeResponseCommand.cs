/*
 * Feeds a server time reply to the datetime provider: the reply's Datetime value is decoded into a
 * DateTime by the general serializer and added through the provider's aggregator interface.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using Sfs2X.Core;
using System;

namespace CoreNS
{
    public class OnServerDatetimeResponseCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer{ get; set; }

        [Inject]
        public IServerDatetimeProvider serverDatetimeProvider { get; set; }

        [Inject]
        public ISerializer serializer{ get; set; }

        public OnServerDatetimeResponseCommand()
        {
        }

        public override void Run()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
			ISFSObject data = response.data;

            DatetimeResponse datetimeResponse = sfsSerializer.Deserialize<DatetimeResponse>(new DatetimeResponse(), data);
            // The injected provider must also implement IServerDatetimeAggregator, or this cast
            // throws InvalidCastException.
            IServerDatetimeAggregator serverDatetimeAggregator = (IServerDatetimeAggregator)serverDatetimeProvider;
            // The SmartFox serializer unpacked the reply; the general serializer turns its
            // Datetime field into a DateTime.
            DateTime time = serializer.Deserialize<System.DateTime>(datetimeResponse.Datetime);
            serverDatetimeAggregator.Add(time);
        }
    }
}
