/*
 * Plays the menu, weapon shop, briefing and gameplay scenes through Game.Play and checks what each
 * command printed. Game.Gameplay supplies the shared prefix that unlocks levels, picks a level and
 * mode, leaves the shop and waits out the briefing, so most tests count their results from the end
 * with [^n]. Call, enter, stay, exit and wait commands drive kills, triggers and time, while show
 * and prefs list the visible objects and the stored preferences.
 */
using System.Linq;
using Xunit;

/// <summary>The main menu, the weapon shop, the briefing and the gameplay, played through the example's scenes.</summary>
public class MenuAndGameplay
{
    /// <summary>
    /// One call counts one enemy kill; tests repeat it with Enumerable.Repeat.
    /// </summary>
    static readonly string[] Kill = ["call GameController.EnemyCount"];

    [Fact]
    public void MainMenuOpensWithUnlockedLevelsCoinsAndScroll()
    {
        // Wins story level 3 with a score of 250 after six kills and a 2.1 s wait, then goes back
        // to the menu, whose show is [^1].
        var output = Game.Play([.. Game.Gameplay("Story", 3), "click Begin GameController.Button Begin", "set ScoreScript.score 250",
            .. Enumerable.Repeat(Kill[0], 6), "wait 2.1", "click WinNext GameController.Button Next", "show"]);
        var menu = output[^1];
        Assert.Contains("scene 0, screen 1280x800 full, sleep -1, cursor None", menu);
        Assert.Contains("\nLevel2\nCount2\nLevel3 locked\n", menu);
        Assert.Contains("Coins \"250$\"", menu);
        Assert.Contains("LevelScroll scrollbar 0.14", menu);
    }

    [Fact]
    public void ChoosingLevelAndModeRefusesLockedLevels()
    {
        var output = Game.Play("click Level1 MainMenu.Levels 1", "click Level2 MainMenu.Levels 2", "click Survival MainMenu.SelectModes", "prefs");
        // [2] answers the click on locked level 2, and the prefs in [4] keep level 1 with the
        // survival mode chosen.
        Assert.Contains("Level2 is locked", output[2]);
        Assert.Contains("SurvivalMode = Survival\nlevel = 1\n", output[4]);
    }

    [Fact]
    public void MenuButtonsPlaySoundsOpenLinksRewardUnlockAndQuit()
    {
        var output = Game.Play("click More MainMenu.buttonsFunction More", "click RateUs MainMenu.buttonsFunction RateUs",
            "click Share MainMenu.buttonsFunction Share", "click Story MainMenu.ButtonSoundPlayLast", "click MoreCoins MainMenu.UnityVideoReward",
            "click UnlockLevels MainMenu.InAppUnlockLevels", "show", "click Exit MainMenu.buttonsFunction Exit", "show");
        // [1] to [4] are the More, RateUs, Share and Story clicks; Share opens the same store page
        // as RateUs.
        Assert.Contains("sound: MainMenu plays Click\nopen https://play.google.com/store/apps/developer?id=Sample+Publisher", output[1]);
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.survivalshooter", output[2]);
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.survivalshooter", output[3]);
        Assert.Contains("sound: MainMenu plays Play", output[4]);
        Assert.DoesNotContain("locked", output[7]);
        // One MoreCoins reward gives 200 coins, and after the unlock no level shows as locked.
        Assert.Contains("Coins \"200$\"", output[7]);
        Assert.Contains("sound: MainMenu plays Click\nquit", output[8]);
        // Nine segments cover start-up and eight commands: the example stops after Exit prints
        // quit, so the last show gives no output.
        Assert.Equal(9, output.Length);
    }

    [Fact]
    public void WeaponShopSellsOnlyForEnoughCoins()
    {
        var output = Game.Play("click MoreCoins MainMenu.UnityVideoReward", "click MoreCoins MainMenu.UnityVideoReward",
            "click MoreCoins MainMenu.UnityVideoReward", "click LockAK47 WeaponSelection.UnlockAK47", "click LockM4 WeaponSelection.UnlockM4", "show",
            "click Ok WeaponSelection.Ok", "click Weapon2 WeaponSelection.weaponSelection 2", "show", "prefs",
            "call WeaponSelection.InAppUnLockGuns", "show", "click Next WeaponSelection.Next");
        // Three rewards of 200 give 600 and buying AK47 for 500 leaves 100. M4 at 1000 is refused
        // with NotEnoughMoney and an Ok button, so only its lock remains.
        Assert.Contains("ShopCoins \"100$\"\nNotEnoughMoney\nOk\nAK47Price \"500\"\nM4Price \"1000\"", output[6]);
        Assert.Contains("\nLockM4\n", output[6]);
        Assert.DoesNotContain("LockAK47", output[6]);
        Assert.DoesNotContain("NotEnoughMoney", output[9]);
        // Coins are stored as HighScore, so 100 here matches ShopCoins in [6].
        Assert.Contains("AK47 = 1\nCurrentScore = 0\nHighScore = 100\n", output[10]);
        Assert.Contains("Weapon = 5", output[10]);
        // After the in-app gun unlock no lock is shown, and Next still loads scene 1.
        Assert.DoesNotContain("Lock", output[12]);
        Assert.Contains("scene 1 loaded", output[13]);
    }

    [Fact]
    public void BriefingTypesItsTextThenLoadsTheGame()
    {
        var output = Game.Play("click Next WeaponSelection.Next", "call Typer.SetLevel", "call Typer.Wait", "wait 3", "show", "call Typer.clear",
            "show", "call Typer.Wait", "wait 3", "show", "set Typer.leveltext[0] \"\"", "call Typer.StartWriting", "wait 10.4", "wait 0.5");
        // [1] comes from Next, which asks for the AdMob interstitial on the way to the briefing.
        Assert.Contains("Calling :- ShowAdMobInterstial", output[1]);
        Assert.Contains("sound: Typer plays Typing", output[4]);
        // [5] follows the first 3 s wait; clear empties the text by [7], and a second Wait types
        // it again by [10].
        Assert.Contains("BriefingText \"Go in.\"", output[5]);
        Assert.Contains("BriefingText \"\"", output[7]);
        Assert.Contains("BriefingText \"Go in.\"", output[10]);
        // With its first line set empty, StartWriting prints a prompt instead; gameplay scene 2
        // loads only after 10.4 s plus another 0.5 s.
        Assert.Contains("Enter Some Text to type", output[12]);
        Assert.DoesNotContain("scene 2", output[13]);
        Assert.Contains("scene 2 loaded", output[14]);
    }

    [Fact]
    public void GameplayStartsStoryFrozenOnItsMissionAndSurvivalOnItsLevel()
    {
        // Story level 4 opens frozen on its mission panel with seven enemies, and survival shows
        // only its own level object.
        var story = Game.Play([.. Game.Gameplay("Story", 4), "show"])[^1];
        Assert.Contains("time scale 0", story);
        Assert.Contains("MissionPanel\nHUD", story);
        Assert.Contains("Objective \"Level4:Kill7Enemies\"\nStoryLevel4\nEnemiesLeft \"7\"\n", story);
        Assert.DoesNotContain("SurvivalLevel", story);
        var survival = Game.Play([.. Game.Gameplay("Survival"), "show"])[^1];
        Assert.Contains("\nSurvivalLevel\n", survival);
        Assert.DoesNotContain("MissionPanel", survival);
        Assert.DoesNotContain("StoryLevel", survival);
    }

    [Fact]
    public void GameButtonsBeginPauseContinueRestartAndHome()
    {
        var output = Game.Play([.. Game.Gameplay("Story"), "click Begin GameController.Button Begin", "show", "click Pause GameController.Button Pause",
            "show", "click Continue GameController.Button Continue", "show", "click Pause GameController.Button Pause",
            "click PauseRestart GameController.Button Restart", "click Pause GameController.Button Pause", "click PauseHome GameController.Button Home"]);
        // Counted from the end: [^9] follows Begin, [^7] Pause, [^5] Continue, [^3] the paused
        // Restart that reloads scene 2, and [^1] Home, which reports the quit and loads scene 0.
        Assert.Contains("time scale 1", output[^9]);
        Assert.DoesNotContain("MissionPanel", output[^9]);
        Assert.Contains("time scale 0", output[^7]);
        Assert.Contains("PausePanel\nContinue\nPauseHome", output[^7]);
        Assert.DoesNotContain("\nHUD", output[^7]);
        Assert.Contains("time scale 1", output[^5]);
        Assert.DoesNotContain("PausePanel", output[^5]);
        Assert.Contains("scene 2 loaded", output[^3]);
        Assert.Contains("analytics: LevelQuit 1\nscene 0 loaded", output[^1]);
    }

    [Fact]
    public void KillsCountDownInStoryAndHealAndRespawnInSurvival()
    {
        var story = Game.Play([.. Game.Gameplay("Story", 2), .. Enumerable.Repeat(Kill[0], 5), "call GameController.TextShow",
            "set ScoreScript.score 40", "show", "prefs"]);
        // Five kills clear story level 2; [^2] is the show and [^1] the prefs, where the set score
        // is kept as CurrentScore.
        Assert.Contains("EnemiesLeft \"0\"\nHeadShot\n", story[^2]);
        Assert.Contains("\nSetPiece1\n", story[^2]);
        Assert.Contains("Score \"40 $\"", story[^2]);
        Assert.Contains("CurrentScore = 40", story[^1]);
        var survival = Game.Play([.. Game.Gameplay("Survival"), "set FPSPlayer.hitPoints 40", .. Enumerable.Repeat("call EndlessEnemy.UnlimitedEnemy", 10),
            "click Pause GameController.Button Pause", "click Continue GameController.Button Continue", "call HeadShotSound.HeadSoundPlay",
            "wait 0.2", "show", "wait 70", "show"]);
        // [^8] is the tenth UnlimitedEnemy call, which must heal the player from 40 to 100; [^5]
        // is HeadSoundPlay.
        Assert.Contains("heal: Player hit points 100", survival[^8]);
        Assert.Contains("sound: HeadShotSound plays HeadShot", survival[^5]);
        Assert.Contains("Kills \"10\"\nHeadShot\nSurvivalLevel\nHealthText\n", survival[^3]);
        Assert.DoesNotContain("SpawnPoint", survival[^3]);
        // After 70 s the spawn point shows and the head-shot text is gone.
        Assert.Contains("\nSpawnPoint\n", survival[^1]);
        Assert.DoesNotContain("\nHeadShot\n", survival[^1]);
    }

    [Fact]
    public void WinUnlocksTheNextLevelAndFailShowsItsPanel()
    {
        var win = Game.Play([.. Game.Gameplay("Story"), "click Begin GameController.Button Begin", .. Enumerable.Repeat(Kill[0], 4), "wait 2", "show", "prefs"]);
        // Four kills and 2 s win level 1: [^3] holds the analytics line and video ad, [^2] the
        // frozen win panel, and [^1] the stored level.
        Assert.Contains("analytics: LevelComplete 1\nUnity Ads: video shown", win[^3]);
        Assert.Contains("WinPanel\nWinNext\nWinHome\n", win[^2]);
        Assert.Contains("time scale 0", win[^2]);
        Assert.Contains("Level-Story = 1", win[^1]);
        var fail = Game.Play([.. Game.Gameplay("Story"), "call GameController.GameFail", "show"]);
        // A failed level reports LevelFail, shows a StartApp ad and swaps the HUD for the fail
        // panel.
        Assert.Contains("analytics: LevelFail 1\nStartApp: Automatic ad shown", fail[^2]);
        Assert.Contains("\nFailPanel\n", fail[^1]);
        Assert.Contains("\nFailRestart\nFailHome\n", fail[^1]);
        Assert.DoesNotContain("\nHUD", fail[^1]);
    }

    [Fact]
    public void BombDefuseFillsWhileInsideAndWinsAt300()
    {
        var output = Game.Play([.. Game.Gameplay("Story"), "click Begin GameController.Button Begin", "enter Bomb", "stay Bomb 100", "show",
            "exit Bomb", "show", "enter Bomb", "stay Bomb 300", "show", "wait 1", "show"]);
        // Entering and staying 100 reads 102, and leaving hides the bar in [^6]. A new stay of 300
        // plays the animation but wins only a second later.
        Assert.Contains("BombBar slider 102", output[^8]);
        Assert.DoesNotContain("BombBar", output[^6]);
        Assert.Contains("animation: Bomb plays", output[^4]);
        Assert.Contains("BombBar slider 300", output[^3]);
        Assert.DoesNotContain("WinPanel", output[^3]);
        Assert.Contains("WinPanel", output[^1]);
    }

    [Fact]
    public void PlantedBombCallsStandbyAndItsTimelineWins()
    {
        var output = Game.Play([.. Game.Gameplay("Story"), "enter PlantedBomb", "stay PlantedBomb 10", "show", "stay PlantedBomb 288", "show"]);
        Assert.Contains("sound: Radio plays Standby", output[^5]);
        // A stay of 10 reads 12, and 288 more brings it to 300 in total, after which the timeline
        // wins.
        Assert.Contains("PlantedBar slider 12", output[^3]);
        Assert.Contains("analytics: LevelComplete 1", output[^2]);
        Assert.Contains("WinPanel", output[^1]);
        Assert.Contains("\nTimeline\n", output[^1]);
    }

    [Fact]
    public void DroneCameraSoundsTheAlarmThenFails()
    {
        var output = Game.Play([.. Game.Gameplay("Story"), "click Begin GameController.Button Begin", "enter DroneCamera", "wait 0.2", "wait 1.5", "show"]);
        // [^4] is the enter, [^3] the alarm after 0.2 s, and the failure comes within 1.5 s more.
        Assert.Contains("Detected", output[^4]);
        Assert.Contains("sound: DroneCamera plays Alarm", output[^3]);
        Assert.Contains("analytics: LevelFail 1", output[^2]);
        Assert.Contains("FailPanel", output[^1]);
    }

    [Fact]
    public void CheckpointMovesAlongItsPointsAndHidesAfterTheLast()
    {
        var output = Game.Play([.. Game.Gameplay("Story"), "click Begin GameController.Button Begin", "enter Checkpoint", "enter Checkpoint", "show",
            "wait 1", "enter Checkpoint", "show", "wait 1", "enter Checkpoint", "show", "wait 1.1", "show"]);
        // Two enters move the checkpoint to z 20, and a third a second later moves it to 30. A
        // fourth leaves it at 30, and 1.1 s later it is hidden.
        Assert.Contains("Checkpoint at (0.00, 0.00, 20.00)", output[^9]);
        Assert.Contains("Checkpoint at (0.00, 0.00, 30.00)", output[^6]);
        Assert.Contains("Checkpoint at (0.00, 0.00, 30.00)", output[^3]);
        Assert.DoesNotContain("Checkpoint", output[^1]);
    }

    [Fact]
    public void SurvivalTimerWinsAtZero()
    {
        var output = Game.Play([.. Game.Gameplay("Survival"), "set Timer.x 2", "click Pause GameController.Button Pause",
            "click Continue GameController.Button Continue", "wait 1", "show", "wait 1"]);
        // With the timer at 2, Pause, Continue and 1 s show 1, and the next second completes the
        // level.
        Assert.Contains("TimeLeft \"Time Left : 1\"", output[^2]);
        Assert.Contains("analytics: LevelComplete", output[^1]);
    }

    [Fact]
    public void SmallTriggersShowTheirObjects()
    {
        var output = Game.Play([.. Game.Gameplay("Story"), "click Begin GameController.Button Begin", "stay Door", "enter MapPickup", "enter ArrowsPointer",
            "enter RoomArrow", "enter ButtonActive", "enter DestroyCamPanel", "wait 0.2", "show", "exit Door", "call DoorOpenScript.PlayAnimation",
            "wait 3", "show"]);
        // [^12] is the Door stay, [^10] the ArrowsPointer enter and [^5] the show after 0.2 s;
        // leaving the door and waiting 3 s hide the texts and the pickup.
        Assert.Contains("animation: Door plays", output[^12]);
        Assert.Contains("work is done", output[^10]);
        var shown = output[^5];
        foreach (var name in new[] { "DoorText", "MapText", "Arrow2", "RoomArrow2", "RoomObject", "SelectWeapon", "CamText" })
            Assert.Contains("\n" + name + "\n", shown);
        foreach (var name in new[] { "\nMap\n", "Arrow1", "RoomArrow1" })
            Assert.DoesNotContain(name, shown);
        Assert.Contains("animation: Door plays", output[^3]);
        foreach (var name in new[] { "DoorText", "MapText", "MapPickup", "CamText" })
            Assert.DoesNotContain("\n" + name + "\n", output[^1]);
    }

    [Fact]
    public void RadioChatterPlaysOnSchedule()
    {
        // The radio lines come after 4, 12 and 24 s in total.
        var output = Game.Play([.. Game.Gameplay("Story"), "click Begin GameController.Button Begin", "wait 4", "wait 8", "wait 12"]);
        Assert.Contains("sound: Radio plays Radio1", output[^3]);
        Assert.Contains("sound: Radio plays Radio2", output[^2]);
        Assert.Contains("sound: Radio plays Radio3", output[^1]);
    }

    [Fact]
    public void CrossPromotionShowsOnePromoAClosableButtonAndStoreLinks()
    {
        var output = Game.Play("wait 1.4", "show", "wait 0.2", "show", "wait 2", "show", "click AdsPanel Ads.FootballGame", "click Close PanelDeactive.Exit", "show");
        // The promo panel is missing at 1.4 s, present by 1.6 s and has its Close button by 3.6 s;
        // the click opens the developer page and Close hides the panel.
        Assert.DoesNotContain("AdsPanel", output[2]);
        Assert.Contains("\nAdsPanel\nPromo", output[4]);
        Assert.DoesNotContain("Close", output[4]);
        Assert.Contains("AdsPanel\nClose\nPromo", output[6]);
        Assert.Contains("open https://play.google.com/store/apps/developer?id=Example+Games+Studio", output[7]);
        Assert.DoesNotContain("AdsPanel", output[9]);
    }

    [Fact]
    public void WaterWavesAndMinimapParts()
    {
        var output = Game.Play([.. Game.Gameplay("Story"), "click Begin GameController.Button Begin", "show", "wait 1", "show",
            "call InnerMap.getMapRadius", "call MapArrow.rotate 90", "call MarkerGroup.get_MarkerGroupRect", "show"]);
        string Water(string shown) => shown.Split('\n').First(l => l.StartsWith("Water"));
        // The water line changes within 1 s of game time.
        Assert.NotEqual(Water(output[^7]), Water(output[^5]));
        Assert.Contains("getMapRadius\n75", output[^4]);
        Assert.Contains("MarkerGroup (RectTransform)", output[^2]);
        // A 90 degree turn about z gives z = sin 45° and w = cos 45°, both 0.71.
        Assert.Contains("MapArrow rotation (0.00, 0.00, 0.71, 0.71)", output[^1]);
    }

    [Fact]
    public void InvokesAndCoroutinesWaitWhileTimeIsFrozenUntilBegin()
    {
        var output = Game.Play([.. Game.Gameplay("Story"), "call HeadShotSound.HeadSoundPlay", "enter MapPickup", "wait 3", "show",
            "click Begin GameController.Button Begin", "wait 2.1", "show"]);
        // Before Begin, time scale 0 keeps Time.time still in the stub's frames, so 3 s of waiting
        // fires neither the head-shot timer nor the map timer; 2.1 s after Begin both have run.
        Assert.Contains("\nHeadShot\n", output[^4]);
        Assert.Contains("\nMap\n", output[^4]);
        Assert.DoesNotContain("\nHeadShot\n", output[^1]);
        Assert.DoesNotContain("\nMap\n", output[^1]);
    }
}
