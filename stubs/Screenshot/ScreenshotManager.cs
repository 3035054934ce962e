// Stands in for the ScreenshotManager plug-in: instead of the device gallery, an image is saved as a PNG file under Application.persistentDataPath/Screenshots.
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;

public static class ScreenshotManager
{
	/// <summary>
	/// Raised with the saved file's path.
	/// </summary>
	public static event Action<string> OnImageSaved;

	public static void SaveImage(Texture2D texture, string fileName, string fileType)
	{
		string folder = Path.Combine(Application.persistentDataPath, "Screenshots");
		string path = Path.Combine(folder, Path.GetFileName(fileName));
		if (!path.EndsWith("." + fileType, StringComparison.OrdinalIgnoreCase))
			path += "." + fileType;
		Directory.CreateDirectory(folder);
		File.WriteAllBytes(path, EncodePng(texture));
		Action<string> handlers = OnImageSaved;
		if (handlers != null)
			handlers(path);
	}

	/// <summary>
	/// An 8-bit RGBA PNG, top row first (a texture's row 0 is its bottom).
	/// </summary>
	static byte[] EncodePng(Texture2D texture)
	{
		int width = texture.width;
		int height = texture.height;
		MemoryStream rows = new MemoryStream();
		using (ZLibStream zlib = new ZLibStream(rows, CompressionLevel.Optimal, true))
		{
			for (int y = height - 1; y >= 0; y--)
			{
				zlib.WriteByte(0);
				for (int x = 0; x < width; x++)
				{
					Color c = texture.GetPixel(x, y);
					zlib.Write(new[] { Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a) }, 0, 4);
				}
			}
		}
		MemoryStream png = new MemoryStream();
		png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
		byte[] header = new byte[13];
		BigEndian(header, 0, (uint)width);
		BigEndian(header, 4, (uint)height);
		header[8] = 8;
		header[9] = 6;
		Chunk(png, "IHDR", header);
		Chunk(png, "IDAT", rows.ToArray());
		Chunk(png, "IEND", new byte[0]);
		return png.ToArray();
	}

	static byte Byte(float channel)
	{
		return (byte)Mathf.RoundToInt(Mathf.Clamp(channel, 0f, 1f) * 255f);
	}

	static void Chunk(Stream png, string type, byte[] data)
	{
		byte[] chunk = new byte[data.Length + 12];
		BigEndian(chunk, 0, (uint)data.Length);
		for (int i = 0; i < 4; i++)
			chunk[4 + i] = (byte)type[i];
		data.CopyTo(chunk, 8);
		uint crc = 0xFFFFFFFF;
		for (int i = 4; i < data.Length + 8; i++)
		{
			crc ^= chunk[i];
			for (int k = 0; k < 8; k++)
				crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
		}
		BigEndian(chunk, data.Length + 8, ~crc);
		png.Write(chunk, 0, chunk.Length);
	}

	static void BigEndian(byte[] buffer, int offset, uint value)
	{
		buffer[offset] = (byte)(value >> 24);
		buffer[offset + 1] = (byte)(value >> 16);
		buffer[offset + 2] = (byte)(value >> 8);
		buffer[offset + 3] = (byte)value;
	}
}
