/*
 * Describes one request to render an avatar into an NGUI texture. It holds the target widget, the
 * placement rectangle and an optional background sprite. The constructor hides the texture right
 * away, so it stays invisible until ShowTexture fades it in once rendering is done.
 */
using System;
using UnityEngine;

namespace CoreNS {
    public class AvatarToTextureModel {
        public IAvatar avatar;
        public UITexture texture;
        public int x;
        public int y;
        public int width;
        public int height;
        public UISprite bgColorTexture;

        public AvatarToTextureModel(IAvatar avatar, UITexture texture, int x, int y, int width, int height, UISprite bgColorTexture) {
            this.avatar = avatar;
            this.texture = texture;
            this.x = x;
            this.y = y;
            // Width and height are raised to at least 64. A requested 32×100 becomes 64×100, while
            // x and y are kept as given.
            this.width = Math.Max(64, width);
            this.height = Math.Max(64, height);
            this.bgColorTexture = bgColorTexture;

            HideTexture();
        }

        public void ShowTexture() {
            TweenAlpha.Begin(texture.gameObject, 0.3f, 1f, 0f);
        }

        public void HideTexture() {
            if(null == texture) {
                return;
            }

            // Alpha is set directly and a zero-length tween to 0 is started on the same object,
            // which replaces a fade-in still running there.
            texture.alpha = 0f;
            TweenAlpha.Begin(texture.gameObject, 0f, 0f, 0f);
        }
    }
}
