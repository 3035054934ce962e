/*
 * Pairs a command name with its SFSObject payload as read-only values. The mediator builds one for
 * each received extension response or object message and dispatches it to listeners.
 */
using Sfs2X.Entities.Data;

namespace CoreNS
{
	public class ExtensionResponse : IExtensionResponse
	{
		private string _cmd;
		private ISFSObject _data;

		public ExtensionResponse (string _cmd, ISFSObject _data)
		{
			this._cmd = _cmd;
			this._data = _data;
		}

		public string cmd {
			get {
				return this._cmd;
			}
		}

		public ISFSObject data {
			get {
				return this._data;
			}
		}
	}
}
