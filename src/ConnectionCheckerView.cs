/*
 * Polls the connection checker on a repeating MyTimer interval, but only for online matches;
 * StopTimer clears that interval through the stored id.
 */
using strange.extensions.context.api;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class ConnectionCheckerView : View
    {
        public const string RESOURCE_NAME = "Game/Game Connection Checker";

        [Inject]
        public IMatchManager matchManager { get; set; }

        [Inject]
        public IConnectionChecker connectionChecker { get; set; }

        /// <summary>
        /// Stays -1 when Init found no online match, since no interval is started then.
        /// </summary>
        int timerId = -1;

        public void Init()
        {
            IMatch match = matchManager.Match;

            if ( null != match && match.IsOnline() )
            {
                StartConnectionCheckerTimer();
            }
        }

        public void StopTimer()
        {
            MyTimer.clearInterval( timerId );
        }

        void StartConnectionCheckerTimer()
        {
            // The returned id is kept so that StopTimer can clear this interval later.
            timerId = MyTimer.setInterval( () =>
                {
                    connectionChecker.CheckConnectionStatus();
                }, 3000 );
        }
    }
}
