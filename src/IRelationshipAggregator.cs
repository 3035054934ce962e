/*
 * Takes in a user's friends data.
 */
namespace CoreNS
{
	public interface IRelationshipAggregator
	{
		void AddUserFriends(IUserFriends userFriends);
	}
}
