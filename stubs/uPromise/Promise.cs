// Stands in for uPromise's Promise<T>: the read side of a Deferred<T>, with chainable Done and Fail handlers.
using System;
using System.Collections.Generic;

namespace uPromise
{
    /// <summary>
    /// Settles once, through its Deferred. Handlers run in the order they were added; one added after
    /// settling runs at once. Done and Fail return this promise, so calls chain. Reject() carries no
    /// error, so a Fail handler that takes one receives null.
    /// </summary>
    public class Promise<T>
    {
        bool settled;
        bool resolved;
        T value;
        readonly List<Action<T>> doneHandlers = new List<Action<T>>();
        readonly List<Action<object>> failHandlers = new List<Action<object>>();

        public Promise<T> Done(Action handler)
        {
            return Done(v => handler());
        }

        public Promise<T> Done(Action<T> handler)
        {
            if (!settled)
            {
                doneHandlers.Add(handler);
            }
            else if (resolved)
            {
                handler(value);
            }
            return this;
        }

        public Promise<T> Fail(Action handler)
        {
            return Fail(e => handler());
        }

        public Promise<T> Fail(Action<object> handler)
        {
            if (!settled)
            {
                failHandlers.Add(handler);
            }
            else if (!resolved)
            {
                handler(null);
            }
            return this;
        }

        internal void Settle(bool asResolved, T result)
        {
            if (settled)
            {
                return;
            }
            settled = true;
            resolved = asResolved;
            value = result;
            if (resolved)
            {
                foreach (Action<T> handler in doneHandlers)
                {
                    handler(value);
                }
            }
            else
            {
                foreach (Action<object> handler in failHandlers)
                {
                    handler(null);
                }
            }
            doneHandlers.Clear();
            failHandlers.Clear();
        }
    }
}
