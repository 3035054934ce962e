// Stand-in for the StrangeIoC namespaces that the game only imports: a namespace needs a type to exist for another assembly.
namespace strange.extensions.dispatcher.api
{
	/// <summary>
	/// Each of these namespaces holds only an empty internal class here, while in StrangeIoC they
	/// hold the library's interfaces and classes, so none of those types exist in this stub.
	/// </summary>
	static class StrangeNamespace
	{
	}
}

namespace strange.extensions.injector.api
{
	static class StrangeNamespace
	{
	}
}

namespace strange.extensions.command.api
{
	static class StrangeNamespace
	{
	}
}

namespace strange.extensions.mediation.api
{
	static class StrangeNamespace
	{
	}
}

namespace strange.extensions.impl
{
	static class StrangeNamespace
	{
	}
}

namespace strange.extensions.signal.api
{
	static class StrangeNamespace
	{
	}
}

namespace strange.extensions.signal.impl
{
	static class StrangeNamespace
	{
	}
}

namespace strange.extensions.promise.api
{
	static class StrangeNamespace
	{
	}
}

namespace strange.extensions.promise.impl
{
	static class StrangeNamespace
	{
	}
}

namespace strange.extensions.pool.api
{
	static class StrangeNamespace
	{
	}
}

namespace strange.extensions.pool.impl
{
	static class StrangeNamespace
	{
	}
}

namespace strange.extensions.implicitBind.api
{
	static class StrangeNamespace
	{
	}
}

namespace strange.extensions.implicitBind.impl
{
	static class StrangeNamespace
	{
	}
}

namespace strange.extensions.sequencer.api
{
	static class StrangeNamespace
	{
	}
}

namespace strange.extensions.sequencer.impl
{
	static class StrangeNamespace
	{
	}
}

namespace strange.extensions.reflector.api
{
	static class StrangeNamespace
	{
	}
}

namespace strange.extensions.reflector.impl
{
	static class StrangeNamespace
	{
	}
}

namespace strange.framework.api
{
	static class StrangeNamespace
	{
	}
}

namespace strange.framework.impl
{
	static class StrangeNamespace
	{
	}
}
