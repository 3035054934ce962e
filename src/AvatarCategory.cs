/*
 * Describes one avatar category: its type string, whether it is mandatory, and which offset
 * editing it allows, given as one of three string constants.
 */
using UnityEngine;

namespace CoreNS {
	public class AvatarCategory : AbstractCategoryProduct, IAvatarCategory {

		public const string OFFSET_NONE = "offset_none";
		public const string OFFSET_VERTICAL = "offset_vertical";
		public const string OFFSET_TOTAL = "offset_total";
		
		private string type;
		private bool isMandatory;
		private string offsetConfiguration;

		public AvatarCategory(string type, bool isMandatory, string offsetConfiguration) {
			this.type = type;
			this.isMandatory = isMandatory;
			this.offsetConfiguration = offsetConfiguration;
		}

		public override string Name {
			get {
				return type;
			}
		}
		public string Type {
			get {
				return type;
			}
		}

		public bool IsMandatory () {
			return isMandatory;
		}

		/// <summary>
		/// Uses plain string equality against the constants. Any other value, including
		/// OFFSET_NONE, makes both offset checks false, and OFFSET_TOTAL does not make the vertical
		/// check true.
		/// </summary>
		public bool IsTotalOffsetConfigurable () {
			return offsetConfiguration == OFFSET_TOTAL;
		}

		public bool IsVerticalOffsetConfigurable () {
			return offsetConfiguration == OFFSET_VERTICAL;
		}

	}
}
