/*
 * Registers services, mediators and commands into a StrangeIoC MVCSContext, with one call for
 * each.
 */
using UnityEngine;
using strange.extensions.context.impl;

namespace CoreNS
{
	public interface IContextLoader{
		void LoadServices (MVCSContext context);
		void LoadMediators (MVCSContext context);
		void LoadCommands (MVCSContext context);
	}
}
