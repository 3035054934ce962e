/*
 * Turns command names into event names by adding a fixed prefix, and refuses to issue the same
 * command twice from one instance. Actions can be turned into events through their Type string.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class EventGenerator : IEventGenerator
	{
		public static string EVENT_PREFIX = "EVENT_GENERATOR_PREFIX_";

		private List<string> cmdList;

		public EventGenerator()
		{
			cmdList = new List<string>();
		}

		/// <summary>
		/// The command "X" yields "EVENT_GENERATOR_PREFIX_X". A second call with "X" on the same
		/// instance throws, because each accepted command is recorded in cmdList.
		/// </summary>
		public string GenerateExtensionEvent(string cmd)
		{
			string result = EVENT_PREFIX + cmd;
			if (!ValidateCmd(cmd))
			{
				throw new Exception("[EventGenerator] There are 2 extension responses with the same (cmd). Please check CoreContext.MapCommands ");
			}
			cmdList.Add(cmd);
			return result;
		}

		/// <summary>
		/// T needs a public parameterless constructor; a temporary instance is built only to read
		/// its Type.
		/// </summary>
		public string GenerateEventFromOptionalAction<T>() where T : IAction
		{
			IAction instance = (IAction)Activator.CreateInstance(typeof(T));
			string result = GenerateEventFromOptionalType(instance.Type);
			return result;
		}

		public string GenerateEventFromOptionalType(string actionType)
		{
			return GenerateExtensionEvent(actionType);
		}

		private bool ValidateCmd(string cmd)
		{
			return !cmdList.Contains(cmd);
		}
	}
}
