/*
 * Ends a match and reports its result. When the event carries no data, every player gets the draw
 * message; otherwise the data is cast to the winning ChessPlayer, who alone gets the win message.
 * After a 3000 delay SendResult builds the ranking, and a further 2000 delay passes it to the
 * match finisher. The finisher therefore runs about 5000 after Run, on the same timer scale.
 */
using UnityEngine;
using CoreNS;
using L = CoreNS.Trans;

namespace GameNS
{
    public class EndCommand : RawCommand
    {
        public EndCommand()
        {
        }

        [Inject]
        public IPlayerManager playerManager { get; set; }

        [Inject]
        public IChatManager chatManager { get; set; }

        [Inject]
        public IMatchFinisher matchFinisher { get; set; }

        override public void Run()
        {

            // A null payload is the draw branch, so a winner can never be null here.
            if (evt.data == null)
            {
                //It is draw
                foreach (IGamePlayer p in playerManager.Players)
                {
                    chatManager.SendMatchMessageNoBroadcast(p, L.BubblesGame.Draw);
                }

                // The result is deferred so the chat message can be shown before the match closes.
                CoreNS.MyTimer.setTimeout(()=>{
                    SendResult(null);
                }, 3000, false);
                
            }
            else
            {
                ChessPlayer winner = (ChessPlayer)evt.data;
                chatManager.SendMatchMessageNoBroadcast(winner, L.BubblesGame.Won);

                CoreNS.MyTimer.setTimeout(()=>{
                    SendResult(winner);
                }, 3000, false);
               
            }
           
        }

        private void SendResult(ChessPlayer winner)
        {
            CoreNS.IMatchResult matchResult = new MatchResult();

            // On a draw, players 0 and 1 are both ranked first and no second position is added.
            if (winner == null)
            {
                matchResult.AddFirstPosition(playerManager.GetPlayer(0));
                matchResult.AddFirstPosition(playerManager.GetPlayer(1));
            }
            else
            {
                matchResult.AddFirstPosition(winner);
                // Assumes two players whose playerIndex is 0 or 1: a winner at index 0 gives loser
                // 1, and a winner at index 1 gives (1+1)%2 = 0.
                int otherPlayerIndex = (winner.playerIndex + 1) % 2;
                matchResult.AddSecondPosition(playerManager.GetPlayer(otherPlayerIndex));
            }

            
            CoreNS.MyTimer.setTimeout(()=>{
                matchFinisher.Finalize(matchResult);
            }, 2000, false);
        }
    }
}
