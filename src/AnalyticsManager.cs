/*
 * Forwards game events, purchases and player gender to Unity Analytics. Each call sits in a
 * try/catch that writes a fixed message through Log.Trace and discards the exception, so an
 * analytics failure does not reach the caller.
 */
using System.Collections.Generic;
using System;
using UnityEngine.Analytics;

namespace CoreNS {     
    public class AnalyticsManager : IAnalyticsManager {

        public AnalyticsManager() {
        }

        /// <summary>
        /// Sends the event with an empty parameter dictionary, so callers need not build one.
        /// </summary>
        public void SendEvent(string eventName) {
            SendEvent(eventName, new Dictionary<string, object>());
        }

        public void SendEvent(string eventName, IDictionary<string, object> eventData) {
            try {
                Analytics.CustomEvent(eventName, eventData);
            }
            catch(Exception exc) {
                Log.Trace("[ERROR] SendEvent");
            }
        }

        public void SendTransaction(string productId, decimal price, string currency) {

            try {
                // The two nulls are the receipt data and the signature, so no purchase receipt is
                // attached.
                Analytics.Transaction(productId, price, currency, null, null);
            }
            catch(Exception exc) {
                Log.Trace("[ERROR] SendTransaction");
            }
        }

        public void SetUserGender(ISex sex) {

            try {
                // The two checks are independent. If neither IsMan nor IsWoman is true, no gender
                // is sent. A null sex throws inside the try and is only logged.
                if(sex.IsMan())
                {
                    Analytics.SetUserGender(Gender.Male);
                }

                if(sex.IsWoman())
                {
                    Analytics.SetUserGender(Gender.Female);
                }
            }
            catch(Exception exc) {
                Log.Trace("[ERROR] SetUserGender");
            }
        }
    }
}
