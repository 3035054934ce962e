// Stand-in for the SmartFox 2X client API (Sfs2X.Entities.Variables): user and room variables, each a name and one typed value.
using System;
using System.Globalization;
using Sfs2X.Entities.Data;

namespace Sfs2X.Entities.Variables
{
	/// <summary>
	/// The real Variable interface also has Name, Value, Type, GetDoubleValue and IsNull; this stub
	/// has only these getters.
	/// </summary>
	public interface Variable
	{
		bool GetBoolValue();
		int GetIntValue();
		string GetStringValue();
		ISFSObject GetSFSObjectValue();
		ISFSArray GetSFSArrayValue();
	}

	public interface RoomVariable : Variable
	{
	}

	public class SFSUserVariable : Variable
	{
		internal readonly string name;
		internal readonly object value;

		public SFSUserVariable(string name, object value)
		{
			this.name = name;
			this.value = value;
		}

		public bool GetBoolValue() { return Convert.ToBoolean(value, CultureInfo.InvariantCulture); }
		public int GetIntValue() { return Convert.ToInt32(value, CultureInfo.InvariantCulture); }
		public string GetStringValue() { return Values.Text(value); }
		public ISFSObject GetSFSObjectValue() { return value as SFSObject; }
		public ISFSArray GetSFSArrayValue() { return value as SFSArray; }
	}

	internal class SFSRoomVariable : SFSUserVariable, RoomVariable
	{
		internal SFSRoomVariable(string name, object value) : base(name, value)
		{
		}
	}
}
