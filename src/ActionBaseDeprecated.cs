/*
 * Holds a type string and a MyObject pair, which are read back through getters and are fixed at
 * construction.
 */
using UnityEngine;


namespace CoreNS {
public class ActionBaseDeprecated {

	protected MyObject obj;
	protected string type;
	public const string TYPE_NULL = "null";
	public const char SEPARATOR = '-';

	public ActionBaseDeprecated(string _type, MyObject _obj) {
		obj = _obj;
		type = _type;
	}

	public MyObject getObj() {
		return obj;
	}

	public string getType() {
		return type;
	}
}
}
