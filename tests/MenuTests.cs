/*
 * Tests drive the game's menu flow from loading screen to GamePlay through Play, which replays
 * typed commands from a fresh run and returns only the text those commands printed. Assertions
 * match printed events such as ad calls, scene loads, opened URLs and quits, plus panel
 * visibility. Split waits pin timings: one wait stops just short of a threshold and the next
 * crosses it.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void LoadingScreenSetsUpAdsShowsTheLoadingAdAt4AndMainMenuAt6()
    {
        string start = Play.Start();
        Assert.Contains("ad: InitStartAppInterstitial", start);
        Assert.Contains("ad: LoadAdmobInterstitial", start);
        Assert.Equal("", AdsManager.AdmobInterstitialId);
        Assert.Equal("levelcomplete", AdsTypeAndDefaultSetting.levelcomplete);
        // 3.9 seconds prints no loading ad, and the next 0.2 brings the total to 4.1, so the ad
        // fires at the 4-second mark.
        Assert.DoesNotContain("ShowGameLoadingAds", Play.Do("wait 3.9"));
        Assert.Contains("ad: ShowGameLoadingAds", Play.Do("wait 0.2"));
        // The run stands at 4.1 seconds, so 1.8 more reaches 5.9 with no main menu yet, and 0.2
        // more crosses 6.
        Assert.DoesNotContain("scene 1", Play.Do("wait 1.8"));
        Assert.Contains("scene 1 MainMenu", Play.Do("wait 0.2"));
    }

    [Fact]
    public void MainMenuButtons()
    {
        // Six seconds of waiting reaches the main menu, as the first test's timings show.
        Play.Start("wait 6");
        Assert.Contains("ad: ShowLevelPauseCompleteQuitAds Quit", Play.Do("click exit"));
        Assert.True(Play.Shown("exitPanel"));
        Assert.False(Play.Shown("mainMenuPanel"));
        Play.Do("click no");
        Assert.False(Play.Shown("exitPanel"));
        Assert.True(Play.Shown("mainMenuPanel"));
        Assert.Contains("url https://play.google.com/store/apps/developer?id=Example+Studio", Play.Do("click moregames"));
        Assert.Contains("url https://play.google.com/store/apps/details?id=com.example.drive.farming.tractor.cargo.sim", Play.Do("click rate"));
        Assert.Contains("quit", Play.Do("click yes"));
        Assert.True(PlayerLoop.quit);
        // Start begins a new run, reaching ControlSelection through the main menu's next button.
        Assert.Contains("scene 2 ControlSelection", Play.Start("wait 6", "click next"));
    }

    [Fact]
    public void EscapeInTheMainMenuQuits()
    {
        Play.Start("wait 6");
        Assert.Contains("quit", Play.Do("key Escape"));
        Assert.True(PlayerLoop.quit);
    }

    [Theory]
    [InlineData("Buttons", "Button")]
    [InlineData("Tilt", "tilt")]
    [InlineData("Steering", "stering")]
    public void ControlChoiceIsStoredAndOpensLevelSelection(string button, string stored)
    {
        Assert.Contains("scene 3 LevelSelection", Play.Start("wait 6", "click next", "click " + button));
        // The stored value differs from the button name, for example Steering stores "stering", so
        // each case pins that mapping.
        Assert.Equal(stored, PlayerPrefs.GetString("Controls"));
    }

    [Fact]
    public void LevelSelectionLoadsTheChosenLevelAfter4Seconds()
    {
        Play.Start("wait 6", "click next", "click Buttons", "click level7");
        Assert.True(Play.Shown("loadingPanel"));
        Assert.False(Play.Shown("levelPanel"));
        // The chosen level number is already recorded while the loading panel shows, before
        // GamePlay loads.
        Assert.Equal(7, LevelSelection.l);
        Assert.DoesNotContain("scene 4", Play.Do("wait 3.9"));
        Assert.Contains("scene 4 GamePlay", Play.Do("wait 0.2"));
    }

    [Fact]
    public void LevelSelectionBackOpensMainMenuWithTheBackAd()
    {
        string back = Play.Start("wait 6", "click next", "click Buttons", "click back");
        Assert.Contains("scene 1 MainMenu", back);
        Assert.Contains("ad: ShowBackPressAds LevelSelectionBack", back);
    }

    [Fact]
    public void ALockHidesOnlyWhenItsKeyHoldsItsOwnLevel()
    {
        Play.Start("wait 6", "click next", "click Buttons");
        PlayerPrefs.SetInt("lvl3", 3);
        PlayerPrefs.SetInt("lvl4", 1);
        // The short wait lets the level screen pick up the prefs set just above.
        Play.Do("wait 0.1");
        // lvl4_Lock hides because key lvl3 holds 3, while lvl5_Lock stays because lvl4 holds 1
        // rather than 4.
        Assert.False(Play.Shown("lvl4_Lock"));
        Assert.True(Play.Shown("lvl5_Lock"));
        Assert.True(Play.Shown("lvl2_Lock"));
    }
}
