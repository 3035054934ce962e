/*
 * Event payload holding the category name that AvatarConfiguratorView.SelectCategory reads.
 */
namespace CoreNS
{
	public class AvatarSelectCategoryEvent
	{
		public string category;
		public AvatarSelectCategoryEvent (string category)
		{
			this.category = category;
		}
	}
}
