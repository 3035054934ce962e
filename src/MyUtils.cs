/*
 * Converts between MyObject key-value maps and SmartFoxServer ISFSObject or JSONObject values, and
 * adds string, array and date helpers. Each converter matches the exact runtime type of every
 * value; for any other type it logs an error through MyTrace and leaves that key out of the
 * result.
 */
using System;
using System.Collections.Generic;
using CoreNS;
using JSONObjectNS;
using Sfs2X.Entities.Data;
using UnityEngine;

namespace CoreNS
{
	public static class MyUtils
	{
		/////////// MyObject <-> ISFSObject ///////////
		public static ISFSObject SFSObjectfromMyObject (MyObject obj)
		{
			// Types are compared exactly, so a double or long value is not written. A null value
			// throws when GetType is called on it.
			ISFSObject sfsObj = new SFSObject ();
			foreach (KeyValuePair<string, object> entry in obj) {
				Type type = entry.Value.GetType ();
				string key = entry.Key;

				if (type == typeof(int)) {
					sfsObj.PutInt (key, (int)entry.Value);
				}
				else if (type == typeof(bool)) {
					sfsObj.PutBool (key, (bool)entry.Value);
				}
				else if (type == typeof(float)) {
					sfsObj.PutFloat (key, (float)entry.Value);
				}
				else if (type == typeof(string)) {
					sfsObj.PutUtfString (key, (string)entry.Value);
				}
				else if (type == typeof(int[])) {
					sfsObj.PutIntArray (key, (int[])entry.Value);
				}
				else if (type == typeof(bool[])) {
					sfsObj.PutBoolArray (key, (bool[])entry.Value);
				}
				else if (type == typeof(float[])) {
					sfsObj.PutFloatArray (key, (float[])entry.Value);
				}
				else if (type == typeof(string[])) {
					sfsObj.PutUtfStringArray (key, (string[])entry.Value);
				}
				else {
					MyTrace.errorTrace (type + " no permitido en MyUtils.SFSObjectfromMyObject");
				}

			}
			return sfsObj;
		}
        
		/// <summary>
		/// Appends each item followed by the delimiter, then cuts the last delimiter. For example,
		/// [1, 2, 3] with ", " builds "1, 2, 3, " and returns "1, 2, 3". An empty list returns an
		/// empty string.
		/// </summary>
		public static string ListToStringJoin (List<object> list, string delimiter)
		{
			string ret = string.Empty;
            
			for (int i = 0; i < list.Count; i++) {
				ret += list [i].ToString () + delimiter;
			}
            
			if (ret != string.Empty) {                
				ret = ret.Substring (0, ret.Length - delimiter.Length);
			}
            
			return ret;
		}

		public static string ListToStringJoin (List<int> list, string delimiter)
		{
			List<object> newList = new List<object> ();
            
			for (int i = 0; i < list.Count; i++) {
				newList.Add (list [i]);
			}
            
			return ListToStringJoin (newList, delimiter);
		}

		public static JSONObject MyObjectToJSONObject(MyObject obj)
		{
			JSONObject json = new JSONObject (JSONObject.Type.OBJECT);
			foreach (KeyValuePair<string, object> entry in obj) {
				object value = entry.Value;
				string key = entry.Key;

				if (value.GetType () == typeof(int)) {
					json.AddField (key, (int)value);
				}
				else if (value.GetType () == typeof(bool)) {
					json.AddField (key, (bool)value);
				}
				else if (value.GetType () == typeof(float)) {
					json.AddField (key, (float)value);
				}
				else if (value.GetType () == typeof(string)) {
					json.AddField (key, (string)value);
				}
				else {
					MyTrace.errorTrace ("Tipo no reconocido en MyObjectToJSONObject: " + value.GetType ());
				}
			}

			return json;
		}

		/// <summary>
		/// Expects an object-type JSONObject whose keys match list by index. Every number comes
		/// back as a float, so an int written by MyObjectToJSONObject returns as a float.
		/// </summary>
		public static MyObject JSONObjectToMyObject (JSONObject json)
		{
			MyObject obj = new MyObject ();
			for (int i = 0; i < json.list.Count; i++) {
				string key = json.keys [i];
				JSONObject value = json.list [i];

				if (value.type == JSONObject.Type.STRING) {
					obj.Add (key, value.str);
				}
				else if (value.type == JSONObject.Type.NUMBER) {
					obj.Add (key, value.f);
				}
				else if (value.type == JSONObject.Type.BOOL) {
					obj.Add (key, value.b);
				}
				else {
					MyTrace.errorTrace ("Tipo no reconocido en JSONObjectToMyObject: " + value.type);
				}

			}

			return obj;
		}
        
		/// <summary>
		/// Deep copy: each row gets a new array, so changing the copy leaves V untouched.
		/// </summary>
		public static int [][] CopyDoubleArray(int[][] V)
		{
			int[][] newArray = new int[V.Length][];
			for ( int _i = 0; _i < V.Length; _i ++ ) {
				newArray[_i] = new int[V[_i].Length];
				for ( int _j = 0; _j < V[_i].Length; _j ++ ) {
					newArray[_i][_j] = V[_i][_j];
				}
			}
			return newArray;
		}
        
		public static string NumberToPoints (this System.Object value)
		{
			// The "n0" format uses the current culture's group separator with no decimals, and the
			// commas are then replaced by points. So 1234567 gives "1,234,567" and then
			// "1.234.567" under a culture that groups with commas.
			return string.Format ("{0:n0}", value).Replace (",", ".");
		}
		
		public static string FillNumber (int number, int totalLenght, bool addPoints = false)
		{
			// Pads with leading zeros to at least totalLenght digits, so (42, 5) gives "00042".
			String result = 
				number.ToString ("D"+totalLenght);
			if (!addPoints) {
				return result;
			}
			int pointslenght = 0;
			int totallenght = result.Length;
			// Works from the right and puts a point before every third digit. The inserts move
			// right to left, so positions still to be used stay valid. "123456" becomes
			// ".123.456", and the leading point is then removed, giving "123.456".
			for (int i=totallenght-1; i>=0; i--) {
				pointslenght ++;
				if (pointslenght == 0) {
					continue;
				}
				if (pointslenght % 3 == 0) {
					result = result.Insert (totallenght - pointslenght, ".");
				}
			}
			result = result.StartsWith(".") ? result.Substring(1) : result;

			
			return result;
		}
        
		/// <summary>
		/// Returns 0 when biggerDate is earlier. Otherwise it returns whole seconds rounded by
		/// Math.Round, which rounds halves to even, so 2.5 s gives 2.
		/// </summary>
		static public int TwoDatesSubtraction (DateTime biggerDate, DateTime smallerDate)
		{
			if (biggerDate.CompareTo (smallerDate) < 0) {
				return 0;
			}
			TimeSpan span = biggerDate.Subtract (smallerDate);
			int resultInSeconds = (int)Math.Round (span.TotalSeconds);
			return resultInSeconds;
		}
	}
	

}
