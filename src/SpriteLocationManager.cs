/*
 * Keeps a static list of SpriteLocalize components. Register ignores duplicates. UpdateAll asks
 * each entry to refresh its sprite, skipping null entries and swallowing exceptions one entry at a
 * time, so a single failure does not stop the rest.
 */
using System;
using System.Collections.Generic;

namespace CoreNS{
	public class SpriteLocationManager {
		
		public static int CountLocalizes () {
			return localizes.Count;
		}
		
		public static void Register( SpriteLocalize spriteLocalize ){
			try{
				if( localizes.Contains ( spriteLocalize ) ){
					return;
				}
				
				localizes.Add( spriteLocalize );
			}catch(Exception){
				return;
			}
		}

		public static void Remove( SpriteLocalize spriteLocalize ){
			try{
				localizes.Remove( spriteLocalize );
			}catch(Exception){
				return;
			}
		}

		public static void UpdateAll() {
			localizes.ForEach ( delegate( SpriteLocalize localize ) {
				// Unity's overloaded == reports destroyed components as null, so entries destroyed
				// without a Remove call are skipped.
				if( localize == null ){
					return;
				}
				try{
					localize.UpdateSprite ();
				} catch (Exception) {
					return;
				}
			} );
		}

		/// <summary>
		/// This static readonly list is initialized before any static method runs, even though it
		/// is declared after them.
		/// </summary>
		private static readonly List<SpriteLocalize> localizes		= new List<SpriteLocalize>();
	}
}
