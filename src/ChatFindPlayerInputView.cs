/*
 * Holds the player-search input and send button. GetInputValue returns the input's current text,
 * while Init and Reset do nothing.
 */
using UnityEngine;
using strange.extensions.mediation.impl;


namespace CoreNS
{
  public class ChatFindPlayerInputView : EventView
  {
    public UIButton sendButton;
    public UIInput input;

    public void Init()
    {
    }

    public void Reset()
    {
    }

    public string GetInputValue()
    {
      return input.value;
    }
  }

}
