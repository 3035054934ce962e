// Stands in for the TextureScale helper: resizes a Texture2D in place, sampling its old pixels bilinearly.
using UnityEngine;

public static class TextureScale
{
	public static void Bilinear(Texture2D texture, int newWidth, int newHeight)
	{
		int width = texture.width;
		int height = texture.height;
		Color[] old = new Color[width * height];
		for (int y = 0; y < height; y++)
			for (int x = 0; x < width; x++)
				old[y * width + x] = texture.GetPixel(x, y);
		texture.Resize(newWidth, newHeight);
		for (int y = 0; y < newHeight; y++)
		{
			float sy = Mathf.Clamp((y + 0.5f) * height / newHeight - 0.5f, 0f, height - 1);
			int y0 = (int)sy;
			int y1 = Mathf.Min(y0 + 1, height - 1);
			for (int x = 0; x < newWidth; x++)
			{
				float sx = Mathf.Clamp((x + 0.5f) * width / newWidth - 0.5f, 0f, width - 1);
				int x0 = (int)sx;
				int x1 = Mathf.Min(x0 + 1, width - 1);
				Color bottom = Lerp(old[y0 * width + x0], old[y0 * width + x1], sx - x0);
				Color top = Lerp(old[y1 * width + x0], old[y1 * width + x1], sx - x0);
				texture.SetPixel(x, y, Lerp(bottom, top, sy - y0));
			}
		}
		texture.Apply();
	}

	static Color Lerp(Color a, Color b, float t)
	{
		return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
	}
}
