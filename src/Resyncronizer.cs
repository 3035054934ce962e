/*
 * Drives match resynchronization. StartResyncronize raises a waiting flag and asks the server for
 * the match status. SaveResyncInfo stores what comes back, and ProcessResyncronize then rebuilds
 * the match only while that flag is raised. In the other direction, SnapResyncInfo records the
 * local status and last action, and CreateResyncronizeObject packs them with a username for
 * sending.
 */
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class Resyncronizer : IResyncronizer
	{
		public const string MATCH_STATUS_ALIAS = "M";

		public const string LAST_ACTION_ALIAS = "L";

		public const string LOST_ACTIONS_ALIAS = "LT";

		public const string TURN_PLAYER_NAME_ALIAS = "T";

		public const string RESYNCRONIZED_USERNAME_ALIAS = "R";

		private bool isWaitingResync;

		private ResyncStatus snapedStatus;

		[Inject]
		public ISfsSerializer sfsSerializer { get; set; }

		[Inject]
		public ISmartfoxServerMediator sfsMediator { get; set; }

		[Inject]
		public IMatchStatusManager matchStatusManager { get; set; }

		[Inject]
		public IMatchManager matchManager { get; set; }

		[Inject]
		public IActionProvider actionProvider { get; set; }

		[Inject]
		public ITurnManager turnManager { get; set; }

		[Inject]
		public SceneTransitionService sceneTransitionService { get; set; }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		/// <summary>
		/// The flag is set before the request, so a quick reply can already see the resync as in
		/// progress.
		/// </summary>
		public void StartResyncronize()
		{
			StartResync();
			sfsMediator.RequestMatchStatus();
		}

		/// <summary>
		/// The action buffer is restored from the last action before the status is saved.
		/// </summary>
		public void SaveResyncInfo(IMatchStatus matchStatus, IAction lastAction)
		{
			actionProvider.RestoreBufferFromAction(lastAction);
			matchStatusManager.SaveStatus(matchStatus);
		}

		/// <summary>
		/// Calls outside a started resync return without doing anything. The flag is cleared before
		/// processing, so a second call cannot repeat the work. The recovered status is applied
		/// only after the match is reset as a new online match.
		/// </summary>
		public void ProcessResyncronize()
		{
			IOnlineMatch onlineMatch = (IOnlineMatch)matchManager.Match;
			if (!IsResyncronizing())
			{
				return;
			}
			dispatcher.Dispatch("PRE_PROCESS_RESYNCRONIZE");
			StopResync();
			sceneTransitionService.OpenAnimation();
			IMatchStatus recoveredStatus = matchStatusManager.RecoverStatus();
			onlineMatch.SetAsNewOnlineMatch();
			matchStatusManager.ProcessStatus(recoveredStatus);
			dispatcher.Dispatch("POST_PROCESS_RESYNCRONIZE");
		}

		/// <summary>
		/// Needs a SnapResyncInfo since the last Reset, because it reads snapedStatus. The keys
		/// "M", "L" and "R" equal the alias constants above.
		/// </summary>
		public Sfs2X.Entities.Data.ISFSObject CreateResyncronizeObject(string resyncronizedUsername)
		{
			Sfs2X.Entities.Data.ISFSObject result = Sfs2X.Entities.Data.SFSObject.NewInstance();
			Sfs2X.Entities.Data.ISFSObject sfsObject = sfsSerializer.Serialize(snapedStatus.matchStatus);
			Sfs2X.Entities.Data.ISFSObject sfsObject2 = sfsSerializer.Serialize(snapedStatus.action);
			result.PutSFSObject("M", sfsObject);
			result.PutSFSObject("L", sfsObject2);
			result.PutUtfString("R", resyncronizedUsername);
			return result;
		}

		public void SnapResyncInfo(IAction snapAction)
		{
			ResyncStatus snapedStatus = MakeResyncStatus(snapAction);
			this.snapedStatus = snapedStatus;
		}

		public ResyncStatus MakeResyncStatus(IAction snapAction)
		{
			IMatchStatus matchStatus = matchStatusManager.SnapStatus();
			ResyncStatus result = new ResyncStatus(matchStatus, snapAction);
			return result;
		}

		public void Reset()
		{
			snapedStatus = null;
		}

		public bool IsResyncronizing()
		{
			return isWaitingResync;
		}

		private void StartResync()
		{
			isWaitingResync = true;
		}

		private void StopResync()
		{
			isWaitingResync = false;
		}
	}
}
