/*
 * Cache entry for an avatar rendered into a texture. It records the placement rectangle, the
 * reference resolution, the texture produced and a hash of the avatar's appearance. Equals
 * compares all of these against a new request, so a caller can reuse the texture only when nothing
 * that affects the image has changed. Because the avatar is reduced to a hash at construction,
 * later changes to that avatar object do not alter this entry.
 */
using UnityEngine;


namespace CoreNS {
    public class AvatarTextureListValue {
        public int x;
        public int y;
        public int width;
        public int height;
        public int refWidth;
        public int refHeight;
        public string avatarSerialized;
        public Texture2D texture;

        public AvatarTextureListValue(AvatarToTextureModel model, Texture2D texture, int refWidth, int refHeight) {
            this.x = model.x;
            this.y = model.y;
            this.width = model.width;
            this.height = model.height;
            this.avatarSerialized = SerializeAvatar(model.avatar);
            this.texture = texture;
            this.refWidth = refWidth;
            this.refHeight = refHeight;
        }

        /// <summary>
        /// Overload, not an override of object.Equals, so collections that rely on default equality
        /// do not use it. Every call re-serializes and re-hashes the incoming avatar.
        /// </summary>
        public bool Equals(AvatarToTextureModel model, int refWidth, int refHeight) {
            return
            this.x == model.x &&
            this.y == model.y &&
            this.width == model.width &&
            this.height == model.height &&
            SerializeAvatar(model.avatar) == this.avatarSerialized &&
            this.refWidth == refWidth &&
            this.refHeight == refHeight;
        }

        /// <summary>
        /// Concatenates skin color, hair color, sex, then every component in GetComponents order,
        /// and passes the result through Md5.CalculateMD5Hash. Reordering the components therefore
        /// changes the hash even when the parts are the same.
        /// </summary>
        private string SerializeAvatar(IAvatar avatar) {
            string serializedavatar = string.Empty;
            Append(ref serializedavatar, avatar.ColorSkin);
            Append(ref serializedavatar, avatar.ColorHair);
            Append(ref serializedavatar, avatar.Sex);

            var components = avatar.GetComponents();

            foreach(var component in components) {
                Append(ref serializedavatar, component);
            }

            serializedavatar = Md5.CalculateMD5Hash(serializedavatar);

            return serializedavatar;
        }

        private void Append(ref string t, IAvatarColor color) {
            t += color.GetUnityColor().ToString() + " ** ";
        }

        private void Append(ref string t, ISex sex) {
            // Records only IsMan as "True" or "False", so any two sexes that are not men serialize
            // identically.
            t += sex.IsMan().ToString() + " ** ";
        }

        /// <summary>
        /// Writes each non-null part followed by "*", and the offset as "x*y". Then " ** " ends the
        /// component. For example, a component with id "7", type t and no color or offset yields
        /// "7*t* ** ".
        /// </summary>
        private void Append(ref string t, IAvatarComponent component) {
            if(null != component.Id) {
                t += component.Id.ToString() + "*";
            }
            if(null != component.Type) {
                t += component.Type.ToString() + "*";
            }
            if(null != component.Color) {
                t += component.Color.GetUnityColor().ToString() + "*";
            }
            if(null != component.Offset) {
                t += component.Offset.x.ToString() + "*" + component.Offset.y.ToString();
            }

            t += " ** ";
        }
    }
}
