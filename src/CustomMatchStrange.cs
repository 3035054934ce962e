using UnityEngine;

namespace CoreNS
{
	/// <summary>
	/// A generic context for regular MVCS.
	/// </summary>
	public class CustomMatchStrange : ContextViewBase
	{
		public GameObject panelLoaderGameObjectBase;

		/// <summary>
		/// The context is created and started in Awake, so its bindings exist before other
		/// components run Start.
		/// </summary>
		void Awake ()
		{
			context = new CustomMatchContext (this, true);
			context.Start ();
		}
	}
}
