/*
 * Controls the message input bar. Init leaves it hidden and disabled, and Show and Hide toggle the
 * whole bar. Enable and Disable switch the send button and input components on or off, together
 * with their game objects and the input background.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
  public class ChatSendMessageInputView : EventView
  {
    public UIButton sendButton;
    public UIInput input;
    public UISprite inputBackground;

    [Inject]
    public IPlatformInfo platformInfo { get; set; }

    public void Init()
    {
      Hide();
      Disable();
    }

    public void Show()
    {
      MySprite.SetActive(gameObject, true);

      // On platforms that are not mobile, showing the bar also focuses the input through
      // UICamera.selectedObject.
      if (!platformInfo.IsMobile())
      {
        UICamera.selectedObject = input.gameObject;
      }
    }

    public void Hide()
    {
      MySprite.SetActive(gameObject, false);
    }

    public void Enable()
    {
      sendButton.enabled = true;
      input.enabled = true;
      MySprite.Activate(sendButton.gameObject);
      MySprite.Activate(input.gameObject);
      MySprite.Activate(inputBackground.gameObject);
    }

    public void Disable()
    {
      sendButton.enabled = false;
      input.enabled = false;
      MySprite.Deactivate(sendButton.gameObject);
      MySprite.Deactivate(input.gameObject);
      MySprite.Deactivate(inputBackground.gameObject);
    }

    public void Reset()
    {
      input.savedAs = string.Empty;
      input.value = string.Empty;
    }

    public string GetInputValue()
    {
      return input.value;
    }
  }

}
