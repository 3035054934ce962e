/*
 * Fallback sex in which only IsUndefined is true. AvatarProxy returns it when the stored sex
 * string matches neither Man nor Woman.
 */
namespace CoreNS
{
	public class UndefinedSex : ISex
	{
		public const string NAME = "undefined";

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
			return false;
		}

		public bool IsUndefined()
		{
			return true;
		}

		public UndefinedSex ()
		{
		}
	}
}
