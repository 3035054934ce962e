/*
 * Stores the saved login DTO, with separate find, existence check, persist and remove operations
 * for a guest login.
 */
namespace CoreNS
{
	public interface IPlayerLoginDtoRepository
	{
		PlayerLoginDto Find ();
		PlayerLoginDto FindGuest ();
		bool ExistsGuest();
		void Remove ();
		void RemoveGuest ();
		void Persist (PlayerLoginDto playerLoginDto);
		void PersistGuestPlayer (PlayerLoginDto playerLoginDto);
	}
}
