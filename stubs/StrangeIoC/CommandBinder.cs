// Stand-in for StrangeIoC's command binder: event keys bound to EventCommands, run in parallel or in sequence, Once, Retain/Release.
using System;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.injector.impl;

namespace strange.extensions.command.impl
{
	/// <summary>
	/// A context's commands. When the context's dispatcher fires a bound key, each command is a new
	/// instance, given the event as evt, injected (dispatcher = the context's dispatcher), then
	/// executed. Commands that run side by side are independent: one that throws is logged and the
	/// others still run. In a sequence an exception goes to whoever dispatched, as in Unity, where
	/// the message that dispatched logs it.
	/// </summary>
	public class CommandBinder
	{
		readonly Dictionary<object, CommandBinding> bindings = new Dictionary<object, CommandBinding>();
		readonly InjectionBinder injectionBinder;

		internal CommandBinder(InjectionBinder injectionBinder)
		{
			this.injectionBinder = injectionBinder;
		}

		/// <summary>
		/// Binding a key again adds to the commands already bound to it.
		/// </summary>
		public CommandBinding Bind(object key)
		{
			CommandBinding binding;
			if (!bindings.TryGetValue(key, out binding))
				bindings[key] = binding = new CommandBinding();
			return binding;
		}

		public CommandBinding GetBinding(object key)
		{
			CommandBinding binding;
			bindings.TryGetValue(key, out binding);
			return binding;
		}

		internal void ReactTo(IEvent evt)
		{
			CommandBinding binding;
			if (!bindings.TryGetValue(evt.type, out binding))
				return;
			if (binding.once)
				bindings.Remove(evt.type);
			Type[] commands = binding.commands.ToArray();
			if (binding.sequence)
				new Sequence(this, commands, evt).Next();
			else
				foreach (Type type in commands)
				{
					try
					{
						Create(type, evt).Execute();
					}
					catch (Exception e)
					{
						UnityEngine.Debug.LogException(e);
					}
				}
		}

		internal EventCommand Create(Type type, IEvent evt)
		{
			EventCommand command = (EventCommand)injectionBinder.Instantiate(type);
			command.evt = evt;
			injectionBinder.Inject(command, null);
			return command;
		}
	}

	public class CommandBinding
	{
		internal readonly List<Type> commands = new List<Type>();
		internal bool sequence;
		internal bool once;

		public CommandBinding To<T>() where T : EventCommand
		{
			commands.Add(typeof(T));
			return this;
		}

		public CommandBinding InSequence()
		{
			sequence = true;
			return this;
		}

		public CommandBinding InParallel()
		{
			sequence = false;
			return this;
		}

		/// <summary>
		/// The binding is removed when it first fires.
		/// </summary>
		public CommandBinding Once()
		{
			once = true;
			return this;
		}
	}

	/// <summary>
	/// Runs the commands of one firing in order; a command still retained after Execute holds the
	/// rest until its Release.
	/// </summary>
	sealed class Sequence
	{
		readonly CommandBinder binder;
		readonly Type[] commands;
		readonly IEvent evt;
		int next;

		internal Sequence(CommandBinder binder, Type[] commands, IEvent evt)
		{
			this.binder = binder;
			this.commands = commands;
			this.evt = evt;
		}

		internal void Next()
		{
			while (next < commands.Length)
			{
				EventCommand command = binder.Create(commands[next++], evt);
				command.Execute();
				if (command.retained)
				{
					command.sequence = this;
					return;
				}
			}
		}
	}

	public class EventCommand
	{
		internal bool retained;
		internal Sequence sequence;

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		/// <summary>
		/// The event that fired the command.
		/// </summary>
		public IEvent evt { get; set; }

		public virtual void Execute()
		{
		}

		/// <summary>
		/// Keeps the command going after Execute returns: in a sequence, the next command waits for Release.
		/// </summary>
		public void Retain()
		{
			retained = true;
		}

		public void Release()
		{
			retained = false;
			Sequence waiting = sequence;
			sequence = null;
			if (waiting != null)
				waiting.Next();
		}
	}
}
