/*
 * Draws one chat message as a label inside a background sprite, for pooling by
 * ChatConversationView. BindMessage stores the message, chat and session player, collects the chat
 * players other than the session player for coloring, activates the view and renders. Reset clears
 * the message and hides the view, which makes IsEmpty true. Rendering writes a two-line BBCode
 * text: the uppercased sender name in a per-sender color, then the message body. It then sizes the
 * background to the label and restyles messages sent by the session player.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.impl;

namespace CoreNS
{
  public class ChatMessageView : EventView
  {
    private const string COLOR_BBCODE_DEFAULT = "[212121]";
    private const string COLOR_BBCODE_PLAYER_1 = "[FF6600]";
    private const string COLOR_BBCODE_PLAYER_2 = "[33CC00]";
    private const string COLOR_BBCODE_PLAYER_3 = "[0099FF]";
    private const string END_BBCODE = "[-]";

    public UILabel message;
    public UISprite background;

    private IChat chat;
    private IChatMessage chatMessage;
    private ISessionPlayer sessionPlayer;
    /// <summary>
    /// Chat players other than the session player, in chat order. A sender's index in this list
    /// picks the name color.
    /// </summary>
    private List<IPlayer> colorPlayers;
    private bool defaultsCaptured;
    private Color defaultBackgroundColor;
    private UIBasicSprite.Flip defaultBackgroundFlip;
    private NGUIText.Alignment defaultMessageAlignment;

    public float Height
    {
      get
      {
        return CalculateHeight();
      }
    }

    public void BindMessage(IChatMessage chatMessage, IChat chat, ISessionPlayer sessionPlayer)
    {
      this.chatMessage = chatMessage;
      this.chat = chat;
      this.sessionPlayer = sessionPlayer;
      this.colorPlayers = chat.Players.FindAll( player => !sessionPlayer.IsMe(player) );

      Show();
      Render();
    }

    public void Reset()
    {
      chat = null;
      chatMessage = null;
      message.text = string.Empty;

      Hide();
    }

    public bool IsEmpty()
    {
      return null == chatMessage;
    }

    private void Hide()
    {
      MySprite.Deactivate(gameObject);
    }

    private void Show()
    {
      MySprite.Activate(gameObject);
    }

    private float CalculateHeight()
    {
      return background.height;
    }

    private void Render()
    {
      var text = string.Empty;

      text += ResolveColor() + chatMessage.Sender.Username.ToUpper() + END_BBCODE + " \n";
      text += COLOR_BBCODE_DEFAULT + chatMessage.Message + END_BBCODE;

      message.text = text;

      ResizeBackground();
      RenderSessionPlayerMessage();
    }

    private string ResolveColor()
    {
      // A sender who is not found (index -1) or whose index is above 2 keeps the first color. For
      // example, the second other player, at index 1, gets the second color.
      var color = COLOR_BBCODE_PLAYER_1;
      var index = colorPlayers.IndexOf( chatMessage.Sender );

      if(index == 0)
      {
        color = COLOR_BBCODE_PLAYER_1;
      }

      if (index == 1)
      {
        color = COLOR_BBCODE_PLAYER_2;
      }

      if (index == 2)
      {
        color = COLOR_BBCODE_PLAYER_3;
      }

      return color;
    }

    private void ResizeBackground()
    {
      // The background is the label height plus 30, and Height reads this value back.
      background.height = message.height + 30;
    }

    private void RenderSessionPlayerMessage()
    {
      // Color, flip and alignment are captured once, on the first render, so a reused view can be
      // restored after it has shown a session player's message.
      if(!defaultsCaptured)
      {
        defaultBackgroundColor = background.color;
        defaultBackgroundFlip = background.flip;
        defaultMessageAlignment = message.alignment;
        defaultsCaptured = true;
      }

      if(!IsSessionPlayerMessage())
      {
        background.color = defaultBackgroundColor;
        background.flip = defaultBackgroundFlip;
        message.alignment = defaultMessageAlignment;
        return;
      }

      background.color = MySprite.IntColor(204, 255, 204, 255);
      background.flip = UIBasicSprite.Flip.Horizontally;
      message.alignment = NGUIText.Alignment.Right;
    }

    private bool IsSessionPlayerMessage()
    {
      if (null == sessionPlayer)
      {
        return false;
      }

      return sessionPlayer.IsMe(chatMessage.Sender);
    }
  }

}
