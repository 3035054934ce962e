/*
 * Pairs a match status with an action, forming a snapshot that can be sent to another player for
 * resynchronization.
 */
namespace CoreNS
{
	public class ResyncStatus
	{
		private IAction _action;

		private IMatchStatus _matchStatus;

		public IAction action
		{
			get
			{
				return _action;
			}
		}

		public IMatchStatus matchStatus
		{
			get
			{
				return _matchStatus;
			}
		}

		public ResyncStatus(IMatchStatus matchStatus, IAction action)
		{
			_action = action;
			_matchStatus = matchStatus;
		}
	}
}
