// Stand-in for StrangeIoC's ContextView: the MonoBehaviour that roots a context; destroying it removes the context.
using strange.extensions.context.api;
using UnityEngine;

namespace strange.extensions.context.impl
{
	/// <summary>
	/// Views below this object register with its context. Subclasses create the context in their
	/// own Awake or Start.
	/// </summary>
	public class ContextView : MonoBehaviour
	{
		public IContext context { get; set; }

		protected virtual void OnDestroy()
		{
			Context removed = context as Context;
			if (removed != null)
				removed.OnRemove();
		}
	}
}
