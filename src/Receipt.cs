/*
 * Reads a Unity IAP receipt string; AndroidPaymentManager uses it only to reach the Google
 * purchase token.
 */
namespace CoreNS
{
	public class Receipt
	{

		public Receipt()
        {
			this.serializer = new Serializer();
		}

		private ISerializer serializer;

		public string Store
		{
			get;
			set;
		}

		public string TransactionID
		{
			get;
			set;
		}

		public string Payload
		{
			get;
			set;
		}

		/// <summary>
		/// Deserialises twice on every access, first the Payload string into Payload and then its
		/// json into GooglePlayPayload; returns null for a null or empty Payload.
		/// </summary>
		public GooglePlayPayload GooglePlayPayload
		{
			get
			{
				if( this.Payload == null || this.Payload == string.Empty )
					return null;
				
				Payload payload = serializer.Deserialize<Payload>( this.Payload );
				GooglePlayPayload googlePayload = serializer.Deserialize<GooglePlayPayload>( payload.json );
				return googlePayload;
			}
		}



	}
}
