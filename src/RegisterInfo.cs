/*
 * Holds full account registration data and writes it into a SmartFox SFSObject for sending. The
 * constructor fixes the six fields and exposes them read-only, and SfsSerialize puts each one
 * under its key constant as a UTF string.
 */
using Sfs2X.Entities.Data;

namespace CoreNS
{
	public class RegisterInfo : IRegisterInfo, ISfsSerializable
	{
		public const string USERNAME = "username";
		public const string EMAIL = "email";
		public const string PASSWORD = "password";
		public const string SEX = "sex";
		public const string COUNTRY_CODE = "country";
		public const string LANGUAGE = "language";

		private string _username;
		private string _email;
		private string _password;
		private string _sex;
		private string _countryCode;
		private string _language;

		public RegisterInfo(string _username, string _email, string _password, string _sex, string _countryCode, string _language)
		{
			this._username = _username;
			this._email = _email;
			this._password = _password;
			this._sex = _sex;
			this._countryCode = _countryCode;
            this._language = _language;
		}

		public string Username
		{
			get
			{
				return _username;
			}
		}

		public string Email
		{
            get
            {
                return _email;
            }
		}

		public string Password
		{
            get
            {
                return _password;
            }
		}

		public string Sex
		{
			get
			{
				return _sex;
			}
		}

		public string CountryCode
		{
			get
			{
				return _countryCode;
			}
		}

		public string Language
		{
			get
			{
				return _language;
			}
		}

		/// <summary>
		/// Builds a new object on each call, so repeated calls give separate copies holding the
		/// same six entries. The country code goes under the key "country", not "countryCode".
		/// </summary>
		public ISFSObject SfsSerialize()
		{
			SFSObject obj = SFSObject.NewInstance();
            obj.PutUtfString(USERNAME, Username);
        	obj.PutUtfString(EMAIL, Email);
			obj.PutUtfString(PASSWORD, Password);
			obj.PutUtfString(SEX, Sex);
			obj.PutUtfString(COUNTRY_CODE, CountryCode);
			obj.PutUtfString(LANGUAGE, Language);

			return obj;
		}

		/// <summary>
		/// Empty body: this type only writes data, and a call here leaves every field unchanged.
		/// </summary>
		public void SfsDeserialize(ISFSObject sfsObj)
		{
		}
	}
}
