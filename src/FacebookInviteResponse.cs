/*
 * Plain data shapes for Facebook invites. They cover invitable friends with their picture wrapper,
 * plus the invite request and invited-user lists, whose properties carry SfsConvert keys.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class FacebookInvitableFriend
	{
		public string id { get; set; }
		public string name { get; set; }
		public FacebookInvitablePicture picture { get; set; }
		/// <summary>
		/// Starts true for every new instance, so a friend counts as selected until this is
		/// cleared.
		/// </summary>
		public bool isSelected = true;
	}

	public class FacebookInvitablePicture
	{
		public FacebookPicture data { get; set; }

		/// <summary>
		/// Reads through data, so data must be set before Url or IsSilhouette is read.
		/// </summary>
		public string Url {
			get {
				return data.url;
			}
		}

		public bool IsSilhouette {
			get {
				return data.is_silhouette;
			}
		}
	}

	public class FacebookPicture
	{
		public string url { get; set; }
		public bool is_silhouette { get; set; }
	}

	public class FacebookInviteRequest
	{
		[SfsConvert("A")]
		public string requestId { get; set; }

		[SfsConvert("B")]
		public List<string> ids { get; set; }

		[SfsConvert("C")]
		public string game { get; set; }

		public FacebookInviteRequest(string requestId, List<string> ids, string game)
		{
			this.requestId = requestId;
			this.ids = ids;
			this.game = game;
		}
	}

	public class FacebookInvitedUsers
	{
		[SfsConvert("A")]
		public List<string> ids { get; set; }
	}
}
