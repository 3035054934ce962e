/*
 * Counts connection checks and asks the server mediator to disconnect when seven checks pass in a
 * row with no confirmation. Start arms the counter, CheckConnectionStatus adds to it, and either
 * Confirm method resets it.
 */
using UnityEngine;

namespace CoreNS
{
	public class ConnectionChecker : IConnectionChecker
	{
		public const int CHECK_TIME_SECONDS = 3;
		private const int MAX_CHECKS_TO_DISCONNECT = 7;

		[Inject]
		public ISmartfoxServerMediator sfsMediator {get;set;}

		private bool isRunning;
		private int checkCount;

		public ConnectionChecker ()
		{
		}

		public void Start()
		{
			isRunning = true;
			ResetCheckCount();
		}

		public void CheckConnectionStatus()
		{
			if(!isRunning)
			{
				return;
			}

			checkCount++;

			// The test is for equality, so Disconnect is called once, on the seventh unconfirmed
			// check. Later checks keep counting without calling it again until the count is reset.
			if(checkCount == MAX_CHECKS_TO_DISCONNECT)
			{
				sfsMediator.Disconnect(new DisconnectionReason("connection_checker"));
			}
		}

		public void ConfirmActionReceived()
		{
			ResetCheckCount();
		}

		public void ConfirmUserStatus()
		{
			ResetCheckCount();
		}

		private void ResetCheckCount()
		{
			checkCount = 0;
		}



	}
}
