// Stand-in for StrangeIoC's injection binder: Bind/To/ToValue/ToSingleton/CrossContext, [Inject] properties, [Construct] constructors and [PostConstruct] methods.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using strange.extensions.mediation.impl;

namespace strange.extensions.injector.impl
{
	/// <summary>
	/// One context's bindings. A lookup tries the context's own bindings, then the cross-context
	/// ones, which all contexts share. A binding is always resolved and injected by the binder that
	/// made it, so a cross-context service gets the dependencies (and the CONTEXT_DISPATCHER) of the
	/// context that bound it, whichever context asks first.
	/// </summary>
	public class InjectionBinder
	{
		internal static readonly Dictionary<(Type, object), InjectionBinding> crossContextBindings = new Dictionary<(Type, object), InjectionBinding>();
		static readonly ConditionalWeakTable<object, object> injected = new ConditionalWeakTable<object, object>();
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		readonly Dictionary<(Type, object), InjectionBinding> bindings = new Dictionary<(Type, object), InjectionBinding>();

		public InjectionBinding Bind<T>()
		{
			return Bind(typeof(T), null);
		}

		internal InjectionBinding Bind(Type type, object name)
		{
			InjectionBinding binding = new InjectionBinding(this, type, name);
			bindings[(type, name)] = binding;
			return binding;
		}

		internal void MoveToCrossContext(InjectionBinding binding)
		{
			(Type, object) key = (binding.type, binding.name);
			if (bindings.TryGetValue(key, out InjectionBinding local) && local == binding)
				bindings.Remove(key);
			crossContextBindings[key] = binding;
		}

		public T GetInstance<T>()
		{
			return (T)GetInstance(typeof(T), null);
		}

		public T GetInstance<T>(object name)
		{
			return (T)GetInstance(typeof(T), name);
		}

		internal object GetInstance(Type type, object name)
		{
			InjectionBinding binding;
			if (!bindings.TryGetValue((type, name), out binding) && !crossContextBindings.TryGetValue((type, name), out binding))
				throw new InvalidOperationException("StrangeIoC: nothing is bound to " + type.FullName + (name == null ? "" : " named " + name));
			return binding.GetInstance();
		}

		/// <summary>
		/// Creates an object through its [Construct] constructor, or its constructor without parameters.
		/// </summary>
		internal object Instantiate(Type type)
		{
			foreach (ConstructorInfo constructor in type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (constructor.IsDefined(typeof(Construct), false))
				{
					object[] args = constructor.GetParameters().Select(p => GetInstance(p.ParameterType, null)).ToArray();
					return constructor.Invoke(BindingFlags.DoNotWrapExceptions, null, args, null);
				}
			}
			return Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		/// <summary>
		/// Fills the [Inject] properties of every class in the object's hierarchy (a property hidden
		/// with `new` and the one it hides are both filled), then calls its [PostConstruct] methods,
		/// base class first. An object is injected once: later calls do nothing. For a mediator, a
		/// property whose type the view is gets the view.
		/// </summary>
		internal void Inject(object target, View view)
		{
			if (target == null || injected.TryGetValue(target, out object _))
				return;
			injected.Add(target, null);
			List<Type> hierarchy = new List<Type>();
			for (Type t = target.GetType(); t != null; t = t.BaseType)
				hierarchy.Insert(0, t);
			foreach (Type t in hierarchy)
			{
				foreach (PropertyInfo property in t.GetProperties(Members))
				{
					Inject attribute = property.GetCustomAttribute<Inject>();
					if (attribute == null)
						continue;
					bool isView = view != null && attribute.name == null && typeof(View).IsAssignableFrom(property.PropertyType)
						&& property.PropertyType.IsInstanceOfType(view);
					property.SetValue(target, isView ? view : GetInstance(property.PropertyType, attribute.name));
				}
			}
			foreach (Type t in hierarchy)
				foreach (MethodInfo method in t.GetMethods(Members))
					if (method.IsDefined(typeof(PostConstruct), false))
						method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class InjectionBinding
	{
		readonly InjectionBinder binder;
		internal readonly Type type;
		internal readonly object name;
		Type concrete;
		bool isValue;
		object value;
		bool singleton;
		bool constructing;

		internal InjectionBinding(InjectionBinder binder, Type type, object name)
		{
			this.binder = binder;
			this.type = type;
			this.name = name;
			concrete = type;
		}

		public InjectionBinding To<T>()
		{
			if (!type.IsAssignableFrom(typeof(T)))
				throw new InvalidOperationException("StrangeIoC: " + typeof(T).FullName + " is not a " + type.FullName);
			concrete = typeof(T);
			return this;
		}

		public InjectionBinding ToValue(object o)
		{
			isValue = true;
			value = o;
			return this;
		}

		public InjectionBinding ToSingleton()
		{
			singleton = true;
			return this;
		}

		public InjectionBinding CrossContext()
		{
			binder.MoveToCrossContext(this);
			return this;
		}

		/// <summary>
		/// A value is injected when first handed out; a singleton is created on first request and
		/// kept before it is injected, so a cycle through properties gets the same instance; any
		/// other binding gives a new object each time. A cycle through [Construct] constructors
		/// cannot be resolved and throws.
		/// </summary>
		internal object GetInstance()
		{
			if (isValue)
			{
				binder.Inject(value, null);
				return value;
			}
			if (singleton && value != null)
				return value;
			if (constructing)
				throw new InvalidOperationException("StrangeIoC: the constructor of " + concrete.FullName + " needs a " + type.FullName + " itself");
			object o;
			constructing = true;
			try
			{
				o = binder.Instantiate(concrete);
			}
			finally
			{
				constructing = false;
			}
			if (singleton)
				value = o;
			binder.Inject(o, null);
			return o;
		}
	}
}
