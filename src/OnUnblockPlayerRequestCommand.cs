/*
 * Wraps the event's list of strings in a ModifyBlockedPlayersRequest and asks the server, through
 * the mediator, to unblock those players.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;

namespace CoreNS
{
	public class OnUnblockPlayerRequestCommand : RawCommand
	{
		[Inject]
		public ISmartfoxServerMediator sfsMediator { get; set; }

		public override void Run()
		{
			List<string> blockedPlayers = (List<string>)evt.data;

			ModifyBlockedPlayersRequest request = new ModifyBlockedPlayersRequest(blockedPlayers);
			sfsMediator.RequestUnblockPlayers(request);
		}
	}
}
