/*
 * Runs callbacks after a delay in milliseconds, once or repeatedly, on coroutines hosted by one
 * GameObject that survives scene loads. Each timer gets a fresh id from maxId, and three
 * dictionaries under that id hold its callback, its enabled flag and its persistence flag.
 * Cancelling only clears the enabled flag; the waiting coroutine still waits out its delay, then
 * finds the flag off and does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace CoreNS
{
	public class MyTimer
	{
		private static Dictionary<int, BasicDelegate>  myDelegates = new Dictionary<int, BasicDelegate> ();
		private static Dictionary<int, bool>          myPersistent = new Dictionary<int, bool> ();
		private static Dictionary<int, bool>          myEnables = new Dictionary<int, bool> ();
		private static int maxId = 1;
		private const string MY_TIMER_VIEW_NAME				= "My Timer";
		private static GameObject _instance = null;
		private static MyMonoBehaviour _mono;

		/// <summary>
		/// A time of 250 waits 0.25 s. An interval then schedules its next period in a new
		/// coroutine, while a one-shot timer clears its entries so that ClearScene treats it as
		/// spent.
		/// </summary>
		private static IEnumerator StartMyDelegate (int id, int time, bool repeat)
		{
			yield return new WaitForSeconds (time / 1000.0f);
			if (
				myEnables.ContainsKey (id)
				&& myDelegates.ContainsKey (id)
				&& myEnables [id]
			) {
				myDelegates [id]();
				if (repeat) {
					Mono ().StartCoroutine (StartMyDelegate (id, time, true));
				}
				else{
					myDelegates [id] = null;
					myEnables [id] = false;
					myPersistent [id] = false;
				}
			}
		}

		public static void Init ()
		{
			Mono ();
		}

		/// <summary>
		/// The host GameObject is created on first use and marked DontDestroyOnLoad, so timers keep
		/// running across scene changes until ClearScene disables them.
		/// </summary>
		private static MonoBehaviour Mono ()
		{
			if (_instance == null) {
				_instance = new GameObject (MY_TIMER_VIEW_NAME);
				GameObject.DontDestroyOnLoad (_instance);
				_mono = _instance.AddComponent<MyMonoBehaviour> ();
			}
			return _mono;
		}

		public static int setTimeout (BasicDelegate f, int time, bool persistent = false)
		{
			int id = newId ();
			myDelegates [id] = f;
			myEnables [id] = true;
			myPersistent [id] = persistent;
			Mono ().StartCoroutine (StartMyDelegate (id, time, false));
			return id;
		}

		public static int Defer (BasicDelegate f)
		{
			return setTimeout (f, 0, false);
		}

		public static int setInterval (BasicDelegate f, int time, bool persistent = false)
		{
			int id = newId ();
			myDelegates [id] = f;
			myEnables [id] = true;
			myPersistent [id] = persistent;
			Mono ().StartCoroutine (StartMyDelegate (id, time, true));
			return id;
		}

		/// <summary>
		/// Disables every non-persistent id from 1 to maxId − 1; persistent timers keep running.
		/// </summary>
		public static void ClearScene ()
		{
			for (int i = 1; i < maxId; i++) {
				if (myEnables.ContainsKey (i) && (false == myPersistent [i])) {
					myDelegates [i] = null;
					myEnables [i] = false;
				}
			}
		}

		public static void clearTimeout (int id)
		{
			if (myEnables.ContainsKey (id)) {
				myEnables [id] = false;
			}
		}

		public static void clearInterval (int id)
		{
			if (myEnables.ContainsKey (id)) {
				myEnables [id] = false;
			}
		}

		private static int newId ()
		{
			int ret = maxId;
			maxId ++;
			return ret;
		}
    
	}
}
