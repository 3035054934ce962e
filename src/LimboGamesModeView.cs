/*
 * Fills up to three game-mode slots for a matched game. Each present mode gets an icon and a
 * translated title built from its lowercased Name, and each absent mode has its widget
 * deactivated. The background sprite width is then fitted to how many modes exist. The panel
 * slides into view only when appConfig reports match settings to configure.
 */
using System;
using UnityEngine;
using CoreNS;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using strange.framework.api;
using strange.framework.impl;
using Random = UnityEngine.Random;

namespace CoreNS {
public class LimboGamesModeView : View
{
    [Inject] public ILimboSession limboSession { get; set; }
    [Inject] public ApplicationConfiguration appConfig { get; set; }
    [Inject] public AssetContainer assetContainer { get; set; }

    /// <summary>
    /// Slots A, B and C pair with match.TypeModeA, TypeModeB and TypeModeC, each slot being a
    /// widget, an icon sprite and a label.
    /// </summary>
    public UIWidget gameModeA, gameModeB, gameModeC;
    public UISprite gameModeASprite, gameModeBSprite, gameModeCSprite;
    public UILabel gameModeALabel, gameModeBLabel, gameModeCLabel;
    public UIGrid grid;

    public void Init()
    {
    }

    public void BindMatch(IMatch match)
    {
        RenderGameModes(match);
        if (appConfig.HasMatchSettingsToConfig())
            show();
    }

    private void RenderGameModes(IMatch match)
    {
        RenderGameMode(gameModeA, gameModeASprite, gameModeALabel, match.TypeModeA);
        RenderGameMode(gameModeB, gameModeBSprite, gameModeBLabel, match.TypeModeB);
        RenderGameMode(gameModeC, gameModeCSprite, gameModeCLabel, match.TypeModeC);
        // Runs after all three slots are set, so the grid lays out their final state in one pass.
        grid.Reposition();
        RenderBackground(match);
    }

    private void RenderBackground(IMatch match)
    {
        int countGameModes = CountGamesModes(match);
        // Example: modes A and C present gives a count of 2 and a width of 668. With 3 modes, or
        // 0, neither branch runs and the sprite keeps its current width.
        if (countGameModes == 2) GetComponent<UISprite>().width = 668;
        if (countGameModes == 1) GetComponent<UISprite>().width = 314;
    }

    private int CountGamesModes(IMatch match)
    {
        int count = 0;
        if (match.TypeModeA != null) count++;

        if (match.TypeModeB != null) count++;

        if (match.TypeModeC != null) count++;

        return count;
    }

    private void RenderGameMode(UIWidget gameModeWidget, UISprite gameModeSprite, UILabel gameModeLabel,
        IGameMode gameMode)
    {
        if (gameMode == null)
        {
            MySprite.Deactivate(gameModeWidget);
            return;
        }

        // Example: a mode named "Bingo" gives sprite "ico-bingo" and title key
        // "Limbo/title_bingo". A null Name throws here.
        gameModeSprite.spriteName = "ico-" + gameMode.Name.ToLower();
        gameModeSprite.MakePixelPerfect();

        gameModeLabel.text = Trans.GameGet("Limbo/title_"+gameMode.Name.ToLower()) ;
    }

    private void show()
    {
        // Tweens local Y to -282 over 0.8 with easeOutExpo. The end point is absolute, so a
        // repeated call ends at the same place.
        LeanTween.moveLocalY(gameObject, -282f, 0.8f).setEase(LeanTweenType.easeOutExpo);
    }
}
}
