/*
 * Shop front page. Init shows either the default grid or the secondary-design grid, fills in
 * zone-specific titles and assigns the button sprites. Each Show method opens one shop panel and
 * then blocks further opens for a short interval, so quick repeated taps open a single panel.
 * GoToAvatarometer sends non-guests who have no defined gender to a gender prompt first.
 */
using CoreNS;
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS {
public class ShopHomeView : EventView {
	
  public const string RESOURCES_NAME ="Shop/Shop Home Panel";
  /// <summary>
  /// %zone% is replaced with the zone name from the server config before the translation lookup.
  /// </summary>
  public const string DESIGN_TRANS_KEY = "Shop/%zone%_design_title";
  public const string SECONDARY_DESIGN_TRANS_KEY = "Shop/%zone%_secondary_design_title";
  private const string STORE_FRONT_DESIGN_SPRITE = "store-front-design";
  private const string STORE_FRONT_DESIGN_SPRITE_ALTERNATIVE = "small-store-front-design";
  private const string STORE_FRONT_SECONDARY_DESIGN_SPRITE = "store-front-secondarydesign";
  private const string STORE_FRONT_SECONDARY_DESIGN_SPRITE_ALTERNATIVE = "small-store-front-secondarydesign";

  public UIGrid defaultShop;
  public UIGrid secondaryDesignShop;

  public UILabel designTitleDefault;
  public UILabel designTitleSecondary;
  public UILabel SecondarydesignTitle;

  public UISprite designDefault;
  public UISprite designSecondary;
  public UISprite SecondarydesignSecondary;
  
  [Inject]
  public ISceneController sceneController {get; set;}
  
  [Inject]
  public IDesignManager designManager {get; set;}
  
  [Inject]
  public IPanelLoader panelLoader {get; set;}
  
  [Inject]
  public ISFSConfig sfsConfig {get; set;}
  
  [Inject]
  public AssetContainer assetsContainer {get; set;}

  [Inject]
  public ISession session {get; set;}

  [Inject]
  public LiveRegisterLauncher liveRegisterLauncher { get; set; }

  /// <summary>
  /// Shared by every Show method; it is false while the click cooldown runs.
  /// </summary>
  private bool isEnableOnClick = true;

  private int timeoutId = -1;

	/// <summary>
	/// The secondary grid is used whenever any secondary designs exist, and only one of the two
	/// grids is active.
	/// </summary>
	public void Init() {
		if (designManager.HasSecondaryDesigns()) {
  		MySprite.Deactivate(defaultShop.gameObject);
		  MySprite.Activate(secondaryDesignShop.gameObject);
    }
    else {
  		MySprite.Activate(defaultShop.gameObject);
		  MySprite.Deactivate(secondaryDesignShop.gameObject);
    }
    RenderTitles();
    RenderButtons();
	}

  public void ShowBuyCoins() {
    if (!isEnableOnClick) {
      return;
    }

    DefaultPanelLoaderModel model = new DefaultPanelLoaderModel("Shop/Chip Shop Panel");
    GameObject panel = panelLoader.Go(model, false);

    DisableOnClick();
  }

  public void ShowBuyVip() {
    if (!isEnableOnClick) {
      return;
    }

    DefaultPanelLoaderModel model = new DefaultPanelLoaderModel("Shop/Vip Shop Panel");
    GameObject panel = panelLoader.Go(model, false);

    DisableOnClick();
  }

  public void ShowBuyChat() {
    if (!isEnableOnClick) {
      return;
    }

    DefaultPanelLoaderModel model = new DefaultPanelLoaderModel(PhrasePanelView.RESOURCES_NAME);
    GameObject panel = panelLoader.Go(model, false);

    DisableOnClick();
  }

  public void ShowBuyDesign() {
    if (!isEnableOnClick) {
      return;
    }

    DefaultPanelLoaderModel model = new DefaultPanelLoaderModel("Shop/Design Shop Panel");
    GameObject panel = panelLoader.Go(model, false);

    DisableOnClick();
  }

  public void ShowBuySecondaryDesign() {
    if (!isEnableOnClick) {
      return;
    }

    DefaultPanelLoaderModel model = new DefaultPanelLoaderModel("Shop/Secondary Design Shop Panel");
    GameObject panel = panelLoader.Go(model, false);

    DisableOnClick();
  }

  /// <summary>
  /// Non-guests whose sex is undefined are sent to define it. Guests and players with a defined sex
  /// go straight to the avatarometer.
  /// </summary>
  public void GoToAvatarometer() {
    ISessionPlayer player = session.Player;

    if (!player.IamGuest() && player.Sex.IsUndefined()) {
      liveRegisterLauncher.LaunchDefineAvatarGender();
    }
    else {
      this.sceneController.GoToAvatarometer();
    }
  }

  /// <summary>
  /// Each sprite name falls back to its smaller variant only when FindAtlas returns null. Both
  /// design images share one sprite, and the secondary-design image gets its own.
  /// </summary>
  private void RenderButtons() {
    var spriteName = ShopHomeView.STORE_FRONT_DESIGN_SPRITE;
    var atlas = FindAtlas(spriteName);
    if (null == atlas) {
      spriteName = ShopHomeView.STORE_FRONT_DESIGN_SPRITE_ALTERNATIVE;
      atlas = FindAtlas(spriteName);
    }
    designDefault.atlas = atlas;
    designDefault.spriteName = spriteName;
    designSecondary.atlas = atlas;
    designSecondary.spriteName = spriteName;

    spriteName = ShopHomeView.STORE_FRONT_SECONDARY_DESIGN_SPRITE;
    atlas = FindAtlas(spriteName);
    if (null == atlas) {
      spriteName = ShopHomeView.STORE_FRONT_SECONDARY_DESIGN_SPRITE_ALTERNATIVE;
      atlas = FindAtlas(spriteName);
    }
    SecondarydesignSecondary.atlas = atlas;
    SecondarydesignSecondary.spriteName = spriteName;      
  }

  /// <summary>
  /// Returns the asset container's store buttons atlas, whatever name is passed.
  /// </summary>
  private UIAtlas FindAtlas(string spriteName) {
    return assetsContainer.storeButtons;
  }

  private void RenderTitles()
  {
    designTitleDefault.text = Trans.Get(ShopHomeView.DESIGN_TRANS_KEY.Replace("%zone%", sfsConfig.ZoneName()));
    designTitleSecondary.text = Trans.Get(ShopHomeView.DESIGN_TRANS_KEY.Replace("%zone%", sfsConfig.ZoneName()));
    SecondarydesignTitle.text = Trans.Get(ShopHomeView.SECONDARY_DESIGN_TRANS_KEY.Replace("%zone%", sfsConfig.ZoneName()));
  }

  /// <summary>
  /// Starts a cooldown of 500 passed to MyTimer.setTimeout, and the timer callback re-enables
  /// clicks. Example: two quick taps on Vip open one panel, because the second tap finds the flag
  /// false and returns early.
  /// </summary>
  private void DisableOnClick() {
    isEnableOnClick = false;
    MyTimer.clearTimeout(this.timeoutId);
    MyTimer.setTimeout(()=>{
      EnableOnClick();
    }, 500);
  }

  private void EnableOnClick() {
    isEnableOnClick = true;
  }
}
}
