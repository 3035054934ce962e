/*
 * Stores a color as three integer channels and converts to and from Unity's float-based Color.
 */
using System;using UnityEngine;namespace CoreNS {
	public class AvatarColor : IAvatarColor {
		
		private int r = 0;
		private int g = 0;
		private int b = 0;
		
		public AvatarColor (int r, int g, int b) {
			this.r = r;
			this.g = g;
			this.b = b;
		}
			
		/// <summary>
		/// Scales each channel by 255 and truncates, so 0.5 gives 127, not 128; alpha is dropped.
		/// </summary>
		public AvatarColor (UnityEngine.Color color) {
			r = (int)(color.r*255);
			g = (int)(color.g*255);
			b = (int)(color.b*255);
		}
			
		public int R {
			get {
				return r;
			}
		}
		
		public int G {
			get {
				return g;
			}
		}

		public int B {
			get {
				return b;
			}
		}

		public UnityEngine.Color GetUnityColor() {
			// Divides each channel by 255f; Unity's three-argument Color constructor sets alpha to
			// 1.
			return new UnityEngine.Color(R/255f, G/255f,  B/255f);
		}

		/// <summary>
		/// Returns true only when all three channels match; a null argument gives false.
		/// </summary>
		public bool Equals(IAvatarColor color) {
			if (color == null) {
				return false;
			}
			bool red = R == color.R;
			bool green = G == color.G;
			bool blue = B == color.B;
			return red && blue && green;
		}

	}
}
