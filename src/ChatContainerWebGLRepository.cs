/*
 * Find does not load anything itself. It hands out a pending promise that is settled only when
 * addSerializedChatContainer later receives JSON. Only one request is outstanding at a time: a new
 * Find rejects the previous pending one. The incoming JSON is deserialized directly, with no
 * decode step.
 */
using uPromise;

namespace CoreNS
{
    public class ChatContainerWebGLRepository : IChatContainerRepository
    {
        private const string CHAT_CONTAINER_DATA_KEY = "c";

        [Inject]
        public ISerializer serializer { get; set; }

        [Inject]
        public IChatFactory factory { get; set; }

        [Inject]
        public ISession session { get; set; }

        /// <summary>
        /// The promise currently waiting for addSerializedChatContainer. It stays null until Find
        /// is first called.
        /// </summary>
        private Deferred<ChatContainerDto> lastResult;

        public ChatContainerWebGLRepository()
        {

        }

        public Promise<ChatContainerDto> Find()
        {
            if (null != this.lastResult)
            {
                // Rejecting the older request means only the newest Find caller gets the data that
                // arrives next.
                this.lastResult.Reject();
            }

            this.lastResult = new Deferred<ChatContainerDto>();

            return this.lastResult.Promise;
        }

        public void Persist(IChatContainer chatContainer)
        {
            try
            {
                ChatContainerDto dto = factory.CreateChatContainerDto(chatContainer);
                string data = serializer.Serialize(dto);
            }
            catch
            {
            }
        }

        public void Remove()
        {

        }

        /// <summary>
        /// Precondition: Find must have been called first, or lastResult is null and the Resolve
        /// call throws.
        /// </summary>
        public void addSerializedChatContainer(string jsonChat)
        {
            ChatContainerDto dto = null;

            try
            {
                Log.Trace(jsonChat);
                // If parsing fails, the error is swallowed and the pending promise resolves with
                // null instead of being rejected.
                dto = serializer.Deserialize<ChatContainerDto>(jsonChat);
            }
            catch
            {
            }

            this.lastResult.Resolve(dto);
        }
    }
}
