/*
 * Empty subclass of strange's ContextView, adding only a parameterless constructor.
 */
using strange.extensions.context.impl;

namespace CoreNS {
	public class ContextViewBase :ContextView
	{
		public ContextViewBase() {}
	}
}
