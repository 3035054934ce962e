/*
 * One player entry in the new-chat list. BindPlayer stores the player, fills in the name and an
 * online label, binds the avatar and shows the entry. StartChat opens a private chat with that
 * player through the chat manager, unless the session player is a guest of any kind, who gets a
 * toast instead.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
  public class ChatNewZonePlayerView : EventView
  {
    public UILabel username;
    public UILabel onlineLabel;
    public RenderTextureFromAvatarView avatarView;
    public AvatarDisplayView avatarDisplay;

    [Inject]
    public IChatManager chatManager{get;set;}

    [Inject]
    public ISession session{get;set;}

    [Inject]
    public LiveRegisterLauncher liveRegisterLauncher{get;set;}

    [Inject]
    public AvatarConfigurationBase avatarConfiguration{get;set;}

    [Inject]
    public INotificationPanelLauncher notificationPanelLauncher{get;set;}

    private IPlayer player;

    public void BindPlayer(IPlayer player)
    {
      this.player = player;
      username.text = player.Username;
      if(player.IsOnline())
      {
        onlineLabel.text = "online";
      }
      else
      {
        onlineLabel.text = string.Empty;
      }

      // If avatar binding throws, the exception is swallowed and Show is skipped. An entry that
      // the caller hid beforehand therefore stays hidden.
      try
      {
        avatarDisplay.avatarConfiguration = avatarConfiguration;
        avatarDisplay.BindAvatar(player.Avatar);
        Show();
      }
      catch
      {

      }
    }

    public void Show()
    {
      MySprite.Activate(this.gameObject);
    }

    public void Hide()
    {
      MySprite.Deactivate(this.gameObject);
    }

    public void StartChat()
    {
      if (session.Player.IamAnyKindGuest())
      {
        notificationPanelLauncher.Toast(Trans.Chat.only_register_can_chat);
        return;
      }

      chatManager.StartPrivateChat( player );
    }
  }

}
