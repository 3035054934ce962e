/*
 * LocalStoreDriver variant whose Get returns an empty string for every key. Because of that,
 * Exists, which compares Get's result against string.Empty, reports false for every key.
 */
using System;


namespace CoreNS
{
    public class WebLocalStoreDriver : LocalStoreDriver
    {
        public void Persist(string key, string value)
        {
            try
            {
            }
            catch(Exception e)
            {
                Log.Error("[LOCAL STORE DRIVER] [Persist] " + e.Message);
            }
        }

        public string Get(string key)
        {
            
            return string.Empty;
        }

        public void Delete(string key)
        {
            try
            {
            }
            catch(Exception e)
            {
                Log.Error("[LOCAL STORE DRIVER] [Delete]" + e.Message);
            }
        }

        public bool Exists(string key)
        {
            // Starting at false means an exception thrown by Get makes Exists report the key as
            // absent.
            bool result = false;
            try
            {
                // Under this test, a key holding an empty string could not be told apart from a
                // missing key.
                result = string.Empty != this.Get(key);
            }
            catch(Exception e)
            {
                Log.Error("[LOCAL STORE DRIVER] [Exists]" + e.Message);
            }
            return result;
        }
    }
}
