/*
 * Lists players to start a chat with, 16 per page. Show loads the session player's friends, and
 * FindPlayer replaces the list with players matching a typed username. Both requests answer
 * through PlayerInfoCallback, which stores the list, returns to page 0 and calls Render. Render
 * takes the page slice, toggles the previous and next buttons, and hands the slice to
 * RenderPlayers. RenderPlayers drops the session player and, after a timer, binds the rest onto
 * pooled ChatNewZonePlayerView clones.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using strange.extensions.mediation.impl;

namespace CoreNS
{
  public class ChatNewZoneView : EventView
  {
    [Inject]
    public ISession session { get; set; }

    [Inject]
    public IPlayerInfoProvider playerInfoProvider { get; set; }

    [Inject]
    public IAvatarToTexture avatarToTexture { get; set; }

    public ChatNewZonePlayerView playerViewReference;

    private List<ChatNewZonePlayerView> playerViewsPool = new List<ChatNewZonePlayerView>();
    private List<IPlayer> playersToList = new List<IPlayer>();

    private const int PLAYERS_PER_PAGE = 16;
    private int page = 0;

    public ChatFindPlayerInputView input;
    public UIGrid playerGrid;
    public UIButton prevButton;
    public UIButton nextButton;

    public void Init()
    {
      MySprite.Deactivate(playerViewReference.gameObject);
      MySprite.Deactivate(prevButton);
      MySprite.Deactivate(nextButton);
    }

    public void Show()
    {
      MySprite.Activate(this.gameObject);
      HideAllPlayers();
      RequestSessionPlayerFriends();
    }

    public void PrevPage()
    {
      page--;
      page = Math.Max(0, page);

      this.Render();
    }

    public void NextPage()
    {
      page++;

      // The step is undone when the new page would start past the end. For example, with 20
      // players, page 1 starts at 16 and is kept, while page 2 would start at 32, which exceeds
      // 20, so it is undone.
      if(page * PLAYERS_PER_PAGE > playersToList.Count)
      {
        page--;
      }

      this.Render();
    }

    public void Hide()
    {
      MySprite.Deactivate(this.gameObject);
    }

    public void FindPlayer()
    {
      var username = input.GetInputValue();

      if(username.Length == 0)
      {
        return;
      }

      HideAllPlayers();
      playerInfoProvider.RequestPlayerInfoByUsernameMatch(username, PlayerInfoCallback);
    }

    private void Render()
    {
      avatarToTexture.ClearPending();

      // Both bounds are clamped to the list size. For example, 20 players on page 1 give min 16
      // and max 20, and the next button is hidden because max has reached the count.
      var min = Math.Min(page * PLAYERS_PER_PAGE, playersToList.Count);
      var max = Math.Min(min + PLAYERS_PER_PAGE, playersToList.Count);
      var playersPerPage = new List<IPlayer>();

      if(page == 0)
      {
        MySprite.Deactivate(prevButton);
      }
      else
      {
        MySprite.Activate(prevButton);
      }

      if(max >= playersToList.Count)
      {
        MySprite.Deactivate(nextButton);
      }
      else
      {
        MySprite.Activate(nextButton);
      }

      for (int i = min; i < max;i++ )
      {
        playersPerPage.Add( playersToList[ i ] );
      }

      RenderPlayers(playersPerPage);
    }

    private void RenderPlayers(List<IPlayer> players)
    {
      for (int i = 0; i < players.Count; i++ )
      {
        var p = players[i];

        // Only the first entry equal to the session player is removed, and the loop stops because
        // the list has changed. The slice can then hold fewer than 16 players.
        if(session.Player.Equals(p))
        {
          players.Remove( p );
          break;
        }
      }

      HideAllPlayers();

      // Binding happens on a timer after every pooled view has been hidden, so views beyond the
      // slice stay hidden.
      MyTimer.setTimeout(() => {
        for (int i = 0; i < players.Count; i++)
        {
          var player = players[i];

          var playerView = GetZonePlayerView(i);
          playerView.BindPlayer(player);
        }

      
        playerGrid.Reposition();
      }, 100, false);


    }

    private void HideAllPlayers()
    {
      playerViewsPool.ForEach( playerView => 
      {
        playerView.Hide();
      });
    }

    private void PlayerInfoCallback(List<IPlayer> players)
    {
      // Friends and search results both land here and replace the list; the page index goes back
      // to the first page.
      this.playersToList = players;
      page = 0;

      try
      {
        Render();
      }
      catch
      {
      }
    }

    private void RequestSessionPlayerFriends()
    {
      // Without a session player no friends are requested, and the entries that Show hid stay
      // hidden.
      if (null == session.Player)
      {
        return;
      }

      playerInfoProvider.RequestPlayerInfoList(session.Player.FriendsIds, PlayerInfoCallback);
    }

    private ChatNewZonePlayerView GetZonePlayerView(int index)
    {
      // Views are created on demand, so the pool grows only as large as the biggest slice that has
      // been bound.
      if(index >= playerViewsPool.Count)
      {
        CreatePlayerView(index);
      }

      return playerViewsPool[index];
    }

    private void CreatePlayerView(int index)
    {
      var p = playerViewReference.gameObject;

      // Clones start at the current pool size. For example, a pool of 3 and an index of 5 create
      // Player 3, Player 4 and Player 5.
      for (int i = playerViewsPool.Count; i <= index; i++ )
      {
        var newGameObject = UnityEngine.Object.Instantiate(p);
        newGameObject.name = "Player " + i;
        
        newGameObject.transform.parent = p.transform.parent;
        
        MySprite.setScaleXY(newGameObject, 1, 1, -1);
        MySprite.Activate(newGameObject);
        
        playerViewsPool.Add(newGameObject.GetComponent<ChatNewZonePlayerView>());
      }
    }
  }

}
