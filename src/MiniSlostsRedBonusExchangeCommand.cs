/*
 * Handles a red-bonus server response. It converts the SFS object to JSON text and deserializes
 * that with ISerializer into a MiniRedBonusResult, then passes it to AddRedBonusResult on the
 * manager.
 */
namespace CoreNS
{
	using Sfs2X.Core;
	using Sfs2X.Entities.Data;
	using Sfs2X.Requests;

	public class MiniSlostsRedBonusExchangeCommand : RawCommand
	{
		public MiniSlostsRedBonusExchangeCommand()
		{	
		}

		[Inject]
		public ISerializer serializer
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

            // Unlike the other response commands, this reads JSON rather than using
            // ISfsSerializer; MiniRedBonusResult carries no SfsConvert keys.
            MiniRedBonusResult redBonusResult = serializer.Deserialize<MiniRedBonusResult>(sfsResult.ToJson());

			// Uses the same concrete cast as the other response commands, so it needs
			// MiniSlotsManager to be the bound implementation.
			MiniSlotsManager miniSlotsManager_ = (MiniSlotsManager) this.miniSlotsManager;
			miniSlotsManager_.AddRedBonusResult(redBonusResult);
		}
	}
}
