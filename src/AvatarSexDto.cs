/*
 * Serializable wrapper holding the avatar's sex as a plain string.
 */
using System;namespace CoreNS {
	public class AvatarSexDto {
		
		public AvatarSexDto () {}
		
		public AvatarSexDto (string sex) {
			this.sex = sex;
		}
		
		public string sex { get; set; }
	}
}
