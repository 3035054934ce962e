/*
 * Builds atlas sprite names from an avatar item's type and id, a layer letter (one of the four
 * constants) and an optional prefix. For example, an item of type hair with id "7" and layer "b"
 * gives "hair-007b".
 */
using UnityEngine;
using System;

namespace CoreNS {   
    public class AvatarSpriteNameGenerator {
        public const string LAYER_A = "a";
        public const string LAYER_B = "b";
        public const string LAYER_C = "c";
        public const string LAYER_D = "d";

        public AvatarSpriteNameGenerator() {
        }

        public string createSpriteName(IAvatarItem component, string layer, string prefix = "") {
            return prefix + Id(component) + layer;
        }

        /// <summary>
        /// Ids of one or two characters are zero-padded to three, so "7" and "07" both become
        /// "007". Longer ids stay unchanged. A null id returns an empty string, which leaves the
        /// sprite name as prefix plus layer.
        /// </summary>
        private string Id(IAvatarItem component) {
            string value = component.Id;

            if(null == value) {
                return string.Empty;
            }

            if(1 == value.Length) {
                value = "00" + value;
            }
            else if(2 == value.Length) {
                value = "0" + value;
            }

            value = component.Type + "-" + value;

            return value;
        }
    }
}
