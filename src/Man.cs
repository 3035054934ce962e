/*
 * Represents the male sex: only IsMan is true, and AvatarProxy compares the DTO's sex string with
 * NAME.
 */
namespace CoreNS
{
	public class Man : ISex
	{
		public const string NAME = "man";

		public string Name
		{
			get
			{
				return NAME;
			}
		}

		public bool IsMan()
		{
			return true;
		}

		public bool IsWoman()
		{
			return false;
		}

		public bool IsUndefined()
		{
			return false;
		}

		public Man ()
		{
		}
	}
}
