// Stand-in for the SmartFox 2X client API (Sfs2X.Entities.Data): ISFSArray, SFSArray and SFSArrayLite, a list of typed values that converts from JSON.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Sfs2X.Entities.Data
{
	public interface ISFSArray
	{
		int Count { get; }
		bool Contains(object value);
		object GetElementAt(int index);
		bool GetBool(int index);
		int GetInt(int index);
		long GetLong(int index);
		float GetFloat(int index);
		double GetDouble(int index);
		string GetUtfString(int index);
		ISFSObject GetSFSObject(int index);
	}

	public class SFSArray : ISFSArray
	{
		internal readonly List<object> items = new List<object>();

		public static SFSArray NewInstance()
		{
			return new SFSArray();
		}

		public static SFSArray NewFromJsonData(string json)
		{
			return (SFSArray)Values.FromToken(Values.Parse(json));
		}

		internal static SFSArray Of(IEnumerable<object> items)
		{
			SFSArray array = new SFSArray();
			array.items.AddRange(items);
			return array;
		}

		public int Count { get { return items.Count; } }
		public bool Contains(object value) { return items.Contains(value); }
		public object GetElementAt(int index) { return items[index]; }
		public bool GetBool(int index) { return Convert.ToBoolean(items[index], CultureInfo.InvariantCulture); }
		public int GetInt(int index) { return Convert.ToInt32(items[index], CultureInfo.InvariantCulture); }
		public long GetLong(int index) { return Convert.ToInt64(items[index], CultureInfo.InvariantCulture); }
		public float GetFloat(int index) { return Convert.ToSingle(items[index], CultureInfo.InvariantCulture); }
		public double GetDouble(int index) { return Convert.ToDouble(items[index], CultureInfo.InvariantCulture); }
		public string GetUtfString(int index) { return Values.Text(items[index]); }
		public ISFSObject GetSFSObject(int index) { return items[index] as SFSObject; }
	}

	/// <summary>
	/// Callers only compare a value's type with it; the stand-in never makes one.
	/// </summary>
	public class SFSArrayLite : SFSArray
	{
	}
}
