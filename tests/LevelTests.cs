/*
 * Drives the level scene through the Game base class's script commands (load, wait, key, click,
 * set, trigger) and checks the in-level rules: starting limits and briefing, the briefing
 * countdown, the timer, pause, the failure and win panels, saved progress, health bars, HUD
 * switching, rings, crashes and ad calls. Most tests start with Fly(level), and the object it
 * returns exposes the per-level time limits, ring state and an AudioSource. The tests share static
 * state through GlobalScripts, Time, AudioListener and PlayerPrefs. Sounds, ads and exceptions are
 * checked by counting matching log lines with Logged.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Game
{
    /// <summary>
    /// Several tests compare the visibility of these HUD panels; the pause panel comes first, so a
    /// paused screen reads as just "Pause_Panel".
    /// </summary>
    static readonly string[] Hud = { "Pause_Panel", "telescope", "Every_Panel", "radarSystem", "Speed_Panel" };

    [Theory]
    [InlineData(1, "10", "4 anti aircraft missile", 4, true)]
    [InlineData(2, "20", "5 Tanks", 5, false)]
    public void ALevelStartsWithItsLimitsBriefingAndTargets(int level, string bombs, string briefing, int targets, bool bulletButtonWorks)
    {
        // CurrLevelIndex is zero-based, so level 2 sets index 1 before the scene loads.
        GlobalScripts.CurrLevelIndex = level - 1;
        // Time scale starts at 0 so the test can see the level set it back to 1.
        Time.timeScale = 0f;
        Run("load AllLevels");
        // Bullet and missile limits are 500 and 4 in both cases; only the bomb limit varies by
        // level.
        Assert.Equal(new[] { "Level" + level, "500", "4", bombs }, new[] { "levelLabel", "bulletLimitLabel", "missileLimitLabel", "bombLimitLabel" }.Select(n => Get<UILabel>(n).text));
        Assert.Contains(briefing, Get<UILabel>("uiLabel_other").text);
        Assert.Equal(1, Logged("AudioSource Play: type"));
        Assert.Equal("Level" + level, Visible(Hud.Concat(new[] { "pauseButton", "bulletButton", "bombButton", "Level1", "Level2" }).ToArray()));
        // Enemy health is 100 per target: four targets give 400 and five give 500. Player health
        // starts at 100 and the clock runs at full speed.
        Assert.Equal((targets, targets * 100, 100f, 1f), (GlobalScripts.LevelTargetCount, GlobalScripts.currEnemyHealth, GlobalScripts.damage_player, Time.timeScale));
        // Only level 1's case expects the bullet button's collider to be on.
        Assert.Equal(bulletButtonWorks, Find("bulletButton").collider.enabled);
    }

    [Theory]
    [InlineData("wait 19.9", "wait 0.2")]
    [InlineData("wait 0", "key Escape")]
    public void TheBriefingEndsAfter20SecondsOrOnEscape(string before, string end)
    {
        // 19.9 s plus 0.2 s crosses the 20-second briefing, while the Escape case ends it at once.
        Run("load AllLevels", before);
        Assert.Equal(GlobalScripts.GameState.GameReady, GlobalScripts.gameState);
        Run(end);
        Assert.Equal(GlobalScripts.GameState.GamePlaying, GlobalScripts.gameState);
        // Once play starts, the logo and pause panel must be hidden, and the flight HUD, pause
        // button and main camera must be shown.
        Assert.Equal("telescope Every_Panel radarSystem Speed_Panel pauseButton cMainCamera", Visible(Hud.Append("pauseButton").Append("cMainCamera").Append("sprite_logo").ToArray()));
        Assert.Equal(1, Logged("AudioSource Stop: type"));
    }

    [Fact]
    public void TheTimerCountsDownBlinksWarnsAndRunsOut()
    {
        var ui = Fly(1);
        // 125.39 s left shows as 02:05 (2×60+5) with the fraction dropped, at full alpha because
        // it is above the warning range.
        ui.timeLimit[0] = 125.39f;
        Run("wait 0.017");
        var time = Get<UILabel>("timeUILabel");
        Assert.Equal(("02:05", 1f), (time.text, time.color.a));
        // Below 10 s the label blinks, so a quarter second later its alpha sits mid-fade.
        ui.timeLimit[0] = 9.5f;
        Run("wait 0.25");
        Assert.InRange(time.color.a, 0.4f, 0.6f);
        // Running past zero plays the warning three times, shows one ad and brings up the Time
        // Over panel.
        Run("wait 10");
        Assert.Equal((3, 1), (Logged("AudioSource Play: warning"), Logged("Unity Ads Show")));
        Assert.Equal(("Time Over!", true), (Get<UILabel>("failedText").text, Find("Dead_Panel").activeSelf));
        // The time-over branch, which prints this, runs once.
        Assert.Equal(1, Logged("gggg"));
    }

    [Fact]
    public void PausingStopsTheGameAndEscapeOrResumeRestoresIt()
    {
        Fly(1);
        // Each pause path is paired with the other kind of resume: the button with Escape, and
        // Escape with the Resume button.
        foreach (var (pause, resume) in new[] { ("click StopFunc", "key Escape"), ("key Escape", "click Resume_Button") })
        {
            Run(pause);
            // While paused, only the pause panel shows, time and volume drop to 0 and the player
            // controller is off.
            Assert.Equal(("Pause_Panel", 0f, 0f, false), (Visible(Hud), Time.timeScale, AudioListener.volume, Get<PlayerController>("PlayerController").Active));
            Assert.Contains("There is a security base", Get<UILabel>("berifLabel").text);
            Run(resume);
            Assert.Equal(("telescope Every_Panel radarSystem Speed_Panel", 1f, 1f, true), (Visible(Hud), Time.timeScale, AudioListener.volume, Get<PlayerController>("PlayerController").Active));
        }
    }

    [Fact]
    public void PausingLeavesTheVolumeAloneWithSoundOff()
    {
        // With sound off, pause and resume must leave a preset volume of 0.5 untouched, though
        // time still stops and restarts.
        GlobalScripts.soundBool = false;
        AudioListener.volume = 0.5f;
        Fly(1);
        Run("click StopFunc");
        Assert.Equal((0f, 0.5f), (Time.timeScale, AudioListener.volume));
        Run("click Resume_Button");
        Assert.Equal((1f, 0.5f), (Time.timeScale, AudioListener.volume));
    }

    [Fact]
    public void GameOverShowsTheFailureScreenAndAnAd()
    {
        Fly(1);
        // The wait gives the game-over sequence time to bring up the dead panel and its camera.
        Run("click GameOver", "wait 0.5");
        Assert.Equal("Dead_Panel deadCamera", Visible(Hud.Concat(new[] { "Dead_Panel", "deadCamera", "cMainCamera", "Succes_Panel" }).ToArray()));
        Assert.Equal(1, Logged("Unity Ads Show"));
    }

    [Theory]
    [InlineData(10, true)]
    [InlineData(0, false)]
    public void LevelFourFailsAtAMinuteLeftWhileTargetsLive(int targetsLeft, bool fails)
    {
        var ui = Fly(4);
        GlobalScripts.LevelTargetCount = targetsLeft;
        // Level 4's limit is timeLimit[3]. Starting at 60.05 s, a 0.1 s wait crosses the
        // one-minute mark, which fails the level only while targets remain.
        ui.timeLimit[3] = 60.05f;
        Run("wait 0.1");
        Assert.Equal((fails, fails ? "Time is up. Enemy deployed!" : ""), (Find("Dead_Panel").activeSelf, Get<UILabel>("failedText").text));
    }

    [Theory]
    [InlineData(1, 0, 1, "Succes_Panel")]
    [InlineData(1, 3, 3, "Succes_Panel")]
    [InlineData(5, 0, 0, "LastCompleate_Panel")]
    public void WinningShowsItsPanelAndSavesTheNextLevelWhenHigher(int level, int saved, int savedAfter, string panel)
    {
        // planebombing holds saved progress. Winning level 1 raises 0 to 1 but leaves 3 alone, and
        // winning level 5 shows the last-level panel and leaves 0 saved.
        PlayerPrefs.SetInt("planebombing", saved);
        Fly(level);
        Run("set GlobalScripts.Levelsuccesflag true", "wait 0.1");
        Assert.Equal(panel, Visible("telescope", "Every_Panel", "Speed_Panel", "Succes_Panel", "LastCompleate_Panel"));
        Assert.Equal((0f, 0f, savedAfter, 1), (Time.timeScale, AudioListener.volume, PlayerPrefs.GetInt("planebombing"), Logged("Unity Ads Show")));
    }

    [Fact]
    public void EndButtonsGoOnReplayOrLeave()
    {
        Fly(1);
        // Next_Level moves on to level 2 and restores time and volume, and the later replays must
        // stay on level 2.
        Run("set GlobalScripts.Levelsuccesflag true", "wait 0.1", "click Next_Level");
        Assert.Equal(("Level2", 1f, 1f), (Get<UILabel>("levelLabel").text, Time.timeScale, AudioListener.volume));
        Run("key Escape", "click GameOver", "click Replay_Button");
        Assert.Equal(("Level2", false), (Get<UILabel>("levelLabel").text, Find("Dead_Panel").activeSelf));
        Run("key Escape", "click StopFunc", "click Replay_Button");
        Assert.Equal(("Level2", 1f), (Get<UILabel>("levelLabel").text, AudioListener.volume));
        // Main_Button leaves for LevelSelect with time running, and its picker then shows level 2
        // as open.
        Run("click StopFunc", "click Main_Button");
        Assert.Equal(("LevelSelect", 1f), (Application.loadedLevelName, Time.timeScale));
        Run("click Play_Button");
        Assert.Equal("Level2", Get<UIButton>("2").normalSprite);
        // Menu_Button goes to Splash, which hands on to LevelSelect within four seconds.
        Run("load AllLevels", "key Escape", "click StopFunc", "click Menu_Button");
        Assert.Equal("Splash", Application.loadedLevelName);
        Run("wait 4");
        Assert.Equal("LevelSelect", Application.loadedLevelName);
    }

    [Fact]
    public void HealthBarsFollowPlayerAndEnemyHealth()
    {
        Fly(1);
        // The player bar fills to damage_player out of 100, so 40 gives 0.4.
        GlobalScripts.damage_player = 40f;
        // Level 1's four targets give a full enemy health of 400. At 200, the bar eases from near
        // full toward 0.5 over the ten seconds rather than jumping there.
        GlobalScripts.currEnemyHealth = 200;
        Run("wait 0.017");
        var enemy = Get<UISprite>("enemy_healthbar");
        Assert.Equal(0.4f, Get<UISprite>("player_healthbar").fillAmount, 3);
        Assert.InRange(enemy.fillAmount, 0.9f, 0.999f);
        Run("wait 10");
        Assert.Equal(0.5f, enemy.fillAmount, 2);
    }

    [Fact]
    public void TheHudFollowsTheLandingBoxAndTheTargets()
    {
        string[] hud = { "bulletButton", "bombButton", "double_collider", "parkking_up", "parkking_down" };
        Fly(1);
        Assert.Equal("", Visible(hud));
        // Clearing the landing-box flag brings up the weapon buttons, and changGGFlag then adds
        // double_collider.
        GlobalScripts.landingBoxFlag = false;
        Run("wait 0.017");
        Assert.Equal("bulletButton bombButton", Visible(hud));
        GlobalScripts.changGGFlag = true;
        Run("wait 0.017");
        Assert.Equal("bulletButton bombButton double_collider", Visible(hud));
        // With the landing box on and no targets left, the parking controls appear and
        // double_collider goes.
        GlobalScripts.landingBoxFlag = true;
        GlobalScripts.LevelTargetCount = 0;
        Run("wait 0.017");
        Assert.Equal("bulletButton bombButton parkking_up parkking_down", Visible(hud));
    }

    [Fact]
    public void RingsCountDownAndWeaponsSound()
    {
        var ui = Fly(1);
        // Turning ShowRingDir on for Level1 and then Level2 keeps the first ring as the aim, and
        // turning Level2 off clears only the flag.
        Run("click ShowRingDir Level1 true", "click ShowRingDir Level2 true");
        Assert.Equal((Find("Level1").transform, true), (ui.aktRingPos, ui.showRingDirection));
        Run("click ShowRingDir Level2 false");
        Assert.Equal((Find("Level1").transform, false), (ui.aktRingPos, ui.showRingDirection));
        // Passing a ring with 3 remaining leaves 2 and plays the ring sound once.
        Run("set GameUI.ringsRemaining 3", "click RingPassed");
        Assert.Equal((2, 1), (ui.ringsRemaining, Logged("AudioSource PlayOneShot: ring")));
        var gun = ui.GetComponent<AudioSource>();
        // SoundFunc 1 puts the missile clip on the object's own AudioSource and plays it until
        // StopSoundFunc.
        Run("click SoundFunc 1");
        Assert.Equal(("missile", true), (gun.clip.name, gun.isPlaying));
        Run("click StopSoundFunc 1");
        Assert.False(gun.isPlaying);
    }

    [Theory]
    [InlineData("Land", true)]
    [InlineData("landdingBox", true)]
    [InlineData("Building", true)]
    [InlineData("Water", false)]
    public void CrashingIntoTheGroundFailsTheMission(string tag, bool crashes)
    {
        Fly(1);
        var at = Find("Player").transform.position;
        // The Land, landdingBox and Building tags crash the plane: health drops to 0, the player
        // object is removed and an explosion spawns where it was. Water changes nothing.
        Run("trigger Player " + tag, "wait 0.1");
        Assert.Equal((crashes ? 0f : 100f, crashes, !crashes), (GlobalScripts.damage_player, Find("Dead_Panel").activeSelf, PlayerLoop.Objects.Any(g => g.name == "Player")));
        if (crashes) Assert.Equal(at, Find("Explosion(Clone)").transform.position);
    }

    [Fact]
    public void UnityAdsStartWithTheLevels()
    {
        Run("load AllLevels");
        Assert.Equal(1, Logged("Unity Ads Initialize"));
    }
}
