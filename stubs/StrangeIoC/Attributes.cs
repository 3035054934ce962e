// Stand-in for StrangeIoC's injection attributes, which live in the global namespace: [Inject], [Inject(name)], [PostConstruct], [Construct].
using System;

/// <summary>
/// Marks a property that the context's injection binder fills; a name picks a named binding
/// (ContextKeys.CONTEXT_DISPATCHER, CONTEXT_VIEW, CROSS_CONTEXT_DISPATCHER).
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class Inject : Attribute
{
	public Inject()
	{
	}

	public Inject(object name)
	{
		this.name = name;
	}

	public object name { get; set; }
}

/// <summary>
/// Marks a method called once the object's properties have been injected.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class PostConstruct : Attribute
{
}

/// <summary>
/// Marks the constructor the injection binder calls, with its parameters resolved from the bindings.
/// </summary>
[AttributeUsage(AttributeTargets.Constructor)]
public class Construct : Attribute
{
}
