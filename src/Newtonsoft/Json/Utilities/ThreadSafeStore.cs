/*
 * Caches values produced by a creator function, one per key, using copy-on-write. Reads check the
 * current dictionary without locking. Each addition builds a new dictionary under a lock and swaps
 * the reference, so a dictionary already visible to readers is never modified.
 */
namespace Newtonsoft.Json.Utilities
{
	using System;
	using System.Collections.Generic;

	internal class ThreadSafeStore<TKey, TValue>
	{
		private Dictionary<TKey, TValue> _store;
		private readonly Func<TKey, TValue> _creator;
		private readonly object _lock = new object();

		public ThreadSafeStore(Func<TKey, TValue> creator)
		{
			if (creator == null)
			{
				throw new ArgumentNullException("creator");
			}
			_creator = creator;
		}

		public TValue Get(TKey key)
		{
			if (_store == null)
			{
				return AddValue(key);
			}

			TValue found;
			if (!_store.TryGetValue(key, out found))
			{
				return AddValue(key);
			}
			return found;
		}

		private TValue AddValue(TKey key)
		{
			// The creator runs outside the lock, so two threads missing the same key may both call
			// it; the thread that enters the lock second finds the key, returns the first value
			// and discards its own.
			TValue created = _creator(key);

			lock (_lock)
			{
				if (_store == null)
				{
					_store = new Dictionary<TKey, TValue>();
					_store[key] = created;
					return created;
				}

				TValue existing;
				if (_store.TryGetValue(key, out existing))
				{
					return existing;
				}

				// Copying costs O(n) for each new key, which suits stores that are read far more
				// often than written.
				Dictionary<TKey, TValue> copy = new Dictionary<TKey, TValue>(_store);
				copy[key] = created;
				_store = copy;
				return created;
			}
		}
	}
}
