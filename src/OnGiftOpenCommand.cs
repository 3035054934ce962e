/*
 * Handles a gift being opened by rebuilding the user's gift list from the JSON text in the
 * payload, storing that list in the session and then recording which gift was opened, matched by
 * id.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using System;
using System.Collections.Generic;

namespace CoreNS
{
    public class OnGiftOpenCommand : RawCommand
    {
        [Inject]
        public ISerializer serializer { get; set; }

        [Inject]
        public ISession session { get; set; }

        public OnGiftOpenCommand ()
        {
        }

        public override void Run ()
        {
            // Any exception while reading, decoding or saving is caught here and ends the update.
            try {
                IExtensionResponse response = (IExtensionResponse)evt.data;
                ISFSObject data = response.data;
                string giftId = data.GetUtfString ("giftId");
                string giftName = data.GetUtfString ("giftName");
                string userGiftsJson = data.GetText ("userGifts");
                List<UserGift> userGifts = serializer.Deserialize<List<UserGift>> (userGiftsJson);                
                // Find returns null when no gift carries the sent id, and that null is what gets
                // passed to AddOpenedGift.
                UserGift reference = userGifts.Find(gift => gift.id == giftId);
                session.SaveGifts(userGifts);
                session.AddOpenedGift(reference);
            } catch (Exception exception) {
            }
        }
    }
}
