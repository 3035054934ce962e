/*
 * Saves an edited avatar. The IAvatarProxy payload's AvatarDto is serialized into an
 * AvatarSaveRequest, and the session player's avatar is updated locally before the request goes to
 * the server.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace CoreNS
{
    public class OnAvatarSaveRequestCommand : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        [Inject]
        public ISession session { get; set; }

        [Inject]
        public ISerializer serializer { get; set; }

        public override void Run()
        {
            IAvatarProxy savedAvatar = (IAvatarProxy)evt.data;

            string serialziedAvatar = serializer.Serialize(savedAvatar.AvatarDto);
            AvatarSaveRequest request = new AvatarSaveRequest(serialziedAvatar);
    
            // The local copy changes first, without waiting for any server reply.
            session.Player.UpdateAvatar(savedAvatar);
            sfsMediator.RequestAvatarSave(request);
        }
    }
}
