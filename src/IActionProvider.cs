using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	/// <summary>
	/// Queue of the match's game actions: local, simulated and server ones.
	/// </summary>
	public interface IActionProvider {
		IEventDispatcher dispatcher { get; }
		void AddAction(IAction action);
		void AddSilentAction(IAction action);
		void AddSimulateAction(IAction action, IGamePlayer player);
		int CountPendingActions();
		void RequestNextAction();
		bool IsBufferEmpty();
		int CreateNextActionId();
		void Reset();
		void RequestLostActionsToServer();
		void RestoreBufferFromAction(IAction lastAction);
	}
}
