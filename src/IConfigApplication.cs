/*
 * Application-wide setup: it registers the player class, actions, categories, designs and venues,
 * and holds the maximum action distance.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IConfigApplication {
		IProductConfiguration ProductConfiguration {get;}
		IVenueConfiguration VenueConfiguration {get;}
		int MaxActionDistance {get;}
		/// <summary>
		/// Returns IConfigApplication so calls can chain; GetPlayerClass reads the class back as a
		/// System.Type.
		/// </summary>
		IConfigApplication SetPlayerClass<T> ();
		System.Type GetPlayerClass ();
		void RegisterAction<T>() where T:IAction;
		void SetsMaxActionDistance(int maxActionDistance);
		ICategoryProduct AddCategory (ICategoryProduct category);
		void AddDesign(string designName);
		void AddVenue (IVenue venue);
	}
}
