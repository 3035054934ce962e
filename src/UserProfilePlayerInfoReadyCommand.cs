/*
 * Command that reads the event data as a player and takes its avatar; event data of any other type
 * fails the cast.
 */
using CoreNS;
using strange.extensions.command.impl;
using strange.extensions.command.api;
using UnityEngine;

namespace CoreNS {
public class UserProfilePlayerInfoReadyCommand : RawCommand {
  [Inject]
  public ISession session { get; set; }

  public override void Run () {
    IPlayer player = (IPlayer)evt.data;
    IAvatar avatar = player.Avatar;
  }
}
}
