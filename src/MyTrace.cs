/*
 * Text-tracing helpers. Most overloads turn their argument into a string and pass it to
 * myTrace(string); LogWarning is the one method here that writes through Unity's Debug.LogWarning.
 */
using System;
using UnityEngine;

namespace CoreNS
{
	public class MyTrace
	{
		/// <summary>
		/// t must not be null, because ToString is called on it directly. Trace(object) is the
		/// overload that writes null as text.
		/// </summary>
		public static void errorTrace (System.Object t)
		{
			myTrace ("********* ERROR *********");
			myTrace ("******* ERROR *******");
			myTrace (t.ToString ());
			myTrace ("******* ERROR *******");
			myTrace ("********* ERROR *********");
		}
		
		public static void Warning (System.Object t)
		{
			myTrace ("[WARNING] " + t.ToString ());	
		}
		
		
		public static void myTrace (string t)
		{

		}
		
		public static void myTrace (int t)
		{
			myTrace (t.ToString ());
		}
		
		public static void myTrace (float t)
		{
			myTrace (t.ToString ());
		}		
		
		public static void myTrace (bool t)
		{
			if (t == true) {
				myTrace ("true");
			} else {
				myTrace ("false");
			}
		}
		
		public static void myTrace (object t)
		{			
			myTrace (t.ToString ());
		}
		
		public static void Trace (string t)
		{
		}
		
		public static void Trace (int t)
		{
			myTrace (t.ToString ());
		}
		
		public static void Trace (float t)
		{
			myTrace (t.ToString ());
		}
		
		public static void Trace (bool t)
		{
			if (t == true) {
				myTrace ("true");
			} else {
				myTrace ("false");
			}
		}
		
		public static void Trace (object t)
		{
			if (t == null) {
				myTrace ("null");
			} else {
				myTrace (t.ToString ());				
			}
		}

		public static void LogWarning (System.Object t)
		{
			Debug.LogWarning (t.ToString ());
		}
        
        
	}
}
