/*
 * Updates the top bar's nick, chips and credits labels from MyObject payloads. Each setter finds
 * "TopBar" by name again and then finds a child at a fixed path, so nothing is cached. When the
 * top bar is missing, the update does nothing.
 */
using UnityEngine;
using CoreNS;

namespace CoreNS
{
	public class ElementsProvider
	{
		
		private const string TopBarName = "TopBar";
		private const string NickTopBarName = "LeftTopBar/LevelBg/Nick";
		private const string ChipsTextName = "RightTopBar/ChipsBar/Text";
		private const string CreditsTextName = "RightTopBar/CreditsBar/Text";
		
		public ElementsProvider () {
		}
		
		public void MyNameReady(MyObject data) {
			string nick = (string) data["Nick"];
			SetNickTopBar(nick);
		}
		
		public void MyMoneyReady(MyObject data) {
			// The payload must hold boxed ints under "Chips" and "Credits"; any other numeric
			// type, such as long, makes the unboxing cast throw.
			int chips = (int) data["Chips"];
			int credits = (int) data["Credits"];

			SetChipsText(chips);
			SetCreditsText(credits);
		}

		public GameObject TopBar() {
			return GameObject.Find(TopBarName);
		}
		
		public GameObject NickTopBar() {
			GameObject root = GameObject.Find(TopBarName);
			if(root == null) {
				return null;
			}
			
			Transform trans = root.transform.Find(NickTopBarName);
			return trans.gameObject;
		}
		
		public GameObject ChipsText() {
			GameObject root = GameObject.Find(TopBarName);
			if(root == null) {
				return null;
			}
			
			Transform trans = root.transform.Find(ChipsTextName);
			return trans.gameObject;
		}
		
		public GameObject CreditsText() {
			GameObject root = GameObject.Find(TopBarName);
			if(root == null) {
				return null;
			}
			
			Transform trans = root.transform.Find(CreditsTextName);
			return trans.gameObject;
		}
		
		public void SetNickTopBar(string nick) {
			// The test relies on Unity's implicit bool conversion, and the lookup runs twice: once
			// to test and once to set.
			if(NickTopBar()) {
				NickTopBar().GetComponent<UILabel>().text = nick;
			}
		}
		
		public void SetChipsText(int value) {
			if(ChipsText()) {
				ChipsText().GetComponent<UILabel>().text = value.ToString();
			}
		}
		
		public void SetCreditsText(int value) {
			if(CreditsText()) {
				CreditsText().GetComponent<UILabel>().text = value.ToString();
			}
		}
	}
}
