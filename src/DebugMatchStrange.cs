/*
 * Creates and starts a DebugMatchContext from a coroutine one second after the component's Start,
 * not during Awake.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace CoreNS
{
	public class DebugMatchStrange : ContextViewBase
	{
		private void Awake()
		{
			
		}
		
		private void Start()
		{
			StartCoroutine( DeferredStart() );
		}
		
		private IEnumerator DeferredStart()
		{
			yield return new WaitForSeconds( 1.0f );
			
			context = new DebugMatchContext(this, true);
			context.Start();
		}
	}
}
