// Stand-in for the SmartFox 2X client API (Sfs2X.Entities.Data): ISFSObject, SFSObject and SFSDataWrapper, typed values by key that convert to and from JSON.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sfs2X.Entities.Data
{
	/// <summary>
	/// This stub lists only part of the real ISFSObject, which also has members such as GetKeys,
	/// Size, IsNull, PutNull and byte and short getters and putters.
	/// </summary>
	public interface ISFSObject
	{
		bool ContainsKey(string key);
		SFSDataWrapper GetData(string key);
		bool GetBool(string key);
		int GetInt(string key);
		long GetLong(string key);
		float GetFloat(string key);
		double GetDouble(string key);
		string GetUtfString(string key);
		string GetText(string key);
		bool[] GetBoolArray(string key);
		int[] GetIntArray(string key);
		long[] GetLongArray(string key);
		float[] GetFloatArray(string key);
		double[] GetDoubleArray(string key);
		string[] GetUtfStringArray(string key);
		ISFSObject GetSFSObject(string key);
		ISFSArray GetSFSArray(string key);
		void PutBool(string key, bool value);
		void PutInt(string key, int value);
		void PutLong(string key, long value);
		void PutFloat(string key, float value);
		void PutDouble(string key, double value);
		void PutUtfString(string key, string value);
		void PutBoolArray(string key, bool[] value);
		void PutIntArray(string key, int[] value);
		void PutLongArray(string key, long[] value);
		void PutFloatArray(string key, float[] value);
		void PutDoubleArray(string key, double[] value);
		void PutUtfStringArray(string key, string[] value);
		void PutSFSObject(string key, ISFSObject value);
		string ToJson();
	}

	/// <summary>
	/// Values are kept as put (int, long, float, double, bool, string, their arrays, SFSObject).
	/// From JSON, objects become SFSObject, arrays SFSArray, whole numbers int (long when too big)
	/// and other numbers double; the getters convert numbers to the type asked for.
	/// </summary>
	public class SFSObject : ISFSObject
	{
		internal readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static SFSObject NewInstance()
		{
			return new SFSObject();
		}

		public static SFSObject NewFromJsonData(string json)
		{
			return (SFSObject)Values.FromToken(Values.Parse(json));
		}

		public bool ContainsKey(string key) { return values.ContainsKey(key); }

		public SFSDataWrapper GetData(string key)
		{
			return values.ContainsKey(key) ? new SFSDataWrapper(values[key]) : null;
		}

		public bool GetBool(string key) { return Convert.ToBoolean(Get(key), CultureInfo.InvariantCulture); }
		public int GetInt(string key) { return Convert.ToInt32(Get(key), CultureInfo.InvariantCulture); }
		public long GetLong(string key) { return Convert.ToInt64(Get(key), CultureInfo.InvariantCulture); }
		public float GetFloat(string key) { return Convert.ToSingle(Get(key), CultureInfo.InvariantCulture); }
		public double GetDouble(string key) { return Convert.ToDouble(Get(key), CultureInfo.InvariantCulture); }
		public string GetUtfString(string key) { return Values.Text(Get(key)); }
		public string GetText(string key) { return Values.Text(Get(key)); }
		public bool[] GetBoolArray(string key) { return Values.Array(Get(key), v => Convert.ToBoolean(v, CultureInfo.InvariantCulture)); }
		public int[] GetIntArray(string key) { return Values.Array(Get(key), v => Convert.ToInt32(v, CultureInfo.InvariantCulture)); }
		public long[] GetLongArray(string key) { return Values.Array(Get(key), v => Convert.ToInt64(v, CultureInfo.InvariantCulture)); }
		public float[] GetFloatArray(string key) { return Values.Array(Get(key), v => Convert.ToSingle(v, CultureInfo.InvariantCulture)); }
		public double[] GetDoubleArray(string key) { return Values.Array(Get(key), v => Convert.ToDouble(v, CultureInfo.InvariantCulture)); }
		public string[] GetUtfStringArray(string key) { return Values.Array(Get(key), Values.Text); }
		public ISFSObject GetSFSObject(string key) { return Get(key) as SFSObject; }

		public ISFSArray GetSFSArray(string key)
		{
			object value = Get(key);
			return value is Array ? SFSArray.Of(((IEnumerable)value).Cast<object>()) : value as SFSArray;
		}

		public void PutBool(string key, bool value) { values[key] = value; }
		public void PutInt(string key, int value) { values[key] = value; }
		public void PutLong(string key, long value) { values[key] = value; }
		public void PutFloat(string key, float value) { values[key] = value; }
		public void PutDouble(string key, double value) { values[key] = value; }
		public void PutUtfString(string key, string value) { values[key] = value; }
		public void PutBoolArray(string key, bool[] value) { values[key] = value; }
		public void PutIntArray(string key, int[] value) { values[key] = value; }
		public void PutLongArray(string key, long[] value) { values[key] = value; }
		public void PutFloatArray(string key, float[] value) { values[key] = value; }
		public void PutDoubleArray(string key, double[] value) { values[key] = value; }
		public void PutUtfStringArray(string key, string[] value) { values[key] = value; }
		public void PutSFSObject(string key, ISFSObject value) { values[key] = value; }

		public string ToJson()
		{
			return Values.ToToken(this).ToString(Formatting.None);
		}

		object Get(string key)
		{
			object value;
			values.TryGetValue(key, out value);
			return value;
		}
	}

	/// <summary>
	/// Unlike the SmartFox class, which also carries a Type code for the value's SFSDataType and
	/// has a public constructor, this stub holds only the raw value.
	/// </summary>
	public class SFSDataWrapper
	{
		internal SFSDataWrapper(object data)
		{
			Data = data;
		}

		public object Data { get; private set; }
	}

	/// <summary>
	/// The conversions shared by SFSObject, SFSArray, variables and the wire.
	/// </summary>
	internal static class Values
	{
		internal static JToken Parse(string json)
		{
			using (JsonTextReader reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
			{
				return JToken.ReadFrom(reader);
			}
		}

		internal static object FromToken(JToken token)
		{
			switch (token.Type)
			{
				case JTokenType.Object:
					SFSObject obj = new SFSObject();
					foreach (JProperty property in ((JObject)token).Properties())
					{
						obj.values[property.Name] = FromToken(property.Value);
					}
					return obj;
				case JTokenType.Array:
					return SFSArray.Of(token.Select(FromToken));
				case JTokenType.Integer:
					long number = (long)token;
					return number >= int.MinValue && number <= int.MaxValue ? (object)(int)number : number;
				default:
					return ((JValue)token).Value;
			}
		}

		internal static JToken ToToken(object value)
		{
			if (value is SFSObject)
			{
				return new JObject(((SFSObject)value).values.Select(p => new JProperty(p.Key, ToToken(p.Value))));
			}
			if (value is SFSArray)
			{
				return new JArray(((SFSArray)value).items.Select(ToToken));
			}
			if (value is Array)
			{
				return new JArray(((IEnumerable)value).Cast<object>().Select(ToToken));
			}
			return new JValue(value);
		}

		internal static string Text(object value)
		{
			return value == null ? null : value as string ?? Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		internal static T[] Array<T>(object value, Func<object, T> convert)
		{
			if (value == null)
			{
				return null;
			}
			IEnumerable items = value is SFSArray ? ((SFSArray)value).items : (IEnumerable)value;
			return items.Cast<object>().Select(convert).ToArray();
		}
	}
}
