// What Unity's scene files would hold: the objects of scenes 0 (main menu), 1 (briefing) and 2
// (gameplay), with every field that the scripts use wired. Built when the scene is loaded.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Water;

/// <summary>
/// Builds each scene's objects in code, with the names that Program's commands and Show refer to.
/// An object made inactive here is invisible to Find and Show until a script activates it.
/// </summary>
static class Scenes
{
    public static void Build(int index)
    {
        // Every index other than 0 and 1 builds the gameplay scene.
        if (index == 0) MainMenuScene();
        else if (index == 1) Briefing();
        else Gameplay();
    }

    /// <summary>
    /// A null parent leaves the object at the root; passing false for active makes the object start
    /// inactive.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var g = new GameObject(name);
        g.transform.parent = parent?.transform;
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Each component gets an object of its own, named after it, so every button and label can be
    /// found by that name.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component =>
        Make(name, parent, active).AddComponent<T>();

    static Text Label(string name, GameObject parent = null, bool active = true) => Add<Text>(name, parent, active);

    /// <summary>
    /// The clips carry only names.
    /// </summary>
    static AudioClip[] Clips(params string[] names) => names.Select(n => new AudioClip { name = n }).ToArray();

    static void MainMenuScene()
    {
        // The three ad scripts share one object, so Target finds each of them there.
        var ads = Make("AdsManager");
        ads.AddComponent<AdsController>();
        ads.AddComponent<AdCallBacks>();
        ads.AddComponent<InitializeAds>();

        var menu = Make("MainMenu");
        menu.AddComponent<AudioSource>();
        var main = menu.AddComponent<MainMenu>();
        main.ButtonAudioClip = Clips("Click", "Play");
        // Both arrays hold Level2 to Level15. Level i goes at index i - 2, so Level5 sits at index
        // 3 with its inactive child Count5. Level1 is left out of both arrays.
        main.StoryLevels = new GameObject[14];
        main.levelsCount = new GameObject[14];
        for (int i = 1; i <= 15; i++)
        {
            var level = Add<Button>("Level" + i, menu);
            // Only Level1 starts interactable, so clicking any other level prints that it is
            // locked until a script unlocks it.
            level.interactable = i == 1;
            if (i == 1) continue;
            main.StoryLevels[i - 2] = level.gameObject;
            main.levelsCount[i - 2] = Make("Count" + i, level.gameObject, false);
        }
        main._Scroller = Add<Scrollbar>("LevelScroll", menu);
        // Sixteen values. Indexes 0 and 1 give 0, then the values rise in steps of 1/14 until
        // index 15 gives 1; for example, index 8 gives 7/14 = 0.5.
        main.LevelValues = Enumerable.Range(0, 16).Select(i => Math.Max(0, i - 1) / 14f).ToArray();
        main.highScoreTxt = Label("Coins", menu);
        // These buttons have no fields wired; they exist only as objects that click commands can
        // name.
        foreach (var name in new[] { "Story", "Survival", "Exit", "More", "RateUs", "Share", "MoreCoins", "UnlockLevels", "NoAds" })
            Add<Button>(name, menu);

        var shop = Make("WeaponShop");
        var weapons = shop.AddComponent<WeaponSelection>();
        // The shop's coin label is wired into MainMenu, not into WeaponSelection.
        main.highScoreTxt1 = Label("ShopCoins", shop);
        weapons.NotEnoughMoney = Make("NotEnoughMoney", shop);
        // NotEnoughMoney starts active with its Ok button. Below, the four guns each get a price,
        // a price label and a lock button in the same order, from AK47 at 500 up to Sniper at
        // 2000.
        Add<Button>("Ok", weapons.NotEnoughMoney);
        (weapons.AK47Amount, weapons.M4Amount, weapons.ShotGunAmount, weapons.SniperAmount) = (500, 1000, 1500, 2000);
        (weapons.AK47, weapons.M4, weapons.ShotGun, weapons.Sniper) = (Label("AK47Price", shop), Label("M4Price", shop), Label("ShotGunPrice", shop), Label("SniperPrice", shop));
        (weapons.lockAk47, weapons.lockM4, weapons.lockShotgun, weapons.lockSniper) =
            (Add<Button>("LockAK47", shop), Add<Button>("LockM4", shop), Add<Button>("LockShotgun", shop), Add<Button>("LockSniper", shop));
        for (int i = 1; i <= 6; i++) Add<Button>("Weapon" + i, shop);
        Add<Button>("Next", shop);
        Add<Button>("UnlockGuns", shop);

        // The sign-in and sign-out buttons, and UserInfo with its UserName label, are all children
        // of the PlayServices object.
        var services = Make("PlayServices").AddComponent<PlayServicesManager>();
        services.SignInButton = Add<Button>("SignIn", services.gameObject).gameObject;
        services.SignOutButton = Add<Button>("SignOut", services.gameObject).gameObject;
        services.UserInfo = Make("UserInfo", services.gameObject);
        Label("UserName", services.UserInfo);
        foreach (var name in new[] { "Achievements", "Leaderboard" }) Add<Button>(name, services.gameObject);

        var graphics = Make("GraphicsSetting");
        graphics.AddComponent<GraphicsSetting>();
        foreach (var name in new[] { "Low", "Medium", "High" }) Add<Button>(name, graphics);

        // Root-level buttons with no script behind them; a click command names the method to run.
        foreach (var name in new[] { "ShowBanner", "HideBanner", "Interstitial", "AdMobRewarded", "UnityVideo", "UnityRewarded",
            "HeyZapInterstitial", "HeyZapVideo", "HeyZapRewarded", "HeyZapBanner", "RewardedVideo", "HeyZapUnity", "UnityHeyZap", "StartAppAd", "ResetAll" })
            Add<Button>(name);

        var promotion = Make("CrossPromotion").AddComponent<Ads>();
        // The panel and its Close button start inactive, and CloseButton.Ref points at that same
        // Close object. The two promo objects inside the panel start inactive as well.
        var panel = promotion.Ads_Panel = Make("AdsPanel", promotion.gameObject, false);
        panel.AddComponent<PanelDeactive>();
        panel.AddComponent<CloseButton>().Ref = Add<Button>("Close", panel, false).gameObject;
        promotion.Obj = new[] { Make("Promo1", panel, false), Make("Promo2", panel, false) };
    }

    static void Briefing()
    {
        Make("Briefing").AddComponent<videoAddScript>();
        // Typer gets an AudioSource on its own object, a single clip, the BriefingText label and a
        // single line of text.
        var typer = Make("Typer").AddComponent<Typer>();
        typer.se = typer.gameObject.AddComponent<AudioSource>();
        typer.ac = Clips("Typing")[0];
        typer.TypingText = Label("BriefingText");
        typer.leveltext = new[] { "Go in." };
        Make("LevelInter").AddComponent<LevelInter>();
    }

    static void Gameplay()
    {
        var player = Make("Player");
        // Program's enter, stay and exit commands find this object by the Player tag and pass its
        // Collider, which the CapsuleCollider supplies.
        player.tag = "Player";
        player.AddComponent<CapsuleCollider>();
        var fps = player.AddComponent<FPSPlayer>();

        var controller = Make("GameController");
        controller.tag = "GameController";
        var game = controller.AddComponent<GameController>();
        // The four panels start inactive and only the HUD is active. Of the buttons below, only
        // Pause can be clicked at the start; the others need their panel to be shown first.
        game.WinPanel = Make("WinPanel", controller, false);
        game.FailPanel = Make("FailPanel", controller, false);
        game.PausePanel = Make("PausePanel", controller, false);
        game.MissionPanel = Make("MissionPanel", controller, false);
        game.HUDPanel = Make("HUD", controller);
        game.crosshair = Make("Crosshair", game.HUDPanel);
        foreach (var (name, panel) in new[] { ("WinNext", game.WinPanel), ("WinHome", game.WinPanel), ("FailRestart", game.FailPanel),
            ("FailHome", game.FailPanel), ("Continue", game.PausePanel), ("PauseHome", game.PausePanel), ("PauseRestart", game.PausePanel), ("Begin", game.MissionPanel), ("Pause", game.HUDPanel) })
            Add<Button>(name, panel);
        game.ObjectiveText = Label("Objective", game.MissionPanel);
        // One enemy count for each of the 15 story levels. The objective strings are built from
        // these counts: index 0 gives "Level1:Kill4Enemies" and index 14 gives
        // "Level15:Kill7Enemies".
        game.EnemyArray = new[] { 4, 5, 6, 7, 7, 8, 9, 7, 7, 9, 9, 9, 9, 7, 7 };
        game.ObjectiveTxt = game.EnemyArray.Select((n, i) => "Level" + (i + 1) + ":Kill" + n + "Enemies").ToArray();
        // Fifteen inactive level roots, StoryLevel1 to StoryLevel15, followed by five inactive set
        // pieces.
        game.Levels = Enumerable.Range(1, 15).Select(i => Make("StoryLevel" + i, null, false)).ToArray();
        game.lastObject = Enumerable.Range(1, 5).Select(i => Make("SetPiece" + i, null, false)).ToArray();
        game.CountText = Label("EnemiesLeft", game.HUDPanel);
        game.enemyCount = Label("Kills", game.HUDPanel);
        game.HeadShotTxt = Make("HeadShot", game.HUDPanel, false);

        // The survival level starts inactive with its spawner and timer. Its EndlessEnemy writes
        // to the same Kills label as GameController's enemyCount.
        game.SurvivleLevel = Make("SurvivalLevel", null, false);
        var endless = game.SurvivleLevel.AddComponent<EndlessEnemy>();
        endless.SpawnerPoint = Make("SpawnPoint", game.SurvivleLevel, false);
        endless.fpsplayer = fps;
        endless.IncreaseHealthtext = Make("HealthText", game.HUDPanel, false);
        endless.countText = game.enemyCount;
        var timer = game.SurvivleLevel.AddComponent<Timer>();
        timer.timetext = Label("TimeLeft", game.HUDPanel);
        timer.x = 300;

        // The Score label carries ScoreScript on its own object.
        Label("Score").gameObject.AddComponent<ScoreScript>();

        var bomb = Make("Bomb");
        bomb.AddComponent<Animation>();
        bomb.AddComponent<BombDiffuse>().statusBar = Add<Slider>("BombBar", game.HUDPanel);

        // PlantedBomb gets a slider on the HUD and an inactive Timeline object that holds
        // TimelineInActive.
        var planted = Make("PlantedBomb").AddComponent<BombPlanted>();
        planted.slider = Add<Slider>("PlantedBar", game.HUDPanel);
        planted.timeline = Make("Timeline", null, false);
        planted.timeline.AddComponent<TimelineInActive>();

        var radio = Make("Radio");
        radio.AddComponent<AudioSource>();
        // Seven clips, six radio lines and then Standby, in the array order the script receives.
        radio.AddComponent<RadioChatter>().audioclip = Clips("Radio1", "Radio2", "Radio3", "Radio4", "Radio5", "Radio6", "Standby");

        var drone = Make("DroneCamera");
        drone.AddComponent<AudioSource>().clip = Clips("Alarm")[0];
        // The animation, the collider and the alarm audio all sit on the drone object itself,
        // along with an active Explosion child.
        var camera = drone.AddComponent<CameraScript>();
        camera.anim = drone.AddComponent<Animation>();
        camera.capsul = drone.AddComponent<CapsuleCollider>();
        camera.Explosion = Make("Explosion", drone);

        var checkpoints = Make("CheckPointManager").AddComponent<CheckPointManager>();
        // Three checkpoints in a straight line along z, at 10, 20 and 30 (i = 0 gives 10), so Show
        // lists them with their positions.
        checkpoints.Points = Enumerable.Range(1, 3).Select(i => Make("Point" + i, checkpoints.gameObject).transform).ToArray();
        for (int i = 0; i < 3; i++) checkpoints.Points[i].position = new Vector3(0, 0, 10 * (i + 1));
        checkpoints.CheckpointOBJ = Make("Checkpoint");
        checkpoints.CheckpointOBJ.AddComponent<Checkpoint>();

        var door = Make("Door");
        door.AddComponent<Animation>();
        door.AddComponent<AudioSource>();
        // The door text starts active on the HUD.
        door.AddComponent<DoorOpenScript>().OpenDoorText = Make("DoorText", game.HUDPanel);

        var pickup = Make("MapPickup").AddComponent<MapPickup>();
        // The map object starts active and its text inactive.
        pickup.PickupObject = Make("Map");
        pickup.PickupText = Make("MapText", game.HUDPanel, false);

        // Only the first arrow starts active.
        var arrows = Make("ArrowsPointer").AddComponent<ArrowsPointer>();
        (arrows.Arrow1, arrows.Arrow2) = (Make("Arrow1"), Make("Arrow2", null, false));

        // The first room arrow starts active; the second arrow and the room object start inactive.
        var room = Make("RoomArrow").AddComponent<RoomArrowScript>();
        (room.ArrowPoint1, room.ArrowPoint2, room.Object) = (Make("RoomArrow1"), Make("RoomArrow2", null, false), Make("RoomObject", null, false));

        // The weapon-select button starts inactive on the HUD.
        Make("ButtonActive").AddComponent<ButtonActive>().BtnSelectWeapon = Add<Button>("SelectWeapon", game.HUDPanel, false).gameObject;

        var camPanel = Make("DestroyCamPanel").AddComponent<DestroyCamPanel>();
        camPanel.TextPanel = Make("CamText", game.HUDPanel, false);
        camPanel.timeToSpwan = 3;

        var headShot = Make("HeadShotSound");
        headShot.AddComponent<AudioSource>().clip = Clips("HeadShot")[0];
        // This is the same HeadShot object as GameController.HeadShotTxt, so both scripts work on
        // one object.
        headShot.AddComponent<HeadShotSound>().HeadShotTxt = game.HeadShotTxt;

        var water = Make("Water");
        // Show prints the _WaveOffset vector of this same material.
        var material = water.AddComponent<Renderer>().sharedMaterial = new Material { name = "Water" };
        material.SetVector("WaveSpeed", new Vector4(19, 9, -16, -7));
        material.SetFloat("_WaveScale", 0.118f);
        water.AddComponent<WaterBasic>();

        var map = Make("InnerMap");
        // InnerMap is 200 by 150. It and its two children each carry a RectTransform, so Show
        // lists their rotation.
        map.AddComponent<RectTransform>().sizeDelta = new Vector2(200, 150);
        map.AddComponent<Image>();
        map.AddComponent<InnerMap>();
        Make("MapArrow", map).AddComponent<RectTransform>().gameObject.AddComponent<MapArrow>();
        Make("MarkerGroup", map).AddComponent<RectTransform>().gameObject.AddComponent<MarkerGroup>();
    }
}
