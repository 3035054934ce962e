/*
 * Responds to an error event by calling RejectAll on the injected manager; the context loader
 * binds two different events to this command.
 */
namespace CoreNS
{
	using Sfs2X.Core;
	using Sfs2X.Entities.Data;

	public class MiniSlotsActionErrorCommand : RawCommand
	{
		public MiniSlotsActionErrorCommand()
		{	
		}

		[Inject]
		public IMiniSlotsManager miniSlotsManager
		{
			get;
			set;
		}

		public override void Run()
		{
			miniSlotsManager.RejectAll();
		}
	}
}
