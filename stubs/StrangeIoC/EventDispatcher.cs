// Stand-in for StrangeIoC's event dispatcher: IEventDispatcher, IEvent, the two listener kinds, and the dispatcher that fires a context's commands and crosses the bridge.
using System;
using System.Collections.Generic;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace strange.extensions.dispatcher.eventdispatcher.api
{
	public delegate void EventCallback(IEvent payload);

	public delegate void EmptyCallback();

	public interface IEvent
	{
		object type { get; }
		object target { get; }
		object data { get; }
	}

	public interface IEventDispatcher
	{
		void Dispatch(object eventType);
		void Dispatch(object eventType, object data);
		void AddListener(object eventType, EventCallback callback);
		void AddListener(object eventType, EmptyCallback callback);
		void RemoveListener(object eventType, EventCallback callback);
		void RemoveListener(object eventType, EmptyCallback callback);
	}
}

namespace strange.extensions.dispatcher.eventdispatcher.impl
{
	/// <summary>
	/// Calls the listeners of an event key in the order they were added. A context's own dispatcher
	/// also fires the context's commands for the key (before the listeners) and relays a bridged key
	/// to the other contexts; the cross-context dispatcher relays every key to every context.
	/// </summary>
	public class EventDispatcher : IEventDispatcher
	{
		readonly Dictionary<object, List<Delegate>> listeners = new Dictionary<object, List<Delegate>>();
		internal MVCSContext context;
		internal bool crossContext;

		public void Dispatch(object eventType)
		{
			Dispatch(eventType, null);
		}

		public void Dispatch(object eventType, object data)
		{
			Deliver(eventType, data);
			if (crossContext || (context != null && context.crossContextBridge.keys.Contains(eventType)))
				MVCSContext.Relay(eventType, data, context);
		}

		/// <summary>
		/// Fires this dispatcher's commands and listeners for one event, without relaying it.
		/// A listener added during the dispatch waits for the next one; one removed is not called.
		/// </summary>
		internal void Deliver(object eventType, object data)
		{
			IEvent evt = new DispatchedEvent(eventType, this, data);
			if (context != null)
				context.commandBinder.ReactTo(evt);
			List<Delegate> list;
			if (!listeners.TryGetValue(eventType, out list))
				return;
			foreach (Delegate callback in list.ToArray())
			{
				if (!list.Contains(callback))
					continue;
				EventCallback withEvent = callback as EventCallback;
				if (withEvent != null)
					withEvent(evt);
				else
					((EmptyCallback)callback)();
			}
		}

		public void AddListener(object eventType, EventCallback callback)
		{
			Add(eventType, callback);
		}

		public void AddListener(object eventType, EmptyCallback callback)
		{
			Add(eventType, callback);
		}

		public void RemoveListener(object eventType, EventCallback callback)
		{
			Remove(eventType, callback);
		}

		public void RemoveListener(object eventType, EmptyCallback callback)
		{
			Remove(eventType, callback);
		}

		void Add(object eventType, Delegate callback)
		{
			List<Delegate> list;
			if (!listeners.TryGetValue(eventType, out list))
				listeners[eventType] = list = new List<Delegate>();
			if (callback != null && !list.Contains(callback))
				list.Add(callback);
		}

		void Remove(object eventType, Delegate callback)
		{
			List<Delegate> list;
			if (listeners.TryGetValue(eventType, out list))
				list.Remove(callback);
		}
	}

	sealed class DispatchedEvent : IEvent
	{
		internal DispatchedEvent(object type, object target, object data)
		{
			this.type = type;
			this.target = target;
			this.data = data;
		}

		public object type { get; private set; }
		public object target { get; private set; }
		public object data { get; private set; }
	}
}
