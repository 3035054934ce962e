/*
 * Event names that ActionProvider dispatches when it delivers or buffers an action.
 */
namespace CoreNS {
public class ActionEvents
{
	public const string RESPONSE_ACTION = "response_action";
	public const string ACTION_ADDED_TO_BUFFER = "ACTION_ADDED_TO_BUFFER";
}
}
