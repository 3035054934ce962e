/*
 * Renders one venue card in a horizontal carousel. The card resolves its venue from configuration
 * by its VenueType and hides itself when none is found. It greys out and shows a lock when the
 * player fails the score or VIP check, and it shows a band for VIP venues. Every frame it also
 * shrinks the card by its combined horizontal offset.
 */
using UnityEngine;

namespace CoreNS
{
	public class VenueSelectorView : strange.extensions.mediation.impl.View
	{
        /// <summary>
        /// None matches no branch in GetVenue, so a card left at None stays hidden, and the
        /// container's layout skips it.
        /// </summary>
        public enum VenueType
        {
            None,
            Passport,
            Turist,
            Priority,
            Business,
            Luxury
        }

        public VenueSelectorView.VenueType type;
		public GameObject VipBand;
		/// <summary>
		/// Filled lazily by GetVenue and then kept. A value already set here takes precedence over
		/// type.
		/// </summary>
		public IVenue venue;
		
		private bool available;
		/// <summary>
		/// Last combined x seen by Update. It starts at 0, so the first frame rescales only when
		/// the card is off zero.
		/// </summary>
		private float x;

		/// <summary>
		/// Also resolves and caches the venue as a side effect.
		/// </summary>
		public bool IsActived()
		{
			return !(null == GetVenue());
		}
				
		#region dependencies
		
		[Inject]
		public ApplicationConfiguration config { get; set; }
		[Inject]
		public ISession session{ get; set; }
		[Inject]
		public IVenueValidator venueValidator{ get; set; }
		
		#endregion
		
		public void Init()
		{
			GetVenue();
			// Writes a count of zero before Render colours the label.
			SetOnline( 0 );
			Render();
		}

        private void Update()
        {
            // Sums the card's own x with its grandparent's x, so moving either one changes the
            // result.
            float xx = MySprite.getX(gameObject) + MySprite.getX(gameObject.transform.parent.parent.gameObject);
            if (x != xx)
            {
                x = xx;

                // Scale falls linearly with distance from x = 0. At x = 400 it is 1 - 400/2000 =
                // 0.8, and from |x| = 800 onward it is clamped to 0.6.
                float scaleX = 1 - (Mathf.Abs(x) / 2000f);
                scaleX = Mathf.Max(scaleX, 0.6f);// scale min is 0.6
                
                MySprite.setScaleXY(gameObject, scaleX, scaleX, -1);
            }
        }
		
		private void Render()
		{
			if(GetVenue() == null)
			{
				MySprite.SetActive(gameObject, false);
				return;
			}
			
			Color color;
			UILabel.Effect effect;
			
			// Colour and lock depend only on this score-and-VIP pair. IsAvailable's Validate is
			// not used for rendering.
			if(IsPlayable())
			{
				color = new Color(1,1,1);
				effect = UILabel.Effect.Outline;
			}
			else
			{
				color = new Color(0.3f,0.3f,0.3f);
				effect = UILabel.Effect.None;
			}
			
			Lock().enabled = 	!IsPlayable();
			
			MySprite.colorSprite(gameObject, color);
			MySprite.colorSprite(Online(), color);
			MySprite.colorSprite(Bet(), color);
			MySprite.colorSprite(Points(), color);
			
			Bet().effectStyle = effect;
			Online().effectStyle = effect;
			Points().effectStyle = effect;
			
			if(GetVenue().IsVip)
			{
				MySprite.SetActive(VipBand, true);
			}
			else
			{
				MySprite.SetActive(VipBand, false);
			}
		}
		
		public bool IsPlayable()
		{	
			return venueValidator.ValidateScore(session.Player,  GetVenue()) && venueValidator.ValidateVip(session.Player,  GetVenue());
		}
		
		public bool IsAvailable()
		{
			return venueValidator.Validate(session.Player,  GetVenue());
		}
		
		
		/// <summary>
		/// Returns the cached venue if there is one; otherwise it looks the venue up by a fixed
		/// name per type. If the lookup yields null, venue stays null and the lookup repeats on the
		/// next call.
		/// </summary>
		private IVenue GetVenue()
		{				
			if(venue != null)
			{
				return venue;
			}
			
			if(type == VenueType.Passport)
			{
				venue = config.VenueConfiguration.Find("Passport"); 
			}
			else if(type == VenueType.Turist)
			{
				venue = config.VenueConfiguration.Find("Turist"); 
			}
			else if(type == VenueType.Priority)
			{
				venue = config.VenueConfiguration.Find("Priority"); 
			}
			else if(type == VenueType.Business)
			{
				venue = config.VenueConfiguration.Find("Business"); 
			} else if(type == VenueType.Luxury)
			{
				venue = config.VenueConfiguration.Find("Luxury"); 
			}
			
			return venue;
		}
		
		#region components
		
		private void SetOnline(int playersOnline)
		{
			// The text is the number, a space, then Trans.Words.online.
			Online().text = playersOnline+" "+ Trans.Words.online;
		}
		
		private UILabel Online()
		{
			// Each accessor searches the card's children by name on every call, so renaming these
			// children in the prefab breaks Render.
			return transform.Find("Online").gameObject.GetComponent<UILabel>();
		}
		
		private UISprite Lock()
		{
			return transform.Find("Lock").gameObject.GetComponent<UISprite>();
		}
		
		private UILabel Bet()
		{
			return transform.Find("Bet").gameObject.GetComponent<UILabel>();
		}
		
		private UILabel Points()
		{
			return transform.Find("Points").gameObject.GetComponent<UILabel>();
		}
		
		#endregion

	}
}
