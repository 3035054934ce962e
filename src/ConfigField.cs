/*
 * Base for a named config field holding an ordered option list created on first use, with fluent
 * adding and lookups by position or name; subclasses supply only Name.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public abstract class ConfigField : IConfigField {

		private List<IConfigOption> modes;

		public abstract string Name { get; } 

		protected ConfigField () {
		}

		/// <summary>
		/// Returns the field so that option calls can be chained.
		/// </summary>
		public IConfigField AddOption(IConfigOption mode) {
			GetOptions ().Add (mode);
			return this;
		}

		public IConfigOption GetOption (int index) {
			if (index >= CountOptions ()) {
				return null;
			}
			return GetOptions () [index];
		}

		public List<IConfigOption> GetOptions() {
			if (modes == null)
				modes = new List<IConfigOption> ();
			return modes;
		}

		/// <summary>
		/// Returns the first option with a matching Name, or null.
		/// </summary>
		public IConfigOption GetOption (string modeName) {
			List<IConfigOption> modes = GetOptions ();
			foreach (IConfigOption mode in modes) {
				if (mode.Name == modeName) {
					return mode;
				}
			}
			return null;
		}

		/// <summary>
		/// The default is the first option added, or null when there are none.
		/// </summary>
		public IConfigOption GetDefaultOption () {
			return GetOption (0);
		}

		public int CountOptions() {
			return GetOptions ().Count;
		}

		public bool IsEmpty() {
			return (0 == CountOptions ());
		}
	}
}
