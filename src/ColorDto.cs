/*
 * Serializable RGB triple; when built from a null color, r, g and b stay 0.
 */
using System;namespace CoreNS {
	public class ColorDto {

		public ColorDto () {}

		public ColorDto (IAvatarColor color) {
			if (color == null) {
				return;
			}
			r = color.R;
			g = color.G;
			b = color.B;
		}
		public int r { get; set; }
		public int g { get; set; }
		public int b { get; set; }
	}
}
