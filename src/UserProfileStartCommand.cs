/*
 * Looks up the profile player whose name was left in cross-scene data, then waits for the reply.
 */
using System.Collections.Generic;
using UnityEngine;
using CoreNS;
using strange.extensions.command.impl;

namespace CoreNS {
public class UserProfileStartCommand : RawCommand
{
  [Inject]
  public ISession session { get; set; }
  
  [Inject]
  public IPlayerInfoProvider playerInfoProvider {get; set;}
  
  [Inject]
  public ICrossSceneData crossSceneData {get; set;}  

  public override void Run () {
    string playerName = (string)crossSceneData.PopData();
    
    playerInfoProvider.RequestPlayerInfoList(new List<string>() {playerName}, Callback);

    // Retain keeps the command alive until the asynchronous player lookup calls back.
    Retain ();
  }
  
  private void Callback(List<IPlayer> players)
  {
    // Assumes the reply holds at least one player.
    IPlayer player = players[0];
    IAvatar avatar = player.Avatar;
  }
  
  private void ShowMyProfile(IPlayer player) {
  }
}
}
