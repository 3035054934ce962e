/*
 * Converts objects to and from JSON text with Newtonsoft.Json's JsonConvert, adding no settings of
 * its own.
 */
using Newtonsoft.Json;

namespace CoreNS {
    public class Serializer : ISerializer {

        public Serializer() {

        }

        public string Serialize(object obj) {
            return JsonConvert.SerializeObject(obj);
        }

        public T Deserialize<T>(string serializedData) {
            return JsonConvert.DeserializeObject<T>(serializedData);
        }
    }
}
