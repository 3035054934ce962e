// Stand-in for StrangeIoC's contexts: IContext, ContextKeys, ContextEvent, Context.firstContext, MVCSContext with its binders, and the cross-context bridge.
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace strange.extensions.context.api
{
	public interface IContext
	{
		void Start();
	}

	/// <summary>
	/// Names of the bindings every context makes: its dispatcher, its ContextView's GameObject, and
	/// the dispatcher that reaches every context.
	/// </summary>
	public enum ContextKeys
	{
		CONTEXT_VIEW,
		CONTEXT_DISPATCHER,
		CROSS_CONTEXT_DISPATCHER
	}

	public enum ContextEvent
	{
		START
	}
}

namespace strange.extensions.context.impl
{
	public abstract class Context : IContext
	{
		/// <summary>
		/// The first context created, which owns what contexts share; null again once it is removed.
		/// </summary>
		public static Context firstContext { get; protected set; }

		public abstract void Start();

		public abstract void OnRemove();
	}

	/// <summary>
	/// A context with injection, command and mediation binders. Start maps the bindings
	/// (mapBindings), mediates the views that registered before that, then, with autoStartup,
	/// dispatches ContextEvent.START on the context's dispatcher.
	/// </summary>
	public class MVCSContext : Context
	{
		static readonly List<MVCSContext> contexts = new List<MVCSContext>();
		static readonly HashSet<object> relaying = new HashSet<object>();
		static CrossContextBridge bridge = new CrossContextBridge();

		readonly bool autoStartup;
		readonly EventDispatcher dispatcher;
		readonly List<View> waitingViews = new List<View>();
		readonly GameObject contextView;
		bool started;
		bool mapped;

		public InjectionBinder injectionBinder { get; private set; }
		public CommandBinder commandBinder { get; private set; }
		public MediationBinder mediationBinder { get; private set; }

		/// <summary>
		/// Event keys relayed between contexts; one bridge shared by every context.
		/// </summary>
		public CrossContextBridge crossContextBridge
		{
			get { return bridge; }
		}

		public MVCSContext() : this(null, true)
		{
		}

		public MVCSContext(MonoBehaviour view, bool autoStartup)
		{
			this.autoStartup = autoStartup;
			contextView = view == null ? null : view.gameObject;
			if (firstContext == null)
				firstContext = this;
			contexts.Add(this);
			injectionBinder = new InjectionBinder();
			commandBinder = new CommandBinder(injectionBinder);
			mediationBinder = new MediationBinder();
			dispatcher = new EventDispatcher();
			dispatcher.context = this;
			injectionBinder.Bind<IEventDispatcher>().To<EventDispatcher>();
			injectionBinder.Bind(typeof(IEventDispatcher), ContextKeys.CONTEXT_DISPATCHER).ToValue(dispatcher);
			injectionBinder.Bind(typeof(GameObject), ContextKeys.CONTEXT_VIEW).ToValue(view == null ? null : view.gameObject);
			if (firstContext == this)
			{
				EventDispatcher crossContextDispatcher = new EventDispatcher();
				crossContextDispatcher.crossContext = true;
				injectionBinder.Bind(typeof(IEventDispatcher), ContextKeys.CROSS_CONTEXT_DISPATCHER).ToValue(crossContextDispatcher).CrossContext();
			}
		}

		protected virtual void mapBindings()
		{
		}

		public override void Start()
		{
			if (started)
				return;
			started = true;
			mapBindings();
			mapped = true;
			foreach (View view in waitingViews.ToArray())
				if (view != null)
					mediationBinder.Mediate(view, injectionBinder);
			waitingViews.Clear();
			// The scene's objects have all woken before its first Start, so every view below the
			// ContextView has registered by the time START is dispatched.
			if (contextView != null)
			{
				foreach (View view in contextView.GetComponentsInChildren<View>(true))
				{
					if (view.context != null)
						continue;
					view.context = this;
					mediationBinder.MediateApart(view, injectionBinder);
				}
			}
			if (autoStartup)
				dispatcher.Dispatch(ContextEvent.START);
		}

		/// <summary>
		/// Called when the ContextView is destroyed. Removing the first context clears what contexts
		/// share, so a program can start again in the same process.
		/// </summary>
		public override void OnRemove()
		{
			contexts.Remove(this);
			if (firstContext != this)
				return;
			firstContext = null;
			contexts.Clear();
			relaying.Clear();
			bridge = new CrossContextBridge();
			InjectionBinder.crossContextBindings.Clear();
		}

		/// <summary>
		/// Registers a view: injected and mediated at once, or once mapBindings is done.
		/// </summary>
		public void AddView(View view)
		{
			if (mapped)
				mediationBinder.Mediate(view, injectionBinder);
			else if (!waitingViews.Contains(view))
				waitingViews.Add(view);
		}

		public void RemoveView(View view)
		{
			waitingViews.Remove(view);
			MediationBinder.Unmediate(view);
		}

		/// <summary>
		/// Delivers an event to every live context's dispatcher but the sender's, once: while a key
		/// is being relayed, dispatching it again does not relay it again.
		/// </summary>
		internal static void Relay(object eventType, object data, MVCSContext sender)
		{
			if (!relaying.Add(eventType))
				return;
			try
			{
				foreach (MVCSContext context in contexts.ToArray())
					if (context != sender && contexts.Contains(context))
						context.dispatcher.Deliver(eventType, data);
			}
			finally
			{
				relaying.Remove(eventType);
			}
		}
	}

	/// <summary>
	/// The event keys that cross between contexts: a bound key dispatched on any context's
	/// dispatcher also reaches every other context's listeners and commands.
	/// </summary>
	public class CrossContextBridge
	{
		internal readonly HashSet<object> keys = new HashSet<object>();

		internal CrossContextBridge()
		{
		}

		public void Bind(object key)
		{
			keys.Add(key);
		}
	}
}
