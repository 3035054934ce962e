/*
 * Records app ratings. Each platform method first notifies the server through the mediator and
 * then records the rating in the session. Negative feedback is sent as a request that carries the
 * reason text.
 */
namespace CoreNS
{
	public class RateManager : IRateManager
	{

		[Inject]
		public ISmartfoxServerMediator sfsMediator {get; set; }

        [Inject]
        public ISession session {get; set;}

		public RateManager ()
		{
		}

        public void RateOnAndroid()
        {
            sfsMediator.SendRateOnAndroid();
            session.SaveRateOnAndroid();
        }

        public void RateOnIos()
        {
            sfsMediator.SendRateOnIos();
            session.SaveRateOnIos();
        }

		public void SendBadAppOpinion(string reason)
        {
			BadRateOpinionRequest req = new BadRateOpinionRequest(reason);
			sfsMediator.SendBadRateOpinion(req);
        }

	}
}
