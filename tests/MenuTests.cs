/*
 * Runs the Splash and LevelSelect scenes through the Game base class's commands and checks the
 * menu: the splash hand-off, the sound toggle, the level picker against saved progress, panel and
 * page navigation, character choice, store links and the ad paths. Saved progress (planebombing)
 * and the chosen character (SelectedPlayer) travel through PlayerPrefs, and the picker's button
 * sprites show which levels are open. The ad tests count logged calls, and InterstitialAd.Offline
 * lets a test make the first load fail.
 */
using System.Linq;
using System.Threading;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    /// <summary>
    /// After each navigation step, the test expects exactly one of these panels to be visible.
    /// </summary>
    static readonly string[] Panels = { "panel1", "panel2", "panelExit" };

    [Fact]
    public void SplashOpensTheMenuOnceTheBarIsFull()
    {
        // At 2.9 s the splash is still up, and 0.2 s later the menu has loaded.
        Run("load Splash", "wait 2.9");
        Assert.Equal("Splash", Application.loadedLevelName);
        Run("wait 0.2");
        Assert.Equal("LevelSelect", Application.loadedLevelName);
    }

    [Fact]
    public void SoundButtonTurnsTheSoundOffAndOn()
    {
        // Loading the menu resets volume to 1 and the sprite to Sound. Each click flips both, and
        // turning sound back on also clears a paused listener.
        AudioListener.volume = 0f;
        Run("load LevelSelect");
        var button = Get<UIButton>("soundbt");
        Assert.Equal(("Sound", 1f), (button.normalSprite, AudioListener.volume));
        Run("click sound_Button");
        Assert.Equal(("Sound2", 0f), (button.normalSprite, AudioListener.volume));
        AudioListener.pause = true;
        Run("click sound_Button");
        Assert.Equal(("Sound", 1f, false), (button.normalSprite, AudioListener.volume, AudioListener.pause));
    }

    [Theory]
    [InlineData(0, "Level1 Lock Lock Lock Lock")]
    [InlineData(2, "Level1 Level2 Level3 Lock Lock")]
    public void PlayOpensThePickerUpToTheSavedProgress(int saved, string sprites)
    {
        // A saved value of n opens levels 1 to n+1, so 2 opens three buttons and locks the rest.
        PlayerPrefs.SetInt("planebombing", saved);
        Run("load LevelSelect", "click Play_Button");
        Assert.Equal("panel2 moreGamersListenerPrefab", Visible("panel1", "panel2", "moreGamersListenerPrefab"));
        Assert.Equal(sprites, string.Join(" ", Get<Selectmanage>("Selectmanage").ubtt.Select(b => b.normalSprite)));
    }

    [Theory]
    [InlineData(0, "1", true)]
    [InlineData(2, "3", true)]
    [InlineData(2, "4", false)]
    public void AnOpenLevelStartsAndALockedOneDoesNothing(int saved, string button, bool opens)
    {
        PlayerPrefs.SetInt("planebombing", saved);
        Run("load LevelSelect", "click Play_Button");
        // Setting -1 first shows that a locked click leaves the index alone, while an open button
        // stores its number minus one (3 gives 2).
        GlobalScripts.CurrLevelIndex = -1;
        Run("click levelselect " + button);
        Assert.Equal(opens ? "AllLevels" : "LevelSelect", Application.loadedLevelName);
        Assert.Equal(opens ? int.Parse(button) - 1 : -1, GlobalScripts.CurrLevelIndex);
    }

    [Fact]
    public void ALevelButtonNotNamedByNumberStartsNothing()
    {
        // The clicked button's name is parsed as a number, so a non-numeric name logs a
        // FormatException and loads nothing.
        Run("load LevelSelect", "click levelselect soundbt");
        Assert.Equal(1, Logged("FormatException"));
        Assert.Equal("LevelSelect", Application.loadedLevelName);
    }

    [Fact]
    public void BackExitAndEscapeMoveBetweenThePanels()
    {
        // Escape on the first panel opens the exit prompt, but on the picker it returns to panel1.
        Run("load LevelSelect", "key Escape");
        Assert.Equal("panelExit", Visible(Panels));
        Run("click Really_Exit_No");
        Assert.Equal("panel1", Visible(Panels));
        Run("click Play_Button", "key Escape");
        Assert.Equal("panel1", Visible(Panels));
        Run("click Play_Button", "click Back_Button");
        Assert.Equal("panel1", Visible(Panels));
        Run("click Exit_Button");
        Assert.Equal("panelExit", Visible(Panels));
        Run("click Really_Exit");
        Assert.True(PlayerLoop.Quit);
    }

    [Fact]
    public void MoreGamesAndRateOpenTheStore()
    {
        // Each of the four buttons opens the store page once.
        Run("load LevelSelect", "click More_Button", "click Rate_Button", "click moregames", "click rateus");
        Assert.Equal(4, Logged("OpenURL: https://play.google.com/store/"));
    }

    [Fact]
    public void TheChosenCharacterFliesInTheLevel()
    {
        // selectplayer2 stores 2 as the chosen character and switches to level select, and in the
        // level only the matching prefab stays active.
        Run("load LevelSelect", "click selectplayer2");
        Assert.Equal((2, "levelselect"), (PlayerPrefs.GetInt("SelectedPlayer"), Visible("levelselect", "selectcar")));
        Run("load AllLevels", "wait 0.1");
        Assert.Equal("Playerprefeb2", Visible("Playerprefeb1", "Playerprefeb2", "Playerprefeb3"));
        // With no prefab matching choice 4, a re-enabled prefab 1 stays on beside prefab 2.
        PlayerPrefs.SetInt("SelectedPlayer", 4);
        Find("Playerprefeb1").SetActive(true);
        Run("wait 0.1");
        Assert.Equal("Playerprefeb1 Playerprefeb2", Visible("Playerprefeb1", "Playerprefeb2", "Playerprefeb3"));
    }

    [Fact]
    public void LevelPagesTurnOnAndBack()
    {
        string[] pages = { "startmenu", "levelselect1", "levelselect2", "levelselect3", "selectbutton" };
        Run("load LevelSelect");
        Assert.Equal("levelselect1", Visible(pages));
        // The ad object is hidden first so the test can see the page clicks turn it back on.
        Find("Chartboost").SetActive(false);
        // next3 hides every page, and back4 returns to the third.
        foreach (var (click, shown) in new[] { ("next1", "levelselect2"), ("next2", "levelselect3"), ("next3", ""), ("back4", "levelselect3"),
            ("back3", "levelselect2"), ("back2", "levelselect1"), ("back", "startmenu"), ("play", "levelselect1"), ("select", "selectbutton") })
        {
            Run("click " + click);
            Assert.Equal(shown, Visible(pages));
        }
        Assert.Equal("Chartboost", Visible("Chartboost"));
    }

    [Fact]
    public void AdMobShowsTheLoadedInterstitialAndRequestsTheNext()
    {
        Run("load LevelSelect", "wait 0.1");
        // One interstitial is requested when the menu starts, and showing it requests the next,
        // which makes two loads.
        Assert.Equal(1, Logged("AdMob LoadAd"));
        Run("click adsshow");
        Assert.Equal((1, 2), (Logged("AdMob Show"), Logged("AdMob LoadAd")));
    }

    [Fact]
    public void AdMobRequestsAgainWhenTheLoadFailed()
    {
        // The first request fails while offline, and once back online the click must still show an
        // ad and make a second request.
        InterstitialAd.Offline = true;
        Run("load LevelSelect", "wait 0.1");
        InterstitialAd.Offline = false;
        Run("click adsshow");
        Assert.Equal((1, 2), (Logged("AdMob Show"), Logged("AdMob LoadAd")));
    }

    [Fact]
    public void ChartboostRetryCachesThenShowsOneAdAndRemovesItself()
    {
        // The repeating retry caches first, then within three seconds shows one interstitial and
        // destroys its own object.
        Run("load LevelSelect", "click StartInvokeRepeating", "wait 0.1");
        Assert.Equal((1, 0), (Logged("Chartboost Invoke Repeating"), Logged("Chartboost showInterstitial")));
        Run("wait 3");
        Assert.Equal(1, Logged("Chartboost showInterstitial"));
        Assert.DoesNotContain(PlayerLoop.Objects, g => g.name == "Chartboost");
    }

    [Fact]
    public void ChartboostTimerShowsOneAdOnTheMainThread()
    {
        Run("load LevelSelect", "click SetTimer");
        // The timer's thread hands each tick to the frames: the first caches an ad, the next shows
        // it and stops the timer.
        Assert.True(SpinWait.SpinUntil(() => { Run("wait 0.017"); Thread.Sleep(10); return !TimerHandler.aTime.Enabled; }, 5000));
        // A single show means the timer stopped before another tick could show a second ad.
        Assert.Equal(1, Logged("Chartboost showInterstitial"));
    }
}
