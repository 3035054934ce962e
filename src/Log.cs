/*
 * Static logging helpers. Error and Warning write prefixed messages to the Unity console and skip
 * null. Trace with a string or number forwards the text to a DebuggerTracerView registered through
 * RegisterDebugerview, and does nothing before one is registered.
 */
using UnityEngine;

namespace CoreNS {
	public class Log {
		static DebuggerTracerView debugerView;

		public Log() {}

		public static void RegisterDebugerview(DebuggerTracerView _debugerView) {
			debugerView = _debugerView;
		}

		/// <summary>
		/// Prints the Error log in Unity console
		/// </summary>
		public static void Error(object t) {
			if (t == null) {
				return;
			}
			UnityEngine.Debug.LogError("[ERROR] " + t);
		}

		public static void Warning(object t) {
			if (t == null) {
				return;
			}
			UnityEngine.Debug.LogWarning("[WARNING] " + t);
		}

		public static void Trace(string t) {
			if (null != debugerView) {
				debugerView.AddText(t);
			}

		}

		public static void Trace(object t) {
		}

		public static void Trace(int t) {
			Trace(string.Empty + t);
		}

		public static void Trace(float t) {
			Trace(string.Empty + t);
		}

		public static void Trace(double t) {
			Trace(t.ToString());
		}
	}
}
