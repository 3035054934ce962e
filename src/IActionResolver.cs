using Sfs2X.Entities.Data;

namespace CoreNS
{
	/// <summary>
	/// Turns server objects back into the registered game actions.
	/// </summary>
	public interface IActionResolver {
		void RegisterAction(IAction newAction);
		IAction Resolve(ISFSObject sfsObject);
		string ExtractActionType(ISFSObject sfsObject);
	}
}
