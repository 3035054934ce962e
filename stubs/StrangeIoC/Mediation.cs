// Stand-in for StrangeIoC's mediation: View and EventView register with their context, which injects them and adds their bound Mediator.
using System;
using System.Collections.Generic;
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
		/// Injects the view; if its type is bound, adds the mediator to the view's GameObject,
		/// injects it (with the view) and calls OnRegister.
		/// </summary>
		internal void Mediate(View view, InjectionBinder injectionBinder)
		{
			injectionBinder.Inject(view, null);
			MediationBinding binding;
			if (!bindings.TryGetValue(view.GetType(), out binding) || binding.mediator == null)
				return;
			Mediator mediator = (Mediator)view.gameObject.AddComponent(binding.mediator);
			view.mediator = mediator;
			injectionBinder.Inject(mediator, view);
			mediator.OnRegister();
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
