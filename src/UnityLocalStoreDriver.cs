/*
 * Implements LocalStoreDriver on Unity PlayerPrefs, storing strings by key. Get returns an empty
 * string for a missing key, so only Exists distinguishes a missing key from an empty value.
 */
using UnityEngine;

namespace CoreNS {
	public class UnityLocalStoreDriver : LocalStoreDriver {
		
		public void Persist(string key, string value){
			PlayerPrefs.SetString(key, value);
		}
		
		public string Get(string key){
			return PlayerPrefs.GetString(key);
		}
		
		public void Delete(string key){
			PlayerPrefs.DeleteKey(key);
		}
		
		public bool Exists(string key){
			return PlayerPrefs.HasKey(key);
		}
	}
}
