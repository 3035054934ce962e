namespace CoreNS
{
	using Sfs2X.Core;
	using Sfs2X.Entities.Data;
	using Sfs2X.Requests;

	public class MiniSlotsSpinResponseCommand : RawCommand
	{
		public MiniSlotsSpinResponseCommand()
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

			// Keys r, j, b, m, rb, rm and sf map through SfsConvert attributes. Changing a key on
			// either side breaks the mapping.
			MiniSpinResult spinResult = sfsSerializer.Deserialize<MiniSpinResult>(new MiniSpinResult(), sfsResult);

			MiniSlotsManager miniSlotsManager_ = (MiniSlotsManager) this.miniSlotsManager;
			miniSlotsManager_.AddSpinResult(spinResult);
		}
	}
}
