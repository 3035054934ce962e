/*
 * Handles the avatar options menu, with public methods used as button handlers: toggle the closet
 * filter, open the selected-items panel, restore the avatar, or save a PNG snapshot of the
 * player's avatar. Saving happens in two steps. Download sets up the render camera and background
 * and starts the D2 coroutine. After one second, D2 reads the camera's render target into a
 * texture, passes it to ScreenshotManager and then undoes the render setup. Toggling the closet
 * and showing the selected items both hide the menu afterwards.
 */
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using System.Collections;
using UnityEngine;

namespace CoreNS
{
    public class AvatarOptionsView : EventView
    {
        [Inject]
        public IAvatarConfigurator avatarConfigurator { get; set; }

        [Inject]
        public IAvatarConfiguratorViewState avatarConfiguratorViewState{ get; set; }

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher contextDispatcher { get; set; }

        [Inject]
        public ISession session { get; set; }
        [Inject]
        public IAvatarToTexture avatarToTexture { get; set; }

        [Inject]
        public INotificationPanelLauncher notificationPanelLauncher { get; set; }

        [Inject]
        public ISFSConfig sfsConfig{ get; set; }

        public void Hide()
        {
            MySprite.SetActive(gameObject, false);
        }

        public void Show()
        {
            MySprite.SetActive(gameObject, true);
        }

        public void ToogleMyCloset()
        {
            avatarConfiguratorViewState.ToogleMyClosetFilter();

            // The current avatar is dispatched as ON_AVATAR_READY right after the filter flips, so
            // listeners of that event run again with the changed state.
            contextDispatcher.Dispatch(AvatarometerEvents.ON_AVATAR_READY, avatarConfigurator.GetAvatar());
            Hide();
        }

        public void ShowSelectedItems()
        {
            contextDispatcher.Dispatch(AvatarometerEvents.ON_SHOW_SELECTED_ITEMS);
            Hide();
        }

        public void Download()
        {
            notificationPanelLauncher.Toast(Trans.Avatarometer.SavingImage);

            avatarToTexture.ActiveRenderCamera();
            // Renders the session player's avatar at 430 by 600, the same size D2 reads back; the
            // UITexture and UISprite are new instances created for this call.
            avatarToTexture.RenderTexture(
                                 session.Player.Avatar
                                , new UITexture()
                                , 0
                                , 0
                                , 430
                                , 600
                                , new UISprite()
                                , 430
                                , 600
                                );
            avatarToTexture.ActivateBg();
            avatarToTexture.SetBgScale(2);

            StartCoroutine(this.D2());
        }

        public IEnumerator D2()
        {
            yield return new WaitForSeconds(1);

             // ReadPixels copies from RenderTexture.active, so pointing it at the render camera's
             // target makes the 430 by 600 read come from the avatar render, not the screen.
             RenderTexture.active = avatarToTexture.GetRenderToTextureCamera().targetTexture;
            Texture2D tex = new Texture2D(430, 600, TextureFormat.RGB24, false);
            tex.ReadPixels(new Rect(0, 0, 430, 600), 0, 0, false);
            tex.Apply();

            // The name is the username, an underscore, the local time as hours, minutes, seconds
            // and AM/PM designator, an underscore, a seven-digit random number, then .png.
            string fileName = session.Player.Username + "_" + System.DateTime.Now.ToString("HHmmsstt") + "_" + Random.Range(1000000, 9999999) + ".png";
            System.Action<string> _action = null;
            // The handler unsubscribes itself on its first call, so each save gives one ImageSaved
            // toast and leaves no handler on the static event once it fires.
            _action = (string t) => {
                notificationPanelLauncher.Toast(Trans.Avatarometer.ImageSaved);

                ScreenshotManager.OnImageSaved -= _action;
            };
            ScreenshotManager.OnImageSaved += _action;
            ScreenshotManager.SaveImage(tex, fileName, "png");

            // Undoes the Download setup: background scale back to 1, background off, texture
            // destroyed, render camera off.
            avatarToTexture.SetBgScale(1);
            avatarToTexture.DeactivateBg();
            Destroy(tex);
            avatarToTexture.DeactiveRenderCamera();
        }

        public void Share()
        {

        }

        public void Restore()
        {
            if (null != avatarConfigurator)
            {
                avatarConfigurator.RestoreAvatar();
            }
        }
    }
}
