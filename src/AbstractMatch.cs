/*
 * Holds the state that the match kinds here share: a player list, a connection mode, a venue, up
 * to three game modes, a players mode, and flags for active and round-changing. The base
 * constructor sets nothing, so each subclass fills _players, _connection and venue in its own
 * constructor. IsOnline and IsOffline forward to the connection object, so a subclass that leaves
 * _connection null makes them throw. The typed getters cast a stored game mode to a type the
 * caller picks. The players-mode checks compare PlayersMode.Name with fixed names.
 */
using System.Collections.Generic;
namespace CoreNS
{
    public abstract class AbstractMatch : IMatch {
        //---------------------------------------
        // Members
        //---------------------------------------
        protected List<IGamePlayer> _players;

        protected IConnectionMode _connection;

        private string id = string.Empty;

        /// <summary>
        /// Set only by ChangeRound, and nothing in this class clears it; the subclasses start it
        /// false.
        /// </summary>
        protected bool isChangingRound;

        protected IVenue venue;

        /// <summary>
        /// Starts false, and only Active sets it; nothing here resets it.
        /// </summary>
        private bool isActive;

        //---------------------------------------
        // Constructor
        //---------------------------------------

        protected AbstractMatch(){
        }

        //---------------------------------------
        // Interface Methods
        //---------------------------------------
        public IConnectionMode Connection {
            get {
                return _connection;
            }
        }

        public string Id {
            get {
                return id;
            }
            set {
                id = value;
            }
        }

        public IVenue Venue {
            get {
                return venue;
            }
        }

        public IGameMode TypeModeA { get; set; }

        public IGameMode TypeModeB { get; set; }

        public IGameMode TypeModeC { get; set; }

        public IPlayersMode PlayersMode { get; set; }

        public List<IGamePlayer> Players {
            get {
                return _players;
            }
        }

        //---------------------------------------
        // Methods
        //---------------------------------------
        public T GetTypeModeA<T>() where T:IGameMode
        {
            // This is a direct cast, so a TypeModeA of another type throws InvalidCastException; a
            // null mode comes back null when T is a reference type.
            T gameMode = (T) TypeModeA;
            return gameMode;
        }

        public T GetTypeModeB<T>() where T:IGameMode
        {
            T gameMode = (T) TypeModeB;
            return gameMode;
        }

        public T GetTypeModeC<T>() where T:IGameMode
        {
            T gameMode = (T) TypeModeC;
            return gameMode;
        }

        public void Active(){
            this.isActive = true;
        }
        
        public bool IsActive(){
            return this.isActive;
        }

        public bool IsOffline(){
            return !Connection.IsOnline();
        }

        public bool IsOnline(){
            return Connection.IsOnline();
        }

        public abstract bool IsReplay();

        public bool IsChangingRound()
        {
            return isChangingRound;
        }

        public void ChangeRound()
        {
            isChangingRound = true;
        }

        public bool Is2PlayersMode(){
            // Matches by name only, and a null PlayersMode throws here and in the three checks
            // below.
            return PlayersMode.Name == "Players2Mode";
        }

        public bool Is3PlayersMode(){
            return PlayersMode.Name == "Players3Mode";
        }

        public bool Is4PlayersMode(){
            return PlayersMode.Name == Players4Mode.NAME;
        }

        public bool IsCouplesMode(){
            return PlayersMode.Name == "CouplesMode"; 
        }
    }
}
