/*
 * Shows a paged list of online players who can be added to a challenge. Show records the ids
 * already in the challenge, shows the loader, and after a short delay asks the online-player
 * provider for ids. PlayerIdsCallback drops the already-challenged ids, and RenderSubSet sorts the
 * rest, cuts one page of up to 20 ids and asks the player-info provider for full players.
 * PlayerInfoCallback then binds them to pooled ChallengeOnlinePlayerView rows and sets the prev
 * and next buttons and the empty label. The shared page field drives the subset, the row range and
 * the button state, so it must be set before RenderSubSet runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using strange.extensions.pool.api;
using strange.extensions.pool.impl;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using strange.extensions.dispatcher.eventdispatcher.api;


namespace CoreNS
{
    public class ChallengeAddOnlinePlayerView : View
    {
        public ChallengeOnlinePlayerView playerViewReference;

        public UIGrid playerGrid;

        public UIButton prevButton;

        public UIButton nextButton;

        public UIWidget loader;

        public UILabel playersNoAvailableLabel;

        /// <summary>
        /// Page size shared by SubsetPlayers and Render: page n covers sorted indices n*20 through
        /// n*20+19.
        /// </summary>
        private const int PLAYERS_PER_PAGE = 20;

        /// <summary>
        /// Zero-based page index. Show resets it, PrevPage clamps it at 0, and NextPage steps back
        /// when the new page would start past the list.
        /// </summary>
        private int page = 0;

        [Inject]
        public ISession session { get; set; }

        [Inject]
        public IOnlinePlayerProvider playerOnlineProvider { get; set; }

        [Inject]
        public IPlayerInfoProvider playerInfoProvider { get; set; }

        [Inject]
        public IAvatarToTexture avatarToTexture { get; set; }

        /// <summary>
        /// Online entries left after the challenged ids are removed; every page is cut from this
        /// unsorted list.
        /// </summary>
        private List<IPlayerOnlineListData> playersIds = new List<IPlayerOnlineListData>();

        /// <summary>
        /// Rows created on demand by CreatePlayerView; they are added in order, so index i holds
        /// the clone named "Player i".
        /// </summary>
        private List<ChallengeOnlinePlayerView> playerViewsPool = new List<ChallengeOnlinePlayerView>();

        /// <summary>
        /// User ids of players already in the challenge, rebuilt on each Show.
        /// </summary>
        private List<string> challengedPlayerIds = new List<string>();

        public void Init()
        {

            // The template row stays inactive, and only its clones are shown.
            MySprite.Deactivate(this.playerViewReference.gameObject);

            MySprite.Deactivate(this.prevButton);

            MySprite.Deactivate(this.nextButton);

            MySprite.Deactivate(this.playersNoAvailableLabel);

            this.Hide();
        }

        public void Show(List<IPlayer> challengedPlayers)
        {

            this.page = 0;

            this.challengedPlayerIds.Clear();
            // Null entries in challengedPlayers are skipped, but a null list would throw.
            challengedPlayers.FindAll(player => null != player).ForEach(player =>
            {

                this.challengedPlayerIds.Add(player.UserId);

            });

            MySprite.Activate(this.gameObject);

            this.HideAllPlayers();

            this.RenderLoading();

            // to hide tween alpha flash effect
            MyTimer.setTimeout(() =>
            {

                // The request starts only after the delay, by which time the loader is visible and
                // page is back at 0.
                this.RequestSessionPlayerFriends();

            }, 150);

        }

        public void PrevPage()
        {

            this.page--;

            this.page = Math.Max(0, this.page);

            this.RenderSubSet();
        }

        public void NextPage()
        {

            this.page++;

            // With 45 ids, stepping to page 3 gives 60 > 45, so it falls back to page 2, which
            // covers indices 40 to 44.
            if (this.page * ChallengeAddOnlinePlayerView.PLAYERS_PER_PAGE > this.playersIds.Count)
                this.page--;

            this.RenderSubSet();
        }

        public void Hide()
        {

            MySprite.Deactivate(this.gameObject);

        }

        // ************************************ [PRIVATE] ***************************************

        private void RenderSubSet()
        {
            // Clears pending avatar work from the previous page before the loader and the new
            // request.
            this.avatarToTexture.ClearPending();

            this.RenderLoading();

            var subsetIds = this.SubsetPlayers(this.playersIds);

            // Rendering continues in PlayerInfoCallback once the provider returns the players.
            this.playerInfoProvider.RequestPlayerInfoList(subsetIds, new PlayerInfoCallback(this.PlayerInfoCallback));
        }

        private void Render(List<IPlayer> players)
        {
            // With 45 ids, page 1 gives start 20 and end 40, so Next shows; page 2 gives start 40
            // and end 45, so Next hides.
            int start = Math.Min(this.page * ChallengeAddOnlinePlayerView.PLAYERS_PER_PAGE, this.playersIds.Count);
            int end = Math.Min(start + ChallengeAddOnlinePlayerView.PLAYERS_PER_PAGE, this.playersIds.Count);

            if (this.page == 0)
                MySprite.Deactivate(this.prevButton);
            else
                MySprite.Activate(this.prevButton);

            if (end >= this.playersIds.Count)
                MySprite.Deactivate(this.nextButton);
            else
                MySprite.Activate(this.nextButton);


            this.RenderPlayers(players);

            MySprite.Deactivate(this.loader);

            // Checked after RenderPlayers has removed the session player, so a page holding only
            // that player shows the empty label.
            if (players.Count == 0)
                MySprite.Activate(this.playersNoAvailableLabel);
            else
                MySprite.Deactivate(this.playersNoAvailableLabel);
        }

        private void RenderPlayers(List<IPlayer> players)
        {

            for (int i = 0; i < players.Count; i++)
            {

                var player = players[i];

                // Removes at most one entry equal to the session player; the break stops the loop
                // over the list it has just changed.
                if (this.session.Player.Equals(player))
                {
                    players.Remove(player);
                    break;
                }
            }

            this.HideAllPlayers();

            // to fix bad ui position reposition
            MyTimer.setTimeout(() =>
            {
                // Rows are bound inside the delayed call, so all rows stay hidden during the
                // delay, and rows past players.Count stay hidden afterwards.
                for (int i = 0; i < players.Count; i++)
                    this.GetZonePlayerView(i).BindPlayer(players[i]);

                this.playerGrid.Reposition();

            }, 100);

        }

        private List<string> SubsetPlayers(List<IPlayerOnlineListData> _playersIds)
        {

            var playerIds = new List<string>();

            // The always-true predicate copies the list, so sorting leaves playersIds in its
            // original order.
            var finalIds = _playersIds.FindAll(data => true);

            // Ascending comparer: the session player counts as greatest, a friend gains 100 and
            // the higher score of the pair gains 10. Example: friend scoring 50 against non-friend
            // scoring 80 gives 100 against 10, so the friend is greater.
            finalIds.Sort((dataA, dataB) =>
            {

                if (dataA.UserId.Equals(this.session.Player.UserId)) return 1;

                if (dataB.UserId.Equals(this.session.Player.UserId)) return -1;

                int scoreFriendA = !this.session.Player.IsFriend(dataA.UserId) ? 0 : 100;
                int scoreFriendB = !this.session.Player.IsFriend(dataB.UserId) ? 0 : 100;

                int scoreRankingA = (dataA.Score > dataB.Score) ? 10 : 0;
                int scoreRankingB = (dataB.Score > dataA.Score) ? 10 : 0;

                int resultA = scoreFriendA + scoreRankingA;
                int resultB = scoreFriendB + scoreRankingB;

                if (resultA > resultB) return 1;
                else if (resultA < resultB) return -1;

                return 0;
            });

            // Reversing turns the order to descending: the session player first, then friends,
            // then higher scores.
            finalIds.Reverse();

            // Copies at most 20 ids; a page that starts past the end yields an empty list.
            for (int i = this.page * ChallengeAddOnlinePlayerView.PLAYERS_PER_PAGE; i < Math.Min((this.page + 1) * ChallengeAddOnlinePlayerView.PLAYERS_PER_PAGE, finalIds.Count); i++)
                playerIds.Add(finalIds[i].UserId);

            return playerIds;

        }

        private void HideAllPlayers()
        {
            this.playerViewsPool.ForEach(playerView =>
            {

                playerView.Hide();
            });
        }

        // Callbacks

        private void PlayerIdsCallback(List<IPlayerOnlineListData> playersOnlineData)
        {
            // Replaces the whole previous list and keeps only entries whose UserId is not among
            // the challenged ids.
            this.playersIds = playersOnlineData.FindAll(data => !this.challengedPlayerIds.Contains(data.UserId));
            this.RenderSubSet();
        }

        /// <summary>
        /// Loading state: hides paging and the empty label, shows the loader and hides every pooled
        /// row.
        /// </summary>
        private void RenderLoading()
        {
            MySprite.Deactivate(this.prevButton);
            MySprite.Deactivate(this.nextButton);
            MySprite.Deactivate(this.playersNoAvailableLabel);
            MySprite.Activate(this.loader);

            this.HideAllPlayers();

        }

        private void PlayerInfoCallback(List<IPlayer> players)
        {
            // Exceptions thrown by Render are caught and ignored.
            try
            {
                this.Render(players);
            }
            catch
            {
            }
        }

        private void RequestSessionPlayerFriends()
        {
            // With no session player no request is sent, and the loading state set by Show
            // remains.
            if (this.session.Player == null) return;

            this.playerOnlineProvider.RequestOnlinePlayerIds(new OnlinePlayerListCallback(this.PlayerIdsCallback));

        }


        private ChallengeOnlinePlayerView GetZonePlayerView(int index)
        {
            // Reuses the existing view when the index is already inside the pool.
            if (index >= this.playerViewsPool.Count) this.CreatePlayerView(index);

            return this.playerViewsPool[index];
        }


        private void CreatePlayerView(int index)
        {

            // Fills every missing slot up to index, so asking for index 5 with 2 views creates
            // Player 2 through Player 5.
            for (int i = playerViewsPool.Count; i <= index; i++)
            {

                var go = GameObject.Instantiate(this.playerViewReference.gameObject);

                go.name = "Player " + i;
                // Clones share the template's parent, so they sit beside it in the hierarchy.
                go.transform.parent = this.playerViewReference.transform.parent;
                MySprite.setScaleXY(go, 1, 1, -1);


                MySprite.Activate(go);                
                this.playerViewsPool.Add(go.GetComponent<ChallengeOnlinePlayerView>());
            }

        }

    }

}
