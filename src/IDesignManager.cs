/*
 * Manages two parallel design sets, primary and secondary. Each set has find-all, lookup by name,
 * a default, a position, activate and get-active. HasSecondaryDesigns says whether the second set
 * has any designs.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IDesignManager {
		List<IDesign> FindAll ();
		IDesign FindByName(string designName);
		IDesign GetDefault ();
		IDesign FindSecondaryByName(string secondaryDesignName);
		int GetDesignPosition(IDesign design);
		void ActivateDesign(IDesign design);
		IDesign GetActiveDesign ();
		List<IDesign> FindAllSecondary ();
		IDesign GetSecondaryDefault ();
		int GetSecondaryDesignPosition(IDesign design);
		void ActivateSecondaryDesign (IDesign design);
		IDesign GetActiveSecondaryDesign ();
		bool HasSecondaryDesigns();
	}
}
