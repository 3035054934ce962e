/*
 * Handles a bonus server response. It reads the IExtensionResponse from the event and deserializes
 * its SFS object into a new MiniBonusResult through ISfsSerializer. It then passes the result to
 * AddBonusResult on the manager.
 */
namespace CoreNS
{
	using Sfs2X.Core;
	using Sfs2X.Entities.Data;
	using Sfs2X.Requests;

	public class MiniSlostsBonusExchangeCommand : RawCommand
	{
		public MiniSlostsBonusExchangeCommand()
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
			IExtensionResponse response = (IExtensionResponse) evt.data;
			ISFSObject sfsResult = response.data;

			MiniBonusResult bonusResult = sfsSerializer.Deserialize<MiniBonusResult>(new MiniBonusResult(), sfsResult);

			// The cast to MiniSlotsManager throws InvalidCastException if IMiniSlotsManager is
			// bound to another type, such as InMemoryMiniSlotsManager; the context loader binds
			// MiniSlotsManager as a singleton.
			MiniSlotsManager miniSlotsManager_ = (MiniSlotsManager) this.miniSlotsManager;
			miniSlotsManager_.AddBonusResult(bonusResult);
		}
	}
}
