/*
 * Tracks whose turn it is as an index into the player manager's list, along with the previous
 * index and a forward or backward direction. Moves wrap around the ends of the list. Setters given
 * an index or username that matches no player change nothing. HasToSimulateAction walks backward
 * from the current player to decide its answer for a disconnected, CPU or NPC turn.
 */
namespace CoreNS
{
	public class TurnManager : ITurnManager
	{
        private const string FORWARD = "FORWARD";
        private const string BACKWARD = "BACKWARD";

		private int currentTurnIndex;
		private int previousTurnIndex;
		private IPlayerManager playerManager;
		private string direction;

        /// <summary>
        /// Reset only touches the turn fields, so it can run before playerManager is assigned. It
        /// leaves the direction forward, the current index 0 and the previous index −1.
        /// </summary>
        [Construct]
        public TurnManager(IPlayerManager _playerManager)
        {
            Reset();
            playerManager = _playerManager;
        }

		public int GetTurnPlayerIndex ()
		{
			return currentTurnIndex;
		}

		public IGamePlayer GetTurnPlayer()
		{
			return playerManager.GetPlayer (currentTurnIndex);
		}
		
		public T GetTurnPlayer<T>() where T : IGamePlayer
		{
			return playerManager.GetPlayer<T>(currentTurnIndex);
		}

		public IGamePlayer GetPreviousTurnPlayer()
		{
			return playerManager.GetPlayer (previousTurnIndex);
		}
		
		public T GetPreviousTurnPlayer<T>() where T : IGamePlayer
		{
			return playerManager.GetPlayer<T>(previousTurnIndex);
		}

		/// <summary>
		/// An out-of-range index is ignored and leaves both indexes unchanged. A valid index, even
		/// one equal to the current, moves the current index into previous.
		/// </summary>
		public void SetTurnIndex(int index)
		{
			if (index >= 0 && index < playerManager.CountPlayers()) {
				previousTurnIndex = currentTurnIndex;
				currentTurnIndex = index;
			}
		}

		/// <summary>
		/// A linear search in which the first username match wins; an unknown name changes nothing.
		/// </summary>
		public void SetTurnPlayer(string username)
		{
			for(int i = 0; i < playerManager.CountPlayers(); i++) {
				if(playerManager.GetPlayer(i).Username == username) {
					SetTurnIndex(i);
					return;
				}
			}
		}

		public void SetTurnPlayer(IGamePlayer player)
		{
			SetTurnPlayer(player.Username);
		}

		public void MoveToNextPlayer ()
		{
			previousTurnIndex = currentTurnIndex;
			currentTurnIndex = CalculateNextIndex (currentTurnIndex);
		}

		/// <summary>
		/// Keeps the same player but sets previous equal to current, so GetPreviousTurnPlayer then
		/// returns the current player.
		/// </summary>
		public void RepeatPlayer()
		{
			previousTurnIndex = currentTurnIndex;
		}

		public void InvertDirection()
		{
			if(IsForward())
			{
				GoBackward();
			}
			else
			{
				GoForward();
			}
		}
		
		public void GoForward()
		{
			direction = FORWARD;
		}
		
		public void GoBackward()
		{
			direction = BACKWARD;
		}
		
		public bool IsForward()
		{
			return direction == FORWARD;
		}
		
		public bool IsBackward()
		{
			return direction == BACKWARD;
		}

		/// <summary>
		/// Advances one more time than numberToSkip. With 4 players, moving forward from index 0,
		/// SkipPlayers(1) goes to 1 and then to 2.
		/// </summary>
		public void SkipPlayers(int numberToSkip)
		{
			MoveToNextPlayer();

			for(int i = 0; i < numberToSkip; i++)
			{
				MoveToNextPlayer();
			}
		}

		/// <summary>
		/// Returns false at once if the current player is not disconnected, not a CPU and not an
		/// NPC. Otherwise it walks to lower indexes whatever the direction. For players [human,
		/// cpu, cpu] at index 2, it checks 1 (cpu), then 0 (human), and returns true. An online
		/// user met first gives false, and the walk stops after more steps than there are players.
		/// </summary>
		public bool HasToSimulateAction()
		{
			int nextIndex = currentTurnIndex;
			int countIteration = 0;
			IGamePlayer nextUser;
			IGamePlayer currentPlayer = GetTurnPlayer();
			
			if(!currentPlayer.IsDisconnectedUser() && !currentPlayer.IsCpu() && !currentPlayer.IsNpc())
			{
				return false;
			}
			
			while(true)
			{
				nextIndex = CalculateNextBackwardIndex(nextIndex);
				nextUser = playerManager.GetPlayer(nextIndex);
				
				if(nextUser.IsHuman()) {
					return true;
				}

				if(nextUser.IsOnlineUser()) {
					return false;
				}

				countIteration++;
				
				if(countIteration > playerManager.CountPlayers()) {
					return false;
				}
			}
		}

		private int CalculateNextBackwardIndex (int currentIndex)
		{
			currentIndex--;
			
			if (currentIndex > playerManager.CountPlayers () - 1) {
				currentIndex = 0;
			}
			
			if (currentIndex < 0) {
				currentIndex = playerManager.CountPlayers () - 1;
			}
			
			return currentIndex;
		}
		
		/// <summary>
		/// Wraps at both ends: moving forward from the last index goes to 0, and moving backward
		/// from 0 goes to the last index.
		/// </summary>
		private int CalculateNextIndex (int currentIndex)
		{
			if (IsForward ()) {
				currentIndex++;
			} else {
				currentIndex--;
			}
			
			if (currentIndex > playerManager.CountPlayers () - 1) {
				currentIndex = 0;
			}
			
			if (currentIndex < 0) {
				currentIndex = playerManager.CountPlayers () - 1;
			}
			
			return currentIndex;
		}
		
		private int CalculatePrevIndex (int currentIndex)
		{
			if (IsForward ()) {
				currentIndex--;
			} else {
				currentIndex++;
			}
			
			if (currentIndex > playerManager.CountPlayers () - 1) {
				currentIndex = 0;
			}
			
			if (currentIndex < 0) {
				currentIndex = playerManager.CountPlayers () - 1;
			}
			
			return currentIndex;
		}

		public void Reset()
		{
			direction = FORWARD;
			currentTurnIndex = 0;
			previousTurnIndex = -1;
		}
            
	}
}
