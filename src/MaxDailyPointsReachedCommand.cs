/*
 * Reacts to a server notice that the daily points limit was reached. The extension payload is
 * deserialized into a MaxDailyPointsReachedResponse and pushed to the injected DailyPointsFlag.
 */
using Sfs2X.Entities.Data;

namespace CoreNS
{
	public class MaxDailyPointsReachedCommand : RawCommand
	{
		[Inject]
		public ISfsSerializer sfsSerializer { get; set; }

		[Inject]
		public DailyPointsFlag dailyPointsFlag { get; set; }

		public override void Run()
		{
			IExtensionResponse extensionResponse = (IExtensionResponse)evt.data;
			ISFSObject data = extensionResponse.data;

			MaxDailyPointsReachedResponse maxDailyPointsReachedResponse = 
				sfsSerializer.Deserialize<MaxDailyPointsReachedResponse>
				(new MaxDailyPointsReachedResponse(), data);

			// The whole response object is passed on, and none of its fields are read in this
			// command.
			dailyPointsFlag.PushMaxPointsReached(maxDailyPointsReachedResponse);
		}
	}
}
