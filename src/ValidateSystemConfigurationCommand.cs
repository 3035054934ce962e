/*
 * Run throws when the application configuration has no DefaultChallengeConfiguration. When one is
 * set, Run does nothing.
 */
using UnityEngine;
using System;
using strange.extensions.injector.api;

namespace CoreNS {
	public class ValidateSystemConfigurationCommand : RawCommand {
		
		[Inject]
		public ApplicationConfiguration appConfig { get; set;}
		
		public override void Run() {	
			if( appConfig.DefaultChallengeConfiguration == null ){
				// The exception is not caught here, so it propagates to whatever executes the
				// command.
				throw new Exception("DefaultChallengeConfiguration is not defined. Call method SetDefaultChallenge on Class ConfigGame");
			}
		}
	}
}
