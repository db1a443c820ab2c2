// What the game's Unity scene holds: its objects, their components and every serialized value the
// game reads, with blank placeholders for the art and small level, boss and chest data.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// Objects are built before the components that hold them, since Add sets each field from a
    /// value that already exists.
    /// </summary>
    public static void Load()
    {
        PlayerLoop.Clear();

        // The front end: a strip of two screens, home at x 0 and the shop at x -1080.
        GameObject frontEnd = Make("FrontEnd");
        // The strip is made by hand, not with Make, so that it gets a RectTransform, which
        // ScreenManager moves to slide between screens; its children are parented through that
        // transform.
        GameObject strip = new GameObject("FrontEndStrip");
        RectTransform stripRect = strip.AddComponent<RectTransform>();
        stripRect.SetParent(frontEnd.transform);
        Add<Btn_Play>(Make("Play", strip));
        GameObject startChest = Make("StartChest", strip);
        Animation startChestAnimation = Add<Animation>(startChest);
        GameObject chestReady = Make("ChestReady", startChest);
        Add<Btn_ChestLevelUnlock>(chestReady);
        Text unlockText = Label("UnlockText", strip);
        GameObject chestMiniModel = Make("ChestMiniModel", strip);
        Btn_ExtraLife extraLife = Add<Btn_ExtraLife>(Make("ExtraLife", strip), "watchText", Label("WatchText", strip));
        Add<Btn_Leaderboard>(Make("Leaderboard", strip));
        // Only the music toggle sets isMusicToggle; the sound-effect toggle leaves that field
        // unset.
        Add<Btn_ToggleAudio>(Make("MusicToggle", strip), "isMusicToggle", true);
        GameObject musicOff = Make("MusicOff", strip);
        Add<Btn_ToggleAudio>(Make("SfxToggle", strip));
        GameObject sfxOff = Make("SfxOff", strip);
        GameObject noAds = Make("NoAds", strip);
        Text gems = Label("Gems", strip);
        Text lives = Label("Lives", strip);
        Text chestsOpened = Label("ChestsOpened", strip);
        Add<Btn_ChestBuy>(Make("BuyChest", strip), "priceText", Label("ChestPrice", strip));
        GameObject chestMiniShop = Make("ChestMiniShop", strip);
        // These x values must equal the matching entries of ScreenManager's screenPositions, which
        // it compares exactly; of the two markers, only home's starts shown.
        Btn_FrontEndNavigation navHome = Add<Btn_FrontEndNavigation>(Make("NavHome", frontEnd),
            "activeObj", Make("NavHomeActive", frontEnd), "frontEndRectMinXForThisScreen", 0f);
        Btn_FrontEndNavigation navShop = Add<Btn_FrontEndNavigation>(Make("NavShop", frontEnd),
            "activeObj", Make("NavShopActive", frontEnd, false), "frontEndRectMinXForThisScreen", -1080f);

        // In game, under the front end while it shows.
        GameObject inGame = Make("InGame");
        Add<Btn_RegisterFireTap>(Make("Fire", inGame));
        // The pause popup and the boost prompt sit hidden at the root, so they don't show or hide
        // along with InGame.
        Add<Btn_Pause>(Make("Pause", inGame), "pauseMenuPopup", Make("PausePopup", null, false));
        GameObject boostPrompt = Make("BoostPrompt", null, false);
        // Both power-up buttons share one boost prompt object.
        Btn_SlowMo slowMo = PowerUpButton<Btn_SlowMo>("SlowMo", inGame, boostPrompt);
        Btn_RapidFire rapidFire = PowerUpButton<Btn_RapidFire>("RapidFire", inGame, boostPrompt);
        // Bullet copies go under this group through BulletManager's bulletGroup field.
        GameObject bulletGroup = Make("Bullets", inGame);

        GameObject chestPopup = Make("ChestPopup", null, false);
        Add<Btn_ChestClaim>(Make("ClaimChest", chestPopup));
        Text chestGems = Label("ChestGems", chestPopup);
        Image characterIcon = Add<Image>(Make("CharacterIcon", chestPopup));
        GameObject newStamp = Make("NewStamp", chestPopup);
        GameObject tryAgainObj = Make("TryAgainPopup", null, false);
        // The same TryAgainPopup goes to AdManager and to Sequences_LevelLose, so both act on one
        // popup.
        TryAgainPopup tryAgain = Add<TryAgainPopup>(tryAgainObj, "continueText", Label("ContinueText", tryAgainObj));

        // The bullet icon prefab: not in play itself, only its copies.
        GameObject bullet = new GameObject("Bullet");
        // The prefab gets its RectTransform directly, since Make adds none, and that same instance
        // becomes the Bullet's _rectTransform.
        RectTransform bulletRect = bullet.AddComponent<RectTransform>();
        bullet.SetActive(false);
        // A fresh bullet shows its filled look: BulletFilled starts active and BulletEmpty hidden.
        Add<Bullet>(bullet, "_rectTransform", bulletRect, "_filledObject", Make("BulletFilled", bullet),
            "_unfilledObject", Make("BulletEmpty", bullet, false), "_image", bullet.AddComponent<Image>());

        GameObject audio = Make("Audio");
        // Each Sound call makes its own child of Audio with one AudioSource, so no two effects
        // share a source.
        AudioSource Sound(string name) => Add<AudioSource>(Make(name, audio));
        Add<Audio_CylinderEffects>(audio, "cylinderHighlight", Sound("CylinderHighlight"), "cylinderImpact", Sound("CylinderImpact"));
        Add<Audio_EffectFX>(audio, "slowMoActivate", Sound("SlowMoSound"));
        Add<Audio_LevelWin>(audio, "levelComplete", Sound("LevelComplete"), "levelComplete2", Sound("LevelComplete2"),
            "playButtonChange", Sound("PlayButton"));
        Add<Audio_Music>(audio, "musicSource", Sound("Music"));
        Add<Audio_PaintSplat>(audio, "splatSounds", new List<AudioSource> { Sound("Splat1"), Sound("Splat2"), Sound("Splat3") },
            "fireSound", Sound("Whoosh"), "thudSound", Sound("Thud"), "badHitSound", Sound("BadHit"), "gemCollectSound", Sound("GemCollect"));
        // The off markers from the front-end strip go to Audio_Settings as musicOffGroup and
        // sfxOffGroup.
        Add<Audio_Settings>(audio, "masterMixer", new AudioMixer { name = "Master" }, "musicOffGroup", musicOff, "sfxOffGroup", sfxOff);
        Add<AudioManager>(audio);

        // ColorScheme is not a Component, so it is made with new and filled through Set directly;
        // the name Neon gives NeonBackground and NeonIcon. Names must differ, because SaveLoad
        // stores each unlock under unlocked_ plus the name.
        ColorScheme Character(string name, Color fog) => Set(new ColorScheme(), "name", name, "fogGradientColor", fog,
            "backgroundTexture", new Texture { name = name + "Background" }, "shopIconSprite", new Sprite { name = name + "Icon" });
        // Order matters: GameFlow starts on the first entry, Classic, as the standard scheme.
        List<ColorScheme> characters = new List<ColorScheme>
        {
            Character("Classic", new Color(1, 1, 1)), Character("Neon", new Color(1, 0, 1)), Character("Sunset", new Color(1, 0.5f, 0))
        };
        // Level 1 is matched against CurrentLevel, which counts from 0, so this boss is the
        // player's second level. Its scheme stays out of the characters list, so neither the shop
        // nor SaveLoad's unlock loop sees it.
        BossLevel bossLevel = Set(new BossLevel(), "level", 1, "colorScheme", Character("Boss", new Color(0, 0, 0)));

        // All game components share this one object; the static access classes find them with
        // FindObjectOfType in Awake.
        GameObject game = Make("Game");
        foreach (System.Type type in new[] { typeof(Core), typeof(Chests), typeof(Levels), typeof(PowerUps), typeof(Sequences),
            typeof(Variables), typeof(AnalyticsManager), typeof(CylinderManager), typeof(DebugSettings), typeof(FacebookManager),
            typeof(IAPProducts), typeof(InterstitialVideos), typeof(LeaderboardManager), typeof(PaintGun), typeof(PlayerInput),
            typeof(Pooling), typeof(PowerUps_RapidFire), typeof(PowerUps_SlowMo), typeof(Purchaser), typeof(RatingManager),
            typeof(SaveLoad), typeof(Scoring), typeof(ShopManager), typeof(SpinManager), typeof(TutorialManager) })
        {
            // Add<T> needs its type at compile time, so these are added by building
            // AddComponent<T> for each Type at run time; none gets fields set, so each keeps its
            // own defaults.
            typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(game, null);
        }
        Add<AdManager>(game, "tryAgainPopup", tryAgain, "extraLifePopup", extraLife, "noAdsPurchaseButton", noAds);
        Add<BulletManager>(game, "bulletPrefab", bullet, "bulletGroup", bulletGroup.transform);
        Add<ColorManager>(game, "baseMaterial", new Material { name = "Base" }, "paintBallMat", new Material { name = "PaintBall" },
            "paintSplatParticles", new Material { name = "PaintSplat" }, "backgroundMat", new Material { name = "Background" },
            "badHitMaterial", new Material { name = "BadHit" }, "fogGradientSprite", Add<SpriteRenderer>(Make("Fog")));
        Add<Chests_LevelUnlocks>(game, "unlockString", unlockText, "levelsToUnlockOnComplete", new List<int> { 1, 2, 4 });
        Add<Chests_Manager>(game, "_chestPrice", 30, "chestShakeAnimClip", new AnimationClip { name = "ChestShake" },
            "chestStillAnimClip", new AnimationClip { name = "ChestStill" }, "startScreenChestAnimation", startChestAnimation,
            "startScreenReadyObj", chestReady);
        Add<Chests_Opening>(game, "chestPopupObj", chestPopup, "chestMiniModelObj", chestMiniModel, "chestMiniShopObj", chestMiniShop,
            "characterIconImage", characterIcon, "gemCountText", chestGems, "stampOfNewness", newStamp);
        // GameFlow and Sequences_LevelWin get the same front end: one hides it to start a level,
        // the other shows it again after a win.
        Add<GameFlow>(game, "frontEnd", frontEnd);
        Add<GemManager>(game, "gemsText", gems);
        Add<Levels_BossLevels>(game, "bossLevels", new List<BossLevel> { bossLevel });
        // These replace the class defaults of 3 and 5; with 2 floors, the second FloorPainted call
        // in a level starts the win sequence.
        Add<Levels_Manager>(game, "floorsPerLevel", 2, "bulletsPerFloor", 3);
        Add<Lives>(game, "livesText", lives);
        Add<PlayerStats>(game, "chestsOpenedText", chestsOpened);
        // These counts are what a new save starts with, since SaveLoad reads them as its defaults.
        Add<PowerUpsManager>(game, "slowMoButton", slowMo, "rapidFireButton", rapidFire, "slowMos", 2, "rapidFires", 2);
        // Entry i of screenPositions belongs to entry i of navigationButtons, so the two lists
        // must keep the same length and order.
        Add<ScreenManager>(game, "frontEndRect", stripRect, "navigationButtons", new List<Btn_FrontEndNavigation> { navHome, navShop },
            "screenPositions", new List<float> { 0, -1080 });
        Add<Sequences_LevelLose>(game, "tryAgainPopup", tryAgain);
        Add<Sequences_LevelWin>(game, "frontEnd", frontEnd);
        Add<Variables_Color>(game, "colorList", new List<Color> { new Color(1, 0, 0), new Color(0, 0, 1), new Color(0, 1, 0) },
            "numberOfSteps", 2, "badHitColor", new Color(0.3f, 0.3f, 0.3f), "colorSchemes", characters);
    }

    /// <summary>
    /// Builds a power-up button with a count label child, a hidden buy-more child and the shared
    /// boost prompt, and returns the component so that PowerUpsManager can hold it.
    /// </summary>
    static T PowerUpButton<T>(string name, GameObject parent, GameObject boostPrompt) where T : PowerUpBase, new()
    {
        GameObject button = Make(name, parent);
        GameObject count = Make(name + "Count", button);
        return Add<T>(button, "numRemainingText", Add<Text>(count), "numRemainingObj", count,
            "buyMoreObj", Make(name + "BuyMore", button, false), "boostObj", boostPrompt);
    }

    /// <summary>
    /// The object is parented before its active flag is set; a null parent leaves it at the root.
    /// An active child of an inactive parent still stays hidden.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject obj = new GameObject(name);
        if (parent != null) obj.transform.SetParent(parent.transform);
        obj.SetActive(active);
        return obj;
    }

    static Text Label(string name, GameObject parent)
    {
        return Add<Text>(Make(name, parent));
    }

    /// <summary>
    /// Adds the component, fills its fields from name-value pairs and returns it, so the result can
    /// be passed as a value to later calls.
    /// </summary>
    static T Add<T>(GameObject obj, params object[] fields) where T : Component, new()
    {
        return Set(obj.AddComponent<T>(), fields);
    }

    /// <summary>
    /// Sets serialized fields by name, as the engine does when it loads a scene.
    /// </summary>
    static T Set<T>(T target, params object[] fields)
    {
        // Fields come in pairs: an even index holds the field name as a string and the next index
        // holds its value. An odd count runs past the end and throws.
        for (int i = 0; i < fields.Length; i += 2)
        {
            System.Type type = target.GetType();
            FieldInfo field;
            // GetField doesn't return private fields declared on a base class, so the search
            // climbs base types until one declares the name; a name that no type declares ends at
            // a null type and throws.
            while ((field = type.GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) == null)
            {
                type = type.BaseType;
            }
            // The value must be assignable to the field's type, or SetValue throws.
            field.SetValue(target, fields[i + 1]);
        }
        return target;
    }
}
