/*
 * Stores the private-chat snapshot in PlayerPrefs under one fixed key. The snapshot is serialized
 * and then encoded on save, and decoded and then deserialized on load. Find never rejects its
 * promise. It resolves with a DTO or with null through MyTimer.Defer, and callers must handle
 * null.
 */
using UnityEngine;
using uPromise;

namespace CoreNS
{
    public class ChatContainerRepository : IChatContainerRepository
    {
        private const string CHAT_CONTAINER_DATA_KEY = "c";

        [Inject]
        public ISerializer serializer { get; set; }

        [Inject]
        public IChatFactory factory { get; set; }

        [Inject]
        public IEncripter encripter { get; set; }

        public ChatContainerRepository()
        {
        }

        public Promise<ChatContainerDto> Find()
        {
            Deferred<ChatContainerDto> deferred = new Deferred<ChatContainerDto>();
            ChatContainerDto dto = null;

            if (!PlayerPrefs.HasKey(CHAT_CONTAINER_DATA_KEY))
            {
                MyTimer.Defer(delegate
                {
                    // No stored data resolves with null rather than rejecting.
                    deferred.Resolve((ChatContainerDto)null);
                });

                return deferred.Promise;
            }

            string data = PlayerPrefs.GetString(CHAT_CONTAINER_DATA_KEY);

            try
            {
                // Decode must undo the encripter's Encode used in Persist. If decoding or
                // deserializing throws, the error is swallowed and dto stays null, so bad data
                // also resolves with null.
                dto = serializer.Deserialize<ChatContainerDto>(this.Decode(data));
            }
            catch
            {
            }

            MyTimer.Defer(delegate
            {
                deferred.Resolve(dto);
            });

            return deferred.Promise;
        }

        public void Persist(IChatContainer chatContainer)
        {
            try
            {
                // Any failure while building, serializing or encoding is swallowed, and in that
                // case the previously stored value is left as it was.
                ChatContainerDto dto = factory.CreateChatContainerDto(chatContainer);
                string data = serializer.Serialize(dto);
                PlayerPrefs.SetString(CHAT_CONTAINER_DATA_KEY, this.Encode(data));
            }
            catch
            {
            }
        }

        public void Remove()
        {
            PlayerPrefs.DeleteKey(CHAT_CONTAINER_DATA_KEY);
        }

        private string Encode(string data)
        {
            return this.encripter.Encode(data);
        }

        private string Decode(string data)
        {
            return this.encripter.Decode(data);
        }
    }
}
