/*
 * For online matches, keeps local player state in line with the SmartFox room by running the same
 * pass four times, at 100, 250, 500 and 1000 ms after Run. Each pass first marks every other
 * player who is absent from the room as disconnected. It then reapplies each room player's primary
 * and secondary design from the D and SD user variables, and falls back to the default design when
 * a variable is missing. The timers run on their own, so later passes repeat the work of earlier
 * ones.
 */
using System;
using Sfs2X.Entities;
using Sfs2X.Entities.Variables;
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
    public class CheckSfsVariablesCommand : RawCommand {

        #region Injects
        [Inject]
        public IPlayerManager playerManager { get; set; }

        [Inject]
        public IDesignManager designManager { get; set; }

        [Inject]
        public ISession session { get; set; }

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        [Inject]
        public IMatchManager matchManager { get; set; }
        #endregion


        public override void Run ()
        {
            // Offline matches schedule no pass at all, and the command ends at once.
            if(!matchManager.Match.IsOnline())
                return;
            
                // All four delays count from Run, not from the previous pass, so the last pass
                // fires about one second after the command starts.
                MyTimer.setTimeout(delegate()
                {
                CheckPlayersOnlineStatus();
                GetPlayerDesigns();

            },100);

                MyTimer.setTimeout(delegate()
                {
                CheckPlayersOnlineStatus();
                GetPlayerDesigns();

            },250);
                

                MyTimer.setTimeout(delegate()
                {
                CheckPlayersOnlineStatus();
                GetPlayerDesigns();

            },500);

                MyTimer.setTimeout(delegate()
                {
                CheckPlayersOnlineStatus();
                GetPlayerDesigns();

            },1000);
        }

        private void GetPlayerDesigns()
        {
            playerManager.Players.ForEach(delegate(IGamePlayer player) {
                String designName = string.Empty;
                IDesign design;


                // A player who has no user in the room is skipped here and keeps whatever designs
                // they already had.
                User user = this.sfsMediator.FindPlayerOnRoom (player.Username);
                if (user == null)
                    return;

                // D names the primary design and SD the secondary one; each is looked up with its
                // own finder and applied independently of the other.
                if (user.ContainsVariable("D"))
                {
                    designName = user.GetVariable("D").GetStringValue();
                    design = this.designManager.FindByName (designName);
                    player.UpdateDesign(design);
                }
                else
                {
                    design = this.designManager.GetDefault();
                    player.UpdateDesign(design);
                }
                    
                if (user.ContainsVariable("SD"))
                {
                    designName = user.GetVariable("SD").GetStringValue();
                    design = this.designManager.FindSecondaryByName (designName);
                    player.UpdateSecondaryDesign(design);
                }
                else
                {
                    design = this.designManager.GetSecondaryDefault();
                    player.UpdateSecondaryDesign(design);
                }

            });
        }

        private void CheckPlayersOnlineStatus()
        {
            playerManager.Players.ForEach(delegate(IGamePlayer player) {
                
                // The local session player is never checked, so this command never marks it as
                // disconnected.
                if(session.Player.IsMe(player))
                    return;

               if(!sfsMediator.isPlayerOnRoom(player.Username))
                    SetPlayerAsDisconnected(player.Username);
            });
        }

        /// <summary>
        /// Looks the player up again by name and does nothing if the lookup gives null. Because
        /// every pass repeats the room check, a player who stays absent can be flagged, and
        /// ON_USER_DISCONNECT_ROOM dispatched with their username, up to four times.
        /// </summary>
        private void SetPlayerAsDisconnected(String username)
        {
            IGamePlayer player;
            player = playerManager.GetPlayerByName (username);
            if(player == null)
                return;
            player.SetAsDisconnectedUser ();
            this.dispatcher.Dispatch("ON_USER_DISCONNECT_ROOM", username);
        }
    }
}
