// Stand-in for NGUI's EventDelegate: a list entry holding a callback, added once and run in order.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	readonly Callback callback;

	EventDelegate(Callback callback)
	{
		this.callback = callback;
	}

	/// <summary>
	/// Adds the callback unless an equal one is already in the list.
	/// </summary>
	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		EventDelegate existing = list.Find(d => d.callback == callback);
		if (existing != null)
			return existing;
		EventDelegate added = new EventDelegate(callback);
		list.Add(added);
		return added;
	}

	/// <summary>
	/// Runs the callbacks in the list as it is now; ones added while running wait for the next call.
	/// </summary>
	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray())
			d.callback();
	}
}
