// Stands in for the JSONObject library: the flat object tree MyUtils builds with AddField and reads back by index.
using System.Collections.Generic;

namespace JSONObjectNS
{
    /// <summary>
    /// An OBJECT keeps its fields in keys and list, parallel by index; a leaf keeps its value in str, f or b.
    /// Numbers are held as float, so an int added with AddField reads back from f.
    /// </summary>
    public class JSONObject
    {
        public enum Type
        {
            OBJECT,
            STRING,
            NUMBER,
            BOOL
        }

        public Type type;
        public List<JSONObject> list = new List<JSONObject>();
        public List<string> keys = new List<string>();
        public string str;
        public float f;
        public bool b;

        public JSONObject(Type type)
        {
            this.type = type;
        }

        public void AddField(string name, string value)
        {
            Add(name, new JSONObject(Type.STRING) { str = value });
        }

        public void AddField(string name, float value)
        {
            Add(name, new JSONObject(Type.NUMBER) { f = value });
        }

        public void AddField(string name, int value)
        {
            Add(name, new JSONObject(Type.NUMBER) { f = value });
        }

        public void AddField(string name, bool value)
        {
            Add(name, new JSONObject(Type.BOOL) { b = value });
        }

        void Add(string name, JSONObject value)
        {
            keys.Add(name);
            list.Add(value);
        }
    }
}
