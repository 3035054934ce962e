/*
 * Attribute that names the SFSObject key a property maps to; SfsSerializer reads its Alias in both
 * directions.
 */
using System;

namespace CoreNS {

    [AttributeUsage(AttributeTargets.All)]
    public class SfsConvert : Attribute {
        
        private string _alias;

        public SfsConvert(string alias) {
            this._alias = alias;
        }

        public string Alias {
            
            get {
                return _alias;
            }

        }


    }
}
