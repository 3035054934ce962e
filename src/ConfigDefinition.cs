/*
 * Keeps an ordered config-field list, created on first use, adds to it fluently and finds fields
 * by position or by name.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class ConfigDefinition : IConfigDefinition {

		private List<IConfigField> fields;

		public ConfigDefinition ()
		{
		}


		/// <summary>
		/// Returns itself so that calls can be chained.
		/// </summary>
		public IConfigDefinition AddField (IConfigField field) {
			GetFields ().Add (field);
			return this;
		}

		/// <summary>
		/// An index at or past the count gives null.
		/// </summary>
		public IConfigField GetField (int index) {
			if (index >= GetFields ().Count) {
				return null;
			}
			return GetFields () [index];
		}

		/// <summary>
		/// Returns the first field whose Name equals the string, or null.
		/// </summary>
		public IConfigField GetField (string fieldName) {
			List<IConfigField> fields = GetFields ();
			foreach (IConfigField field in fields) {
				if (field.Name == fieldName) {
					return field;
				}
			}
			return null;
		}

		/// <summary>
		/// Creates the list on first use; callers receive the live list.
		/// </summary>
		public List<IConfigField> GetFields() {
			if (fields == null)
				fields = new List<IConfigField> ();
			return fields;
		}
	}
}
