/*
 * Handles a status response. It deserializes the SFS object into MiniSlotsUserAndSharedStatus,
 * which holds jackpot, bonuses, multipliers and serialized free spins, and passes it to
 * AddUserAndSharedStatus on the singleton manager.
 */
namespace CoreNS
{
	using Sfs2X.Core;
	using Sfs2X.Entities.Data;
	using Sfs2X.Requests;

	public class MiniSlostsUserAndSharedStatusCommand : RawCommand
	{
		public MiniSlostsUserAndSharedStatusCommand()
		{	
		}

		[Inject]
		public ISfsSerializer sfsSerializer
		{
			get;
			set;
		}

		[Inject]
		public IMiniSlotsManager miniSlotsManager
		{
			get;
			set;
		}

		public override void Run()
		{		
			// evt.data must be an IExtensionResponse; any other payload makes this cast throw
			// InvalidCastException.
			IExtensionResponse response = (IExtensionResponse) evt.data;
			ISFSObject sfsResult = response.data;

			MiniSlotsUserAndSharedStatus status = sfsSerializer.Deserialize<MiniSlotsUserAndSharedStatus>(new MiniSlotsUserAndSharedStatus(), sfsResult);

			// This cast also throws unless IMiniSlotsManager resolves to MiniSlotsManager.
			MiniSlotsManager miniSlotsManager_ = (MiniSlotsManager) this.miniSlotsManager;
			miniSlotsManager_.AddUserAndSharedStatus(status);
		}
	}
}
