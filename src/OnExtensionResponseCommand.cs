/*
 * Routes each server extension response. An EventGenerator turns the response's cmd into an event
 * name, and the unchanged payload is redispatched under that name, so a command bound to it
 * receives the IExtensionResponse as evt.data.
 */
using Sfs2X.Core;
using Sfs2X.Requests;

namespace CoreNS
{
	public class OnExtensionResponseCommand : RawCommand
	{
		[Inject]
		public IActionProvider actionProvider { get; set; }

		[Inject]
		public IActionResolver actionResolver { get; set; }

		public override void Run()
		{
			IEventGenerator eventGenerator = new EventGenerator();

			IExtensionResponse extensionResponse = (IExtensionResponse)evt.data;
			string responseEvent = eventGenerator.GenerateExtensionEvent(extensionResponse.cmd);
			dispatcher.Dispatch(responseEvent, evt.data);
		}
	}
}
