/*
 * Tooltip popup for rows of VIP benefits. Init hides it, makes a background click call Hide, and
 * fills a platform-specific list of localized explanation texts. Each ClickOnRowN handler works
 * out the clicked row's vertical offset and passes it, with the row index, to ClickOnRow.
 * ClickOnRow then either closes the popup or shows the matching text at that height. isShow and
 * showingInt together record which row is open, so a second click on the same row closes it.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class ExtraInfoVIPView : View
	{
			/// <summary>
			/// Explanation texts indexed by row number, rebuilt on each Init: eleven entries by
			/// default, replaced by seven on iOS.
			/// </summary>
			List<string> textList;
			public UILabel label;
			public GameObject bg;
			public UISprite close;
			bool isShow;
			/// <summary>
			/// Index of the row whose text was last shown, -1 until a row is clicked; Hide leaves
			/// it unchanged, so isShow alone says whether the popup is open.
			/// </summary>
			int showingInt = -1;

			[Inject]
			public IPlatformInfo platformInfo { get; set; }

			public void Init(){
					MySprite.SetActive(this.gameObject, false);
					UIEventListener.Get(bg.gameObject).onClick = Hide;
					textList = new List<string> ();
					textList.Add(Trans.VIP_Shop.explanation_dailycoins);
					textList.Add(Trans.VIP_Shop.explanation_monthlybonus);
					textList.Add(Trans.VIP_Shop.explanation_noads);
					textList.Add(Trans.VIP_Shop.explanation_vipelements);
					textList.Add(Trans.VIP_Shop.explanation_freeshops);
					textList.Add(Trans.VIP_Shop.explanation_friends);
					textList.Add(Trans.VIP_Shop.explanation_blocked);
					textList.Add(Trans.VIP_Shop.explanation_limitpoints);
					textList.Add(Trans.VIP_Shop.explanation_matches);
					textList.Add(Trans.VIP_Shop.explanation_public_chat);
					textList.Add(Trans.VIP_Shop.explanation_rooms);
					// On iOS the default list is thrown away and rebuilt, so each row index maps
					// to a different text on that platform.
					if (platformInfo.IsIos ()) {
							textList = new List<string> ();
							textList.Add(Trans.VIP_Shop.explanation_vipelements_ios);
							textList.Add(Trans.VIP_Shop.explanation_limitpoints_ios);
							textList.Add(Trans.VIP_Shop.explanation_noads_ios);
							textList.Add(Trans.VIP_Shop.explanation_public_chat_ios);
							textList.Add(Trans.VIP_Shop.explanation_rooms_ios);
							textList.Add(Trans.VIP_Shop.explanation_friends_ios);
							textList.Add(Trans.VIP_Shop.explanation_matches_ios);
					}
			}

			public void ClickOnRow0(GameObject go){
					// Rows 0 and 10 add the grandparent's getY as well, one level more than rows 1
					// to 9, which add only the row and its parent.
					float offsetY = go.getY () + go.transform.parent.gameObject.getY () + go.transform.parent.gameObject.transform.parent.gameObject.getY ();
					ClickOnRow (offsetY, 0);
			}

			public void ClickOnRow1(GameObject go){
					float offsetY = go.getY () + go.transform.parent.gameObject.getY ();
					ClickOnRow (offsetY, 1);
			}

			public void ClickOnRow2(GameObject go){
					float offsetY = go.getY () + go.transform.parent.gameObject.getY ();
					ClickOnRow (offsetY, 2);
			}

			public void ClickOnRow3(GameObject go){
					float offsetY = go.getY () + go.transform.parent.gameObject.getY ();
					ClickOnRow (offsetY, 3);
			}

			public void ClickOnRow4(GameObject go){
					float offsetY = go.getY () + go.transform.parent.gameObject.getY ();
					ClickOnRow (offsetY, 4);
			}

			public void ClickOnRow5(GameObject go){
					float offsetY = go.getY () + go.transform.parent.gameObject.getY ();
					ClickOnRow (offsetY, 5);
			}

			public void ClickOnRow6(GameObject go){
					float offsetY = go.getY () + go.transform.parent.gameObject.getY ();
					ClickOnRow (offsetY, 6);
			}

			public void ClickOnRow7(GameObject go){
					float offsetY = go.getY () + go.transform.parent.gameObject.getY ();
					ClickOnRow (offsetY, 7);
			}

			public void ClickOnRow8(GameObject go){
					float offsetY = go.getY () + go.transform.parent.gameObject.getY ();
					ClickOnRow (offsetY, 8);
			}

			public void ClickOnRow9(GameObject go){
					float offsetY = go.getY () + go.transform.parent.gameObject.getY ();
					ClickOnRow (offsetY, 9);
			}

			public void ClickOnRow10(GameObject go){
					float offsetY = go.getY () + go.transform.parent.gameObject.getY () + go.transform.parent.gameObject.transform.parent.gameObject.getY ();
					ClickOnRow (offsetY, 10);
			}

			public void ClickOnRow(float y, int textIndex){
					// Clicking the row that is already open hides the popup; any other row, or the
					// same row after Hide, shows its text. For example, clicking row 3 twice shows
					// it and then hides it.
					if (isShow && showingInt == textIndex) {
							Hide (this.gameObject);
					} else {

							// textIndex must be below textList.Count, which is 11 by default and 7
							// on iOS, or the indexer throws.
							string text = textList [textIndex];
							showingInt = textIndex;
							Show (y, text);
					}
			
			}

		public void Show(float y, string text){
			label.text = text;
				MySprite.SetActive(this.gameObject, true);
			// The view is activated, placed at x 1000, the close sprite is made pixel-perfect and
			// moved 0.1 to the right, and only then is the view moved to x -10 at the same height.
			MySprite.setXY (this.gameObject, 1000, y);
			close.MakePixelPerfect ();
			MySprite.setX (close.gameObject, MySprite.getX (close.gameObject) + 0.1f);
			MySprite.setXY (this.gameObject, -10, y);
			isShow = true;

		}

			/// <summary>
			/// Takes a GameObject so it can serve directly as the background's click handler; the
			/// argument is not used.
			/// </summary>
			public void Hide(GameObject go){
					isShow = false;
					MySprite.SetActive(this.gameObject, false);
			}
	}
}
