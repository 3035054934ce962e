/*
 * A status handle that binds another handle and can save, snap, recover or reset a stored status.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IMatchStatusManager :IMatchStatusHandle{
		void BindMatchStatusHandle(IMatchStatusHandle matchStatusHandle);
		void SaveStatus (IMatchStatus matchStatus);
		void SnapAndSaveStatus();
		IMatchStatus RecoverStatus();
		void Reset();
	}
}
