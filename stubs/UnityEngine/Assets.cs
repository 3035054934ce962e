// Stand-in for Unity's assets: Resources (prefabs from plain JSON files, blank placeholders for missing art), textures, audio clips, asset bundles, WWW and Caching.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Loads assets from the Resources folder beside the program. A prefab is a JSON file
	/// (path + ".json") holding its Description. Art and prefabs the program does not ship load as
	/// blank placeholders of the asked type.
	/// </summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static T Load<T>(string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		public static Object Load(string path, Type type)
		{
			string key = type.FullName + ":" + path;
			if (loaded.TryGetValue(key, out Object cached) && cached != null)
				return cached;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
			Object asset = Placeholder(Path.GetFileName(path), type, File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : null);
			loaded[key] = asset;
			return asset;
		}

		internal static Object Placeholder(string name, Type type, JObject prefab)
		{
			if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
			{
				Object plain = (Object)Activator.CreateInstance(type, true);
				plain.name = name;
				return plain;
			}
			GameObject go = Description.Build(name, prefab ?? new JObject(), GameObject.Kind.Asset);
			if (type == typeof(GameObject))
				return go;
			return go.GetComponent(type) ?? go.CreateComponent(type);
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			return new AsyncOperation();
		}
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
		public virtual int width { get; protected set; }
		public virtual int height { get; protected set; }
		public float mipMapBias { get; set; }
	}

	public enum TextureFormat
	{
		RGB24 = 3,
		ARGB32 = 5
	}

	public enum RenderTextureFormat
	{
		ARGB32 = 0
	}

	/// <summary>
	/// Keeps its pixels in memory; nothing is drawn.
	/// </summary>
	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			Resize(width, height);
		}

		internal Texture2D() : this(1, 1, TextureFormat.ARGB32, false)
		{
		}

		public void Resize(int newWidth, int newHeight)
		{
			width = newWidth;
			height = newHeight;
			pixels = new Color[newWidth * newHeight];
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < width && y < height)
				pixels[y * width + x] = color;
		}

		public Color GetPixel(int x, int y)
		{
			return pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)];
		}

		/// <summary>
		/// Reads from the active render target, which in the stand-in holds no drawn pixels.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
		{
			for (int y = 0; y < (int)source.height; y++)
				for (int x = 0; x < (int)source.width; x++)
					SetPixel(destX + x, destY + y, Color.clear);
		}

		public void Apply()
		{
		}
	}

	public class RenderTexture : Texture
	{
		public static RenderTexture active { get; set; }

		public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
		{
			this.width = width;
			this.height = height;
		}
	}

	/// <summary>
	/// Art is not shipped with the stand-in. A bundle holds the blank prefabs that the file
	/// AssetBundles.json beside the program lists under the bundle's name, in the form
	/// { "bundle": { "asset name": { "components": { ... } } } }, and is empty when not listed.
	/// </summary>
	public class AssetBundle : Object
	{
		JObject assets;

		internal AssetBundle(string file)
		{
			name = Path.GetFileName(file);
			string description = Path.Combine(AppContext.BaseDirectory, "AssetBundles.json");
			if (File.Exists(description))
				assets = JObject.Parse(File.ReadAllText(description))[Path.GetFileNameWithoutExtension(file)] as JObject;
			assets = assets ?? new JObject();
		}

		public string[] GetAllAssetNames()
		{
			return assets.Properties().Select(p => p.Name).ToArray();
		}

		public AssetBundleRequest LoadAssetAsync<T>(string name)
		{
			return new AssetBundleRequest { asset = Resources.Placeholder(Path.GetFileNameWithoutExtension(name), typeof(T), assets[name] as JObject) };
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
		}
	}

	public class AssetBundleRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}

	/// <summary>
	/// As Unity's cache does, a bundle is known by the file name of its URL, so asking with the
	/// name alone finds it. The cache belongs to the device, here the persistent data folder, so a
	/// run with a fresh folder starts with none.
	/// </summary>
	public static class Caching
	{
		static readonly HashSet<string> cached = new HashSet<string>();

		public static bool ready
		{
			get { return true; }
		}

		public static bool IsVersionCached(string url, int version)
		{
			return cached.Contains(Key(url, version));
		}

		internal static void Add(string url, int version)
		{
			cached.Add(Key(url, version));
		}

		static string Key(string url, int version)
		{
			return Application.persistentDataPath + "|" + Path.GetFileName(url) + "#" + version;
		}
	}

	/// <summary>
	/// A plain GET is made for real; `error` is set where nothing answers. A bundle download
	/// completes with the bundle of placeholders that AssetBundle describes.
	/// </summary>
	public class WWW : CustomYieldInstruction, IDisposable
	{
		readonly Task<byte[]> request;
		AssetBundle bundle;
		Texture2D image;

		public string url { get; private set; }

		public WWW(string url)
		{
			this.url = url;
			request = Get(url);
		}

		WWW(string url, AssetBundle bundle)
		{
			this.url = url;
			this.bundle = bundle;
			request = Task.FromResult(new byte[0]);
		}

		/// <summary>
		/// As Unity does, a URL with no scheme is taken as http.
		/// </summary>
		static async Task<byte[]> Get(string url)
		{
			using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
				return await client.GetByteArrayAsync(url.Contains("://") ? url : "http://" + url);
		}

		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			Caching.Add(url, version);
			return new WWW(url, new AssetBundle(url));
		}

		public override bool keepWaiting
		{
			get { return !isDone; }
		}

		public bool isDone
		{
			get { return request.IsCompleted; }
		}

		public float progress
		{
			get { return isDone ? 1f : 0f; }
		}

		public string error
		{
			get
			{
				if (!request.IsCompleted || request.Status == TaskStatus.RanToCompletion)
					return null;
				Exception e = request.Exception?.GetBaseException();
				return e == null ? "Request cancelled" : e.Message;
			}
		}

		public string data
		{
			get { return request.Status == TaskStatus.RanToCompletion ? System.Text.Encoding.UTF8.GetString(request.Result) : ""; }
		}

		public AssetBundle assetBundle
		{
			get { return bundle; }
		}

		public Texture2D texture
		{
			get { return image ?? (image = new Texture2D()); }
		}

		public void Dispose()
		{
		}
	}
}
