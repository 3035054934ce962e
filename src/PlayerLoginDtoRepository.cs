/*
 * Stores login data in two slots of the local store driver: the regular player under key "p" and
 * the guest under key "g". Writes run serialize, encode, persist. Reads reverse that as get,
 * decode, deserialize, and any lookup that fails yields null instead of an exception.
 */
using UnityEngine;
using strange.extensions.injector;

namespace CoreNS
{
    public class PlayerLoginDtoRepository : IPlayerLoginDtoRepository
    {
        [Inject]
        public ISerializer serializer { get; set; }
		[Inject]
        public IEncripter encripter { get; set; }  
		[Inject]
		public LocalStoreDriver driver { get; set; }  
		
        private const string PLAYER_DATA_KEY = "p";
		private const string GUEST_PLAYER_DATA_KEY = "g";
    
        public PlayerLoginDto Find()
        {
            return FindByKey(PLAYER_DATA_KEY);
        }    
		
		public PlayerLoginDto FindGuest()
		{
			return FindByKey(GUEST_PLAYER_DATA_KEY);
		}    
		
        public void Persist(PlayerLoginDto playerLoginDto)
        {  
            PersistByKey(playerLoginDto, PLAYER_DATA_KEY);
        }
		
        public void PersistGuestPlayer(PlayerLoginDto playerLoginDto)
        {
			PersistByKey(playerLoginDto, GUEST_PLAYER_DATA_KEY);
        }
        
		/// <summary>
		/// True only when the guest entry exists and also decodes and deserializes without error,
		/// since FindGuest returns null in both other cases.
		/// </summary>
		public bool ExistsGuest()
		{
			return null != FindGuest();
		}
		
        public void Remove()
        {
			RemoveKey(PLAYER_DATA_KEY);
        }
		
        public void RemoveGuest()
        {
			RemoveKey(GUEST_PLAYER_DATA_KEY);
        }    

		
		//------ Private api
		
        private string Encode(string data)
        {
            return encripter.Encode(data);
        }
        
        private string Decode(string data)
        {
            return encripter.Decode(data);
        }  
		
		private void RemoveKey(string key)
		{
			driver.Delete(key);
		}
		
		private PlayerLoginDto FindByKey(string key)
		{
			PlayerLoginDto playerLoginDto = null;
			
			if(false == driver.Exists(key))
			{
				return null;
			}
			
			string datosEncriptados = driver.Get(key);
			// Any exception from decoding or deserializing is swallowed, so a corrupted or
			// unreadable entry is reported as null, just like a missing one.
			try {
				playerLoginDto = serializer.Deserialize<PlayerLoginDto>(Decode(datosEncriptados));
			} catch {}
			
			return playerLoginDto;			
		}
        
		private void PersistByKey(PlayerLoginDto playerLoginDto, string key)
		{  
            string data = serializer.Serialize(playerLoginDto);
            string dataEncriptada = Encode(data);
            driver.Persist(key, dataEncriptada);
        } 
    }
}
