/*
 * Asks the server mediator to enter a match; the resync context runs it once on start.
 */
using UnityEngine;

namespace CoreNS
{
	public class RequestEnterMatchCommand : RawCommand
    {	
		[Inject]
		public ISmartfoxServerMediator sfsMediator { get; set; }

		public override void Run()
		{ 
			sfsMediator.RequestEnterMatch();
		}
	}
}
