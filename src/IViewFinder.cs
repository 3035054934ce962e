/*
 * Locates the UI root object and its components, either generically or as UIRoot.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IViewFinder
	{
		GameObject  UIRoot ();
		T GetUIRootComponent<T> () where T : Component;
		UIRoot GetUIRootComponent ();
	}
}
