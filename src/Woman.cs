/*
 * Represents the female sex: only IsWoman is true, and AvatarProxy compares the stored sex string
 * with NAME.
 */
namespace CoreNS
{
	public class Woman : ISex
	{
		public const string NAME = "woman";
		
		public string Name
		{
			get
			{
				return NAME;
			}
		}

		public bool IsMan()
		{
			return false;
		}

		public bool IsWoman()
		{
			return true;
		}

		public bool IsUndefined()
		{
			return false;
		}

		public Woman ()
		{
		}
	}
}
