/*
 * A null-object handler whose Handle ignores every action.
 */
using UnityEngine;

namespace CoreNS
{
	public class NullOptionalActionHandle : IOptionalActionHandle
	{
        public NullOptionalActionHandle ()
		{
		}

		public void Handle(IAction action)
		{
		}
	}
}
