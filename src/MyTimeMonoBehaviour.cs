/*
 * Keeps the time of the previous frame: it is set at Start and refreshed on each Update after the
 * elapsed milliseconds are measured.
 */
using System;
using UnityEngine;

namespace CoreNS
{
	public class MyTimeMonoBehaviour : MonoBehaviour
	{
		private DateTime dateTime;

		void Start ()
		{
			dateTime = DateTime.Now;
		}

		void Update ()
		{
			int timeElapsed = (int)DateTime.Now.Subtract (dateTime).TotalMilliseconds;
			dateTime = DateTime.Now;
		}
	}
}
