/*
 * Handles a gift-created notification by reading the user's gift list, which arrives as JSON text
 * in the payload, turning it into UserGift objects and handing the whole list to the session.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using System;
using System.Collections.Generic;

namespace CoreNS
{
    public class OnGiftCreatedCommand : RawCommand
    {
        [Inject]
        public ISerializer serializer { get; set; }

        [Inject]
        public ISession session { get; set; }

        [Inject]
        public IUserGiftRequestManager userGiftRequestManager{ get; set; }

        public OnGiftCreatedCommand ()
        {
        }

        public override void Run ()
        {
            // Any exception while reading, decoding or saving is caught here and stops the update
            // without leaving Run.
            try {

                IExtensionResponse response = (IExtensionResponse)evt.data;
                ISFSObject data = response.data;
                string giftId = data.GetUtfString ("giftId");
                string giftName = data.GetUtfString ("giftName");
                // GetText rather than GetUtfString is used because the list is sent as a text
                // field holding JSON.
                string userGiftsJson = data.GetText ("userGifts");
                List<UserGift> userGifts = serializer.Deserialize<List<UserGift>> (userGiftsJson);                
                // The full list from the server is passed to the session, not only the new gift.
                session.SaveGifts (userGifts);
            } catch (Exception exception) {
            }
        }
    }
}
