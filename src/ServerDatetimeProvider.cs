/*
 * Queues callbacks for the server time and asks the server mediator for it on each request; Add
 * passes one time to every queued callback, then empties the queue.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 0618
namespace CoreNS {

    public class ServerDatetimeProvider : IServerDatetimeProvider, IServerDatetimeAggregator
    {
        private List<DatetimeCallback> buffer = new List<DatetimeCallback>();

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public void Request(DatetimeCallback callback) {
            buffer.Add(callback);
            sfsMediator.RequestServerDatetime();
        }

        public void ClearAllRequests() {
            buffer.Clear();
        }

        public void Add(DateTime datetime) {
            buffer.ForEach(callback => callback(datetime));
            // Several pending requests are all answered by the first Add.
            ClearAllRequests();
        }
    }
}
#pragma warning restore 0618
