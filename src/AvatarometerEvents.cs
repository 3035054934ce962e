/*
 * Event name constants for the context dispatcher. Several values carry an AVATAR_ prefix that
 * their constant names lack; for example, ON_CATEGORY_SELECT holds "ON_AVATAR_CATEGORY_SELECT".
 */
using UnityEngine;

namespace CoreNS
{
	public class AvatarometerEvents
	{
		public const string ON_AVATAR_READY = "ON_AVATAR_READY";
		public const string ON_CATEGORY_SELECT = "ON_AVATAR_CATEGORY_SELECT";
		public const string ON_PRODUCT_SELECT = "ON_AVATAR_PRODUCT_SELECT";
		public const string ON_SHOP_PRODUCT_SELECT = "ON_SHOP_PRODUCT_SELECT";
		public const string ON_COLOR_SELECT = "ON_AVATAR_COLOR_SELECT";
		public const string ON_SHOW_SELECTED_ITEMS = "ON_AVATAR_SHOW_SELECTED_ITEMS";
		public const string ON_COLOR_AUTOSELECT = "ON_COLOR_AUTOSELECT";
	}
}
