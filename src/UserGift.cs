/*
 * Holds one gift record with settable string fields. The status checks compare exactly against the
 * lowercase values "pending" and "open".
 */
namespace CoreNS
{
	public class UserGift
	{
		private const string PENDING = "pending";
		private const string OPEN = "open";
		public string id { get; set;}
		public string userId { get; set;}
		public string name{ get; set;}
		public string status{ get; set;}
		public string createdAt{ get; set;}
		public string payload {get;set;}

		public UserGift () { }

		public bool IsName(string giftName) {
			// Exact, case-sensitive match; a null name equals only a null argument.
			return name == giftName;
		}

		public bool IsOpened() {
			return status == OPEN;
		}

		public bool IsPending() {
			return status == PENDING;
		}
	}
}
