using UnityEngine;

namespace CoreNS
{
	/// <summary>
	/// Callback carrying a GameObject, such as the previous panel to animate.
	/// </summary>
	public delegate void GameObjectCallback (GameObject gameObject);
}
