/*
 * Maps objects to and from SmartFox SFSObjects by reflection, using each public property's
 * SfsConvert alias as the key. Only bool, int, long, float, double, string and lists of those
 * types take part; properties of any other type, or without the attribute, are skipped.
 * Deserialize fills an existing instance in place and also returns it, while Serialize builds a
 * new object from scratch. SerializeConfig works apart from the attributes and writes each config
 * field's option names as a string array.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Sfs2X.Entities.Data;

namespace CoreNS {

    public class SfsSerializer : ISfsSerializer {

        public SfsSerializer() {
            
        }

        /// <summary>
        /// Fills target's tagged properties from sfsObject and returns the same instance;
        /// properties whose key is missing or holds null keep their current values.
        /// </summary>
        public T Deserialize<T>(T target, ISFSObject sfsObject) 
		{
			PropertyInfo[] properties = target.GetType().GetProperties();

			// A null source leaves target untouched.
			if (sfsObject == null)
				return target;

			foreach(PropertyInfo prop in properties)
			{
				SfsConvert att;

				// Any exception while reading the attribute or probing the key skips just this
				// property.
				try{
			        att = (SfsConvert) Attribute.GetCustomAttribute (prop, typeof(SfsConvert));
			  		
			  		if(att == null)
			  			continue;

			        if(!sfsObject.ContainsKey(att.Alias))
			        	continue;
			        
			        // A key present with null data counts as absent.
			        if(sfsObject.GetData(att.Alias).Data == null)
			        	continue;
			    }catch{
			        continue;
			    }

				var propertyType = prop.PropertyType;

				// Scalars are read with the getter matching the property's declared type.
				if(propertyType == typeof(bool))
				{
					prop.SetValue(target, sfsObject.GetBool(att.Alias), null);
				}
				else if(propertyType == typeof(int))
				{
					prop.SetValue(target, sfsObject.GetInt(att.Alias), null);
				}
				else if(propertyType == typeof(long))
				{
					prop.SetValue(target, sfsObject.GetLong(att.Alias), null);
				}
				else if(propertyType == typeof(float))
				{
					// Floats try three readings in turn: float first, then int if that throws,
					// then double narrowed to float; if all three throw, the property keeps its
					// value.
					try
					{
						prop.SetValue(target, sfsObject.GetFloat(att.Alias), null);
					}
					catch 
					{
						try
						{
							float floatAux = (float)sfsObject.GetInt(att.Alias);
							prop.SetValue(target, floatAux, null);
						}
						catch
						{
							try
							{
								float floatAux = (float)sfsObject.GetDouble(att.Alias);
								prop.SetValue(target, floatAux, null);
							}
							catch{}
						}
					}
				}
				else if(propertyType == typeof(double))
				{
					// Doubles fall back to reading an int and widening it, so when that read is
					// reached an int 7 becomes 7.0; this fallback has no further catch.
					try
					{
						prop.SetValue(target, sfsObject.GetDouble(att.Alias), null);
					}catch{
                        prop.SetValue(target, (double)sfsObject.GetInt(att.Alias), null);
                    }
				}
				else if(propertyType == typeof(System.String))
				{
					prop.SetValue(target, sfsObject.GetUtfString(att.Alias), null);
				}
                #region bool <-> int <-> long <-> float <-> double <-> utfString Array

				else if(propertyType == typeof(List<bool>)) 
				{
					// Lists come in two encodings: a generic SFSArray or SFSArrayLite, whose
					// elements may have mixed types, or a typed array read whole by the matching
					// Get…Array call. Serialize writes the typed form.
					if(sfsObject.GetData(att.Alias).Data.GetType()==typeof(SFSArray) || sfsObject.GetData(att.Alias).Data.GetType() == typeof(SFSArrayLite))
					{
						var myList = new List<bool>();
						
						for(int i = 0; i < sfsObject.GetSFSArray(att.Alias).Count; i ++)
						{
							// Null elements are skipped, so the list can be shorter than the
							// array.
							if( sfsObject.GetSFSArray(att.Alias).GetElementAt(i) == null)
								continue;
							// Elements of any other runtime type are dropped too: an array holding
							// true, 1 and false yields a two-item list.
							if( sfsObject.GetSFSArray(att.Alias).GetElementAt(i).GetType() == typeof(bool))
							{
								myList.Add(sfsObject.GetSFSArray(att.Alias).GetBool(i));
							}
						}
						
						prop.SetValue(target, myList, null);
					}
					else
					{
						// A typed array is copied whole, without the per-element type checks
						// above.
						prop.SetValue(target, new List<bool>(sfsObject.GetBoolArray(att.Alias)), null);
					}
					
				}
				else if(propertyType == typeof(List<int>)) 
				{
						if(sfsObject.GetData(att.Alias).Data.GetType()==typeof(SFSArray) || sfsObject.GetData(att.Alias).Data.GetType() == typeof(SFSArrayLite))
						{
							var myList = new List<int>();
						
							for(int i = 0; i < sfsObject.GetSFSArray(att.Alias).Count; i ++)
							{
								if( sfsObject.GetSFSArray(att.Alias).GetElementAt(i) == null)
									continue;
								// Only boxed int elements are kept; a long element is dropped, not
								// narrowed.
								if( sfsObject.GetSFSArray(att.Alias).GetElementAt(i).GetType() == typeof(int))
								{
									myList.Add(sfsObject.GetSFSArray(att.Alias).GetInt(i));
								}
							}
						
							prop.SetValue(target, myList, null);
						}
						else
						{
							prop.SetValue(target, new List<int>(sfsObject.GetIntArray(att.Alias)), null);
						}
				}
				else if(propertyType == typeof(List<long>)) 
				{
						if(sfsObject.GetData(att.Alias).Data.GetType()==typeof(SFSArray) || sfsObject.GetData(att.Alias).Data.GetType() == typeof(SFSArrayLite))
						{
							var myList = new List<long>();
								
							for(int i = 0; i < sfsObject.GetSFSArray(att.Alias).Count; i ++)
							{
								if( sfsObject.GetSFSArray(att.Alias).GetElementAt(i) == null)
									continue;
								// Likewise an int element is dropped rather than widened to long.
								if( sfsObject.GetSFSArray(att.Alias).GetElementAt(i).GetType() == typeof(long))
								{
									myList.Add(sfsObject.GetSFSArray(att.Alias).GetLong(i));
								}
							}
						
							prop.SetValue(target, myList, null);
						}
						else
						{
							prop.SetValue(target, new List<long>(sfsObject.GetLongArray(att.Alias)), null);
						}
				}
				else if(propertyType == typeof(List<float>)) 
				{
						if(sfsObject.GetData(att.Alias).Data.GetType()==typeof(SFSArray) || sfsObject.GetData(att.Alias).Data.GetType() == typeof(SFSArrayLite))
						{
							var myList = new List<float>();
							
							for(int i = 0; i < sfsObject.GetSFSArray(att.Alias).Count; i ++)
							{
								if( sfsObject.GetSFSArray(att.Alias).GetElementAt(i) == null)
									continue;
								// Float lists accept both float and double elements, narrowing the
								// doubles; an array of 1.5f and 2.25 gives two floats.
								if( sfsObject.GetSFSArray(att.Alias).GetElementAt(i).GetType() == typeof(float))
								{
									myList.Add(sfsObject.GetSFSArray(att.Alias).GetFloat(i));
								}
								else if( sfsObject.GetSFSArray(att.Alias).GetElementAt(i).GetType() == typeof(double))
								{
									myList.Add((float)sfsObject.GetSFSArray(att.Alias).GetDouble(i));
								}
							}
						
							prop.SetValue(target, myList, null);
						}
						else
						{
							prop.SetValue(target, new List<float>(sfsObject.GetFloatArray(att.Alias)), null);
						}
				}
				else if(propertyType == typeof(List<double>)) 
				{
						if(sfsObject.GetData(att.Alias).Data.GetType()==typeof(SFSArray) || sfsObject.GetData(att.Alias).Data.GetType() == typeof(SFSArrayLite))
						{
							var myList = new List<double>();
								
							for(int i = 0; i < sfsObject.GetSFSArray(att.Alias).Count; i ++)
							{
								if( sfsObject.GetSFSArray(att.Alias).GetElementAt(i) == null)
									continue;
								// Only double elements are kept; float elements are dropped.
								if( sfsObject.GetSFSArray(att.Alias).GetElementAt(i).GetType() == typeof(double))
								{
									myList.Add(sfsObject.GetSFSArray(att.Alias).GetDouble(i));
								}
							}
						
							prop.SetValue(target, myList, null);
						}
						else
						{
							prop.SetValue(target, new List<double>(sfsObject.GetDoubleArray(att.Alias)), null);
						}
				}
				else if(propertyType == typeof(List<string>)) 
				{
						if(sfsObject.GetData(att.Alias).Data.GetType()==typeof(SFSArray) || sfsObject.GetData(att.Alias).Data.GetType() == typeof(SFSArrayLite))
						{
							var myList = new List<string>();
							
							
							for(int i = 0; i < sfsObject.GetSFSArray(att.Alias).Count; i ++)
							{
								if( sfsObject.GetSFSArray(att.Alias).GetElementAt(i) == null)
									continue;
								// A non-string element is read as a nested SFSObject and stored as
								// its JSON text, so string lists can carry objects as JSON.
								if( sfsObject.GetSFSArray(att.Alias).GetElementAt(i).GetType() == typeof(string)){
									myList.Add(sfsObject.GetSFSArray(att.Alias).GetUtfString(i));
								}
								else{
									myList.Add(sfsObject.GetSFSArray(att.Alias).GetSFSObject(i).ToJson());
								}
							}
						
							prop.SetValue(target, myList, null);
						}
						else
						{
							prop.SetValue(target, new List<string>(sfsObject.GetUtfStringArray(att.Alias)), null);
						}
						
				}
                #endregion
            }
            // The same instance that was passed in, now updated.
            return target;
            
        }

        /// <summary>
        /// Builds a new SFSObject from target's tagged properties; a null target yields an empty
        /// object.
        /// </summary>
        public ISFSObject Serialize(object target) 
		{
			if(target == null)	return SfsFactory.Create ();

            ISFSObject sfsObject = SfsFactory.Create ();

			PropertyInfo[] properties = target.GetType().GetProperties();

            foreach (PropertyInfo prop in properties)
			{
				SfsConvert att = (SfsConvert) Attribute.GetCustomAttribute (prop, typeof(SfsConvert));

				if(att == null)
					continue;

				var propertyType = prop.PropertyType;
				// Reads through the public getter; each tagged property needs one.
				var propValue = prop.GetGetMethod().Invoke(target, null);

				// At most one flag is true, since each tests a distinct declared type, so the
				// if-chain below writes at most one key per property.
				bool propIsBool = propertyType == typeof(bool);
				bool propIsInt = propertyType == typeof(int);
				bool propIsLong = propertyType == typeof(long);
				bool propIsFloat = propertyType == typeof(float);
				bool propIsDouble = propertyType == typeof(double);
				// Null strings and lists leave their flag false, so no key is written for them
				// rather than a null entry; tagged value types are always written.
				bool propIsUtfString = propertyType == typeof(string) && (System.String)propValue != null;

				bool propIsBoolArray   = propertyType == typeof(List<bool>)   && (List<bool>)propValue   != null;    
				bool propIsIntArray = propertyType == typeof(List<int>)       && (List<int>)propValue       != null;    
				bool propIsLongArray = propertyType == typeof(List<long>)     && (List<long>)propValue       != null;
				bool propIsFloatArray  = propertyType == typeof(List<float>)  && (List<float>)propValue     != null;  
				bool propIsDoubleArray   = propertyType == typeof(List<double>)   && (List<double>)propValue   != null;    
				bool propIsUtfStringArray = propertyType == typeof(List<string>) && (List<string>)propValue != null;

				if(propIsBool){
					sfsObject.PutBool(att.Alias, (bool)propValue);
				}else if(propIsInt){
					sfsObject.PutInt(att.Alias, (int)propValue);
				}else if(propIsLong){
					sfsObject.PutLong(att.Alias, (long)propValue);
				}else if(propIsFloat){
					sfsObject.PutFloat(att.Alias, (float)propValue);
				}else if(propIsDouble){
					sfsObject.PutDouble(att.Alias, (double)propValue);
				}else if(propIsUtfString){
					sfsObject.PutUtfString(att.Alias, (string)propValue);
				}else if(propIsBoolArray){
					// Lists go out as typed arrays, the form Deserialize's non-SFSArray branch
					// reads back.
					sfsObject.PutBoolArray(att.Alias, ((List<bool>)propValue).ToArray());
				}else if(propIsIntArray){
					sfsObject.PutIntArray(att.Alias, ((List<int>)propValue).ToArray());
				}else if(propIsLongArray){
					sfsObject.PutLongArray(att.Alias, ((List<long>)propValue).ToArray());
				}else if(propIsFloatArray){
					sfsObject.PutFloatArray(att.Alias, ((List<float>)propValue).ToArray());
				}else if(propIsDoubleArray){
					sfsObject.PutDoubleArray(att.Alias, ((List<double>)propValue).ToArray());
				}else if(propIsUtfStringArray){
					sfsObject.PutUtfStringArray(att.Alias, ((List<string>)propValue).ToArray());
				}
			
			}
            return sfsObject;
		}

        /// <summary>
        /// Writes one string array per config field, keyed by the field's name, in the order
        /// GetFields returns them.
        /// </summary>
        public ISFSObject SerializeConfig(IConfigDefinition config) {
            ISFSObject sfsObj = SfsFactory.Create();

            foreach (IConfigField field in config.GetFields()) {
                AddConfigFieldToSfsObject(sfsObj, field);
            }

            return sfsObj;
        }

        private void AddConfigFieldToSfsObject(ISFSObject sfsObj, IConfigField field) {
            // Option names keep their index order: options A and B give [A, B], and a field with
            // no options gives an empty array.
            string[] values = new string[field.GetOptions().Count];
            for (var i = 0; i < values.Length; i++) {
                values[i] = field.GetOption(i).Name;
            }
            sfsObj.PutUtfStringArray(field.Name, values);
        }
    }
}
