// Stand-in for StrangeIoC's mediation: View and EventView register with their context, which injects them and adds their bound Mediator.
using System;
using System.Collections.Generic;
using System.Linq;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.injector.impl;
using UnityEngine;

namespace strange.extensions.mediation.impl
{
	/// <summary>
	/// Which mediator each view type (the exact type) gets.
	/// </summary>
	public class MediationBinder
	{
		readonly Dictionary<Type, MediationBinding> bindings = new Dictionary<Type, MediationBinding>();

		internal MediationBinder()
		{
		}

		public MediationBinding Bind<T>()
		{
			MediationBinding binding;
			if (!bindings.TryGetValue(typeof(T), out binding))
				bindings[typeof(T)] = binding = new MediationBinding();
			return binding;
		}

		public MediationBinding GetBinding<T>()
		{
			MediationBinding binding;
			bindings.TryGetValue(typeof(T), out binding);
			return binding;
		}

		/// <summary>
		/// As StrangeIoC does on a view's registration: first the views below it that have not
		/// registered yet, inactive ones included, deepest last-listed first, then the view itself.
		/// Each is injected; if its type is bound, its mediator (the copied one an Instantiate left
		/// there, or a new one) is injected with the view, then OnRegister.
		/// </summary>
		internal void Mediate(View view, InjectionBinder injectionBinder)
		{
			if (view.mediated)
				return;
			view.mediated = true;
			View[] views = view.GetComponentsInChildren<View>(true);
			for (int i = views.Length - 1; i >= 0; i--)
			{
				if (views[i] == view || views[i].mediated)
					continue;
				views[i].context = views[i].context ?? view.context;
				MediateApart(views[i], injectionBinder);
			}
			injectionBinder.Inject(view, null);
			MediationBinding binding;
			if (!bindings.TryGetValue(view.GetType(), out binding) || binding.mediator == null)
				return;
			Mediator mediator = view.gameObject.GetComponents<Mediator>().FirstOrDefault(m => m.GetType() == binding.mediator && !m.registered)
				?? (Mediator)view.gameObject.AddComponent(binding.mediator);
			mediator.registered = true;
			view.mediator = mediator;
			injectionBinder.Inject(mediator, view);
			mediator.OnRegister();
		}

		/// <summary>
		/// A view that fails to register is logged, as an exception in its own Awake would be,
		/// and the others go on.
		/// </summary>
		internal void MediateApart(View view, InjectionBinder injectionBinder)
		{
			try
			{
				Mediate(view, injectionBinder);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		internal static void Unmediate(View view)
		{
			Mediator mediator = view.mediator;
			view.mediator = null;
			if (mediator == null)
				return;
			mediator.OnRemove();
			UnityEngine.Object.Destroy(mediator);
		}
	}

	public class MediationBinding
	{
		internal Type mediator;

		public MediationBinding To<T>() where T : Mediator
		{
			mediator = typeof(T);
			return this;
		}
	}

	/// <summary>
	/// A MonoBehaviour that registers with its context: on Awake with the nearest ContextView above
	/// it (itself included) whose context is set; on Start, the final try, the same or else
	/// Context.firstContext. A class that declares its own Awake or Start without calling these
	/// only registers through the other one, as in Unity.
	/// </summary>
	public class View : MonoBehaviour
	{
		internal MVCSContext context;
		internal Mediator mediator;
		internal bool mediated;

		protected virtual void Awake()
		{
			Register(false);
		}

		protected virtual void Start()
		{
			Register(true);
		}

		protected virtual void OnDestroy()
		{
			if (context != null)
				context.RemoveView(this);
		}

		void Register(bool finalTry)
		{
			if (context != null)
				return;
			MVCSContext found = null;
			for (Transform t = transform; t != null && found == null; t = t.parent)
			{
				ContextView contextView = t.GetComponent<ContextView>();
				if (contextView != null)
					found = contextView.context as MVCSContext;
			}
			if (found == null && finalTry)
				found = Context.firstContext as MVCSContext;
			if (found == null)
				return;
			context = found;
			found.AddView(this);
		}
	}

	/// <summary>
	/// A view with a dispatcher of its own, which its mediator listens to.
	/// </summary>
	public class EventView : View
	{
		[Inject]
		public IEventDispatcher dispatcher { get; set; }
	}

	public class Mediator : MonoBehaviour
	{
		internal bool registered;

		public virtual void OnRegister()
		{
		}

		public virtual void OnRemove()
		{
		}
	}

	/// <summary>
	/// A mediator that talks to the rest of the program through its context's dispatcher.
	/// </summary>
	public class EventMediator : Mediator
	{
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }
	}
}
