/*
 * Upgrade prompt. Mobile players see the mobile text and a button that opens this zone's store
 * page. Other platforms see the web text with the button hidden.
 */
using CoreNS;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS {
public class UpgradeApplicationView : View
{

  [Inject]
	public IPlatformInfo platformInfo { get; set; }

  [Inject]
	public ISFSConfig sfsConfig { get; set; }

  public UILabel mainText;

  public UIButton upgradeButton;

	public void Init()
	{
    if (platformInfo.IsMobile()) {
      mainText.text = Trans.UpgradeApp.upgrade_up_mobile;
    }
    else {
      mainText.text = Trans.UpgradeApp.upgrade_up_web;
      MySprite.Deactivate(upgradeButton);
    }
	}

  public void UpgradeApp()
  {
    Application.OpenURL(GetUpgradeUrl());
  }

  private string GetUpgradeUrl()
  {
    string url = string.Empty;
    // Both checks run in turn, so if both were true the iOS URL would win, since it is assigned
    // last.
    if (platformInfo.IsAndroid()) {
      url = AndroidGameUrl.GetAppUrl(sfsConfig.ZoneName());
    }

    if (platformInfo.IsIos()) {
      url = IosGameUrl.GetAppUrl(sfsConfig.ZoneName());
    }

    return url;
  }
}
}
