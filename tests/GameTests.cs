using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A test for each thing the game does, through the example's scene, with taps, keys and frames as
/// the example gives them.
/// A level is two floors of three bullets; level 1 (the player's level 2) is the boss level.
/// </summary>
public class GameTests
{
    /// <summary>
    /// The colour expected of the first floor on a new save, and of the boss level's second floor.
    /// </summary>
    static readonly Color Red = new Color(1, 0, 0);

    StringWriter output = new StringWriter();

    /// <summary>
    /// PlayerPrefs and the Advertisement switches are static and outlive a test, so each test
    /// empties and saves the prefs file and puts the video back to ready and finished before
    /// loading the scene.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Advertisement.Ready = true;
        Advertisement.Result = ShowResult.Finished;
        Restart();
    }

    void Restart()
    {
        // Console.Out is shared and each test has its own writer, so it is pointed here again on
        // every load; Debug lines go to standard error and never reach Take.
        Console.SetOut(output);
        Scene.Load();
        // PlayerLoop calls Awake and Start only inside a frame, so one frame runs them for the new
        // scene before the test acts.
        PlayerLoop.Frame(Program.Step);
    }

    string Take()
    {
        // Returns everything printed since the last Take or load and empties the buffer, so a
        // later Contains or DoesNotContain looks only at new lines.
        string said = output.ToString();
        output.GetStringBuilder().Clear();
        return said;
    }

    /// <summary>
    /// GameObject.Find skips objects not active in the hierarchy, so a hidden object, or one under
    /// a hidden parent, counts as not shown.
    /// </summary>
    static bool Shown(string name) => GameObject.Find(name) != null;

    /// <summary>
    /// Throws if the object is not shown, since Find then gives null.
    /// </summary>
    static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;

    static AudioSource Sound(string name) => GameObject.Find(name).GetComponent<AudioSource>();

    /// <summary>
    /// The key is held for the next frame only: Frame copies it into KeyDown for that frame's
    /// Updates and clears it after, so one call is one key press.
    /// </summary>
    static void Escape()
    {
        PlayerLoop.PressKey(KeyCode.Escape);
        PlayerLoop.Frame(Program.Step);
    }

    /// <summary>
    /// Waits 0.2 s for the floor's bullet icons to come out, since a shot fired while they are
    /// still appearing is held back, then fires the three bullets of a floor.
    /// </summary>
    static void PaintFloor()
    {
        Program.Wait(0.2f);
        for (int shot = 0; shot < 3; shot++) Program.Tap("Fire");
    }

    /// <summary>
    /// Plays from the front end, paints both floors, then waits 2 s for the win sequence to end and
    /// the front end to return.
    /// </summary>
    static void WinLevel()
    {
        Program.Tap("Play");
        PaintFloor();
        PaintFloor();
        Program.Wait(2);
    }

    [Fact]
    public void StartFillsTheRegistriesLoadsANewSaveAndInitialisesAds()
    {
        // These registries must be filled by the time the first frame's Awake and Start have run.
        Assert.NotNull(Sequences.LevelWin);
        Assert.NotNull(Levels.BossLevels);
        Assert.NotNull(PowerUps.PowerUpsManager);
        string said = Take();
        foreach (string line in new[] { "ads: mobile ads initialised", "ads: banner shown", "ads: interstitial loaded",
                                        "ads: Unity Ads initialised", "animation ChestStill on StartChest", "mixer musicVol = 3" })
        {
            Assert.Contains(line, said);
        }
        // A new save: a chest costs 30, the first unlock target is level 1, there are two SlowMo
        // charges and no chest is ready yet.
        Assert.Equal("30", TextOf("ChestPrice"));
        Assert.Equal("WATCH", TextOf("WatchText"));
        Assert.Equal("COMPLETE LEVEL 1", TextOf("UnlockText"));
        Assert.Equal("2", TextOf("SlowMoCount"));
        Assert.False(Shown("ChestReady"));
    }

    [Fact]
    public void ALevelIsPlayedFloorByFloorToItsWin()
    {
        Program.Tap("Play");
        Assert.False(Shown("FrontEnd"));
        Program.Wait(0.2f);
        Assert.Equal(Red, GameObject.Find("Bullet(Clone)").GetComponent<Image>().color);
        Program.Tap("Fire");
        Assert.Equal(100f, GameObject.Find("BulletEmpty").transform.parent.localPosition.y);
        Assert.Contains("sound Whoosh", Take());
        Program.Tap("Fire");
        Program.Tap("Fire");
        // Three shots paint floor 0, so the second floor, index 1, starts.
        Assert.Equal(1, Levels.Manager.CurrentFloor);
        Program.Wait(0.2f);
        Assert.Equal(new Color(0.5f, 0, 0.5f), GameObject.Find("Bullet(Clone)").GetComponent<Image>().color);
        PaintFloor();

        // Painting the last floor starts the win routine at once; level=0 is the player's level 1,
        // which is not a boss level, and the saved level moves to 1.
        Assert.True(Sequences.LevelWin.IsInRoutine);
        string said = Take();
        Assert.Contains("sound LevelComplete2", said);
        Assert.Contains("analytics winLevel level=0, continues=0", said);
        Assert.DoesNotContain("bossBeaten", said);
        Assert.Equal(1, PlayerPrefs.GetInt("level", 0));
        // After 2 s the win is over: the front end is back and, as level 1 is the first unlock
        // target, a chest is ready.
        Program.Wait(2);
        Assert.True(Shown("FrontEnd"));
        Assert.True(Shown("ChestReady"));
        Assert.False(Sequences.LevelWin.IsInRoutine);
    }

    [Fact]
    public void PauseOpensByButtonOrEscapeButNotDuringTheWin()
    {
        Program.Tap("Pause");
        GameObject popup = GameObject.Find("PausePopup");
        Assert.NotNull(popup);
        popup.SetActive(false);
        // Escape opens the pause popup as well once it is closed.
        Escape();
        Assert.True(popup.activeSelf);
        popup.SetActive(false);

        Program.Tap("Play");
        PaintFloor();
        PaintFloor();
        // Both floors are painted, so the win routine is running, and neither the Pause tap nor
        // Escape opens the popup then.
        Program.Tap("Pause");
        Escape();
        Assert.False(popup.activeSelf);
    }

    [Fact]
    public void PowerUpsSpendAChargeAndNoneLeftOpensTheBoostPrompt()
    {
        Program.Tap("Play");
        Program.Wait(0.2f);
        // SlowMo halves the time scale and the music pitch and spends one charge, 2 to 1; a second
        // tap ends it without spending.
        Program.Tap("SlowMo");
        Assert.Equal(0.5f, Time.timeScale);
        Assert.Equal(0.5f, Sound("Music").pitch);
        Assert.Contains("sound SlowMoSound", Take());
        Assert.Equal("1", TextOf("SlowMoCount"));
        Program.Tap("SlowMo");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1f, Sound("Music").pitch);

        // RapidFire finishes the level within a second (CurrentLevel 1); a SlowMo tap during the
        // win neither slows time nor spends a charge.
        Program.Tap("RapidFire");
        Program.Wait(1);
        Assert.Equal(1, Levels.Manager.CurrentLevel);
        Program.Tap("SlowMo");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("1", TextOf("SlowMoCount"));

        Program.Wait(2);
        // With no RapidFire charge left, the first tap only shows RapidFireBuyMore and no
        // BoostPrompt appears even 2.5 s later; the next tap opens it.
        Program.Tap("RapidFire");
        Assert.True(Shown("RapidFireBuyMore"));
        Program.Wait(2.5f);
        Assert.False(Shown("BoostPrompt"));
        Program.Tap("RapidFire");
        Assert.True(Shown("BoostPrompt"));
    }

    [Fact]
    public void AudioTogglesSetTheMixerAndAreSavedAndLoaded()
    {
        Program.Tap("MusicToggle");
        Program.Tap("SfxToggle");
        string said = Take();
        // -80 is the level each toggle sets when off; SaveGame writes the state so it survives
        // Restart, and switching music back on sets 3 again.
        Assert.Contains("mixer musicVol = -80", said);
        Assert.Contains("mixer sfxVol = -80", said);
        Assert.True(Shown("MusicOff") && Shown("SfxOff"));
        Core.SaveLoad.SaveGame();

        Restart();
        Assert.True(Shown("MusicOff") && Shown("SfxOff"));
        Program.Tap("MusicToggle");
        Assert.Contains("mixer musicVol = 3", Take());
        Assert.False(Shown("MusicOff"));
    }

    [Fact]
    public void ChestsOpenByLevelOrGemsAndAreClaimedAndSaved()
    {
        // With 0 gems the 30-gem chest cannot be bought and nothing opens.
        Program.Tap("BuyChest");
        Assert.False(Shown("ChestPopup"));
        Assert.Equal(0, Core.GemManager.Gems);

        WinLevel();
        // The ready chest holds 50 gems and one SlowMo charge (2 to 3), but the Gems text changes
        // only when it is claimed.
        Program.Tap("ChestReady");
        Assert.True(Shown("ChestPopup") && Shown("NewStamp"));
        Assert.Equal("+50", TextOf("ChestGems"));
        Assert.Equal("3", TextOf("SlowMoCount"));
        Assert.Equal("0", TextOf("Gems"));
        Program.Tap("ClaimChest");
        Assert.False(Shown("ChestPopup"));
        Assert.Equal("50", TextOf("Gems"));
        Assert.False(Shown("ChestReady"));

        // Buying with 50 gems: 50 - 30 = 20, and the chest's 50 make 70 once Escape closes the
        // popup.
        Program.Tap("BuyChest");
        Assert.Contains("analytics purchaseChest gemsBefore=50", Take());
        Escape();
        Assert.False(Shown("ChestPopup"));
        Assert.Equal("70", TextOf("Gems"));

        // Gems, charges (2 + 1 + 1 = 4) and the next unlock target all come back from the save.
        Restart();
        Assert.Equal("70", TextOf("Gems"));
        Assert.Equal("4", TextOf("SlowMoCount"));
        Assert.Equal("COMPLETE LEVEL 2", TextOf("UnlockText"));

        // After the last unlock target (level 4) no chest is ready, and the save still loads.
        WinLevel();
        Program.Tap("ChestReady");
        Program.Tap("ClaimChest");
        WinLevel();
        WinLevel();
        Program.Tap("ChestReady");
        Program.Tap("ClaimChest");
        Restart();
        Assert.False(Shown("ChestReady"));
    }

    [Fact]
    public void ExtraLifeIsGrantedForAFinishedVideoOrNoneWithin8SecondsButNotASkip()
    {
        // A finished video gives a life, 0 to 1, and logs it.
        Program.Tap("ExtraLife");
        Assert.Equal("1", TextOf("Lives"));
        Assert.Equal("WATCH", TextOf("WatchText"));
        Assert.Contains("analytics lifeGained level=0", Take());

        Advertisement.Result = ShowResult.Skipped;
        // A skipped video gives nothing, and Unity Ads is not initialised a second time.
        Program.Tap("ExtraLife");
        Assert.Equal("1", TextOf("Lives"));
        Assert.Equal("WATCH", TextOf("WatchText"));
        Assert.DoesNotContain("Unity Ads initialised", Take());

        // With no video ready the button reads LOADING...; 7.5 s later it is still waiting, and by
        // 8.5 s the 8-second limit has passed and the life is given anyway, 1 to 2.
        Advertisement.Ready = false;
        Program.Tap("ExtraLife");
        Program.Wait(7.5f);
        Assert.Equal("LOADING...", TextOf("WatchText"));
        Program.Wait(1);
        Assert.Equal("2", TextOf("Lives"));
        Assert.Equal("WATCH", TextOf("WatchText"));
    }

    [Fact]
    public void ContinueVideoGivesBackTheLostShotUnlessSkipped()
    {
        // The popup starts hidden, where GameObject.Find cannot reach it, so its object is taken
        // from the lose sequence's private field.
        GameObject popup = ((TryAgainPopup)typeof(Sequences_LevelLose)
            .GetField("tryAgainPopup", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Sequences.LevelLose)).gameObject;
        Program.Tap("Play");
        Program.Wait(0.2f);

        // A shot lands on paint: the tower's code shows the popup.
        Program.Tap("Fire");
        popup.SetActive(true);
        // PlayerLoop awakes components only on active objects, so a frame after showing the popup
        // runs its Awake and Start.
        PlayerLoop.Frame(Program.Step);
        // A finished video closes the popup, gives back the shot just fired (3 bullets) and logs
        // the continue to both services.
        Program.Tap("TryAgainPopup");
        Assert.False(popup.activeSelf);
        Assert.Equal(3, Core.BulletManager.BulletsRemaining);
        string said = Take();
        Assert.Contains("analytics continueUsed level=0, usedThisGame=1", said);
        Assert.Contains("facebook continueUsed", said);

        // A skipped video leaves the popup open with the shot still spent, 2 bullets.
        Advertisement.Result = ShowResult.Skipped;
        Program.Tap("Fire");
        popup.SetActive(true);
        Program.Tap("TryAgainPopup");
        Assert.True(popup.activeSelf);
        Assert.Equal("CONTINUE", TextOf("ContinueText"));
        Assert.Equal(2, Core.BulletManager.BulletsRemaining);

        // A failed video closes the popup and gives the shot back but, unlike a finished one, logs
        // no continue.
        Advertisement.Result = ShowResult.Failed;
        Program.Tap("TryAgainPopup");
        Assert.False(popup.activeSelf);
        Assert.Equal(3, Core.BulletManager.BulletsRemaining);
        Assert.DoesNotContain("continueUsed", Take());
    }

    [Fact]
    public void InterstitialsShowFromLevel3FirstAfter120SecondsThenEvery150UntilNoAds()
    {
        // Time starts 130 s on, past the 120-second wait, yet the first win shows no interstitial;
        // the second win shows one.
        PlayerLoop.Frame(130);
        WinLevel();
        Assert.DoesNotContain("interstitial shown", Take());
        WinLevel();
        Assert.Contains("interstitial shown", Take());
        // Each WinLevel adds a little over 2 s, so 100 more keeps the gap under 150 and 50 more
        // takes it past.
        PlayerLoop.Frame(100);
        WinLevel();
        Assert.DoesNotContain("interstitial shown", Take());
        PlayerLoop.Frame(50);
        WinLevel();
        Assert.Contains("interstitial shown", Take());

        // After SetNoAds no interstitial shows, even 150 s on.
        Core.AdManager.SetNoAds();
        PlayerLoop.Frame(150);
        WinLevel();
        Assert.DoesNotContain("interstitial shown", Take());
    }

    [Fact]
    public void NoAdsStopsTheBannerAndRemovesItsButtonUnlessIgnored()
    {
        // With IgnoreNoAds set, SetNoAds changes nothing; once it is cleared, SetNoAds turns ads
        // off, removes the NoAds button and destroys the banner.
        Core.DebugSettings.IgnoreNoAds = true;
        Core.AdManager.SetNoAds();
        Assert.False(Core.AdManager.IsNoAds());
        Assert.True(Shown("NoAds"));

        Core.DebugSettings.IgnoreNoAds = false;
        Core.AdManager.SetNoAds();
        Assert.True(Core.AdManager.IsNoAds());
        Assert.False(Shown("NoAds"));
        Assert.Contains("ads: banner destroyed", Take());
    }

    [Fact]
    public void NavigationSlidesTheFrontEndAndMarksItsButton()
    {
        // The shop tab moves the front-end strip to x = -1080 and home moves it back to 0; only
        // the tapped tab's active marker is shown.
        Program.Tap("NavShop");
        Assert.Equal(-1080f, GameObject.Find("FrontEndStrip").transform.localPosition.x);
        Assert.True(Shown("NavShopActive"));
        Assert.False(Shown("NavHomeActive"));
        Program.Tap("NavHome");
        Assert.Equal(0f, GameObject.Find("FrontEndStrip").transform.localPosition.x);
        Assert.True(Shown("NavHomeActive"));
        Assert.False(Shown("NavShopActive"));
    }

    [Fact]
    public void LeaderboardButtonShowsTheLeaderboard()
    {
        Program.Tap("Leaderboard");
        Assert.Contains("leaderboard shown", Take());
    }

    [Fact]
    public void AnalyticsReportTheLevelStartAndPurchasesToFacebookToo()
    {
        Program.Tap("Play");
        // One purchase is reported twice: as an analytics transaction and as a Facebook purchase
        // with the product id as its parameter.
        Core.AnalyticsManager.PurchaseIAP("noads", 1.99m, "USD");
        string said = Take();
        Assert.Contains("analytics startLevel level=0", said);
        Assert.Contains("analytics transaction noads 1.99 USD", said);
        Assert.Contains("facebook purchase 1.99 USD productId=noads", said);
    }

    [Fact]
    public void ColoursBlendAndWrapAndABossLevelHasItsOwnScheme()
    {
        // Level 1 is the boss level; the save is written before Restart so the scene loads into
        // it.
        PlayerPrefs.SetInt("level", 1);
        PlayerPrefs.SetInt("floor", 5);
        PlayerPrefs.Save();
        Restart();
        Program.Tap("Play");
        Assert.Equal("Boss", Core.ColorManager.ActiveColorScheme.Name);
        Assert.Equal(new Color(0.5f, 0.5f, 0), Core.ColorManager.CurrentColor());
        Assert.Equal(new Color(0.5f, 0.5f, 0), Core.ColorManager.CurrentMaterial.color);
        PaintFloor();
        // After one floor the boss scheme moves on to red.
        Assert.Equal(Red, Core.ColorManager.CurrentColor());
        PaintFloor();
        // Winning it logs bossBeaten, and the next level goes back to the Classic scheme.
        Assert.Contains("analytics bossBeaten level=1", Take());
        Program.Wait(2);
        Program.Tap("Play");
        Assert.Equal("Classic", Core.ColorManager.ActiveColorScheme.Name);
    }

    [Fact]
    public void SoundEffectsSkipTheirLeadInAndFollowTheTimeScale()
    {
        AudioManager.CylinderEffects.PlayCylinderHighlight();
        AudioManager.CylinderEffects.PlayCylinderImpact();
        AudioManager.PaintSplat.PlayBadHit();
        AudioManager.PaintSplat.PlayCollectGem();
        // Each of these sounds starts past its lead-in: the highlight at 0.2 s, the impact at 0.5
        // s.
        Assert.Equal(0.2f, Sound("CylinderHighlight").time);
        Assert.Equal(0.5f, Sound("CylinderImpact").time);
        string said = Take();
        Assert.Contains("sound BadHit", said);
        Assert.Contains("sound GemCollect", said);

        // SlowMo halves the pitch of every effect and of the music alike.
        Program.Tap("SlowMo");
        foreach (string name in new[] { "Splat1", "Splat2", "Splat3", "Whoosh", "Thud", "BadHit", "GemCollect", "Music" })
        {
            Assert.Equal(0.5f, Sound(name).pitch);
        }
    }

    [Fact]
    public void BulletsAppearShootRestoreResetAndReuseTheirIcons()
    {
        Program.Tap("Play");
        PlayerLoop.Frame(Program.Step);
        // Two of three icons are out: the shot waits for the icon it empties.
        Program.Tap("Fire");
        Assert.Equal(3, Core.BulletManager.BulletsRemaining);
        Program.Wait(0.1f);
        Program.Tap("Fire");
        Assert.Equal(2, Core.BulletManager.BulletsRemaining);
        // Restoring 3 refills every icon, so no empty one is left.
        Core.BulletManager.RestoreBullets(3);
        Assert.False(Shown("BulletEmpty"));

        GameObject icon = GameObject.Find("Bullet(Clone)");
        // Reset hides the icons, and NewLevel shows the same clone again rather than making a new
        // one.
        Core.BulletManager.Reset();
        Assert.False(Shown("Bullet(Clone)"));
        Core.BulletManager.NewLevel(3);
        Assert.Same(icon, GameObject.Find("Bullet(Clone)"));
    }

    [Fact]
    public void DebugSettingsMakeChestsCost1GemAndFloorsTake1Bullet()
    {
        // One gem is saved and loaded before the debug switches are set.
        PlayerPrefs.SetInt("gems", 1);
        PlayerPrefs.Save();
        Restart();
        Core.DebugSettings.ChestCostIs1Gem = true;
        Core.DebugSettings.OneBulletPerFloor = true;
        // With ChestCostIs1Gem the single gem buys the chest: 1 - 1 + 50 = 50.
        Program.Tap("BuyChest");
        Assert.True(Shown("ChestPopup"));
        Assert.Equal(50, Core.GemManager.Gems);

        // With OneBulletPerFloor one shot clears floor 0.
        Program.Tap("Play");
        Program.Wait(0.1f);
        Program.Tap("Fire");
        Assert.Equal(1, Levels.Manager.CurrentFloor);
    }
}
