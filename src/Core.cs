/*
 * Gives the whole game static access to its 25 manager components, which other code reaches as
 * Core.AdManager, Core.SaveLoad and so on. Awake fills every field once with FindObjectOfType, so
 * the scene is searched once and not on each use. The fields are static, so they are shared by all
 * code and keep their values until they are assigned again. A field is null if no active object of
 * that type is in the scene.
 */
using UnityEngine;

public class Core : MonoBehaviour
{
    public static AdManager            AdManager;
    public static AnalyticsManager     AnalyticsManager;
    public static BulletManager        BulletManager;
    public static ColorManager         ColorManager;
    public static CylinderManager      CylinderManager;
    public static DebugSettings        DebugSettings;
    public static FacebookManager      FacebookManager;
    public static GameFlow             GameFlow;
    public static GemManager           GemManager;
    public static LeaderboardManager   LeaderboardManager;
    public static Lives                Lives;
    public static IAPProducts          IAPProducts;
    public static InterstitialVideos   InterstitialVideos;
    public static PaintGun             PaintGun;
    public static PlayerInput          PlayerInput;
    public static PlayerStats          PlayerStats;
    public static Pooling              Pooling;
    public static Purchaser            Purchaser;
    public static RatingManager        RatingManager;
    public static SaveLoad             SaveLoad;
    public static Scoring              Scoring;
    public static ScreenManager        ScreenManager;
    public static ShopManager          ShopManager;
    public static SpinManager          SpinManager;
    public static TutorialManager      TutorialManager;

    /// <summary>
    /// Other scripts that read these fields in their own Awake may see null, depending on execution
    /// order. Start runs only after the Awake calls of objects active at load, so the fields are
    /// filled by then. If several objects share a type, which one is found is not defined.
    /// </summary>
    void Awake()
    {
        AdManager            = (AdManager)FindObjectOfType(typeof(AdManager));
        AnalyticsManager     = (AnalyticsManager)FindObjectOfType(typeof(AnalyticsManager));
        BulletManager        = (BulletManager)FindObjectOfType(typeof(BulletManager));
        ColorManager         = (ColorManager)FindObjectOfType(typeof(ColorManager));
        CylinderManager      = (CylinderManager)FindObjectOfType(typeof(CylinderManager));
        DebugSettings        = (DebugSettings)FindObjectOfType(typeof(DebugSettings));
        FacebookManager      = (FacebookManager)FindObjectOfType(typeof(FacebookManager));
        GameFlow             = (GameFlow)FindObjectOfType(typeof(GameFlow));
        GemManager           = (GemManager)FindObjectOfType(typeof(GemManager));
        LeaderboardManager   = (LeaderboardManager)FindObjectOfType(typeof(LeaderboardManager));
        Lives                = (Lives)FindObjectOfType(typeof(Lives));
        IAPProducts          = (IAPProducts)FindObjectOfType(typeof(IAPProducts));
        InterstitialVideos   = (InterstitialVideos)FindObjectOfType(typeof(InterstitialVideos));
        PaintGun             = (PaintGun)FindObjectOfType(typeof(PaintGun));
        PlayerInput          = (PlayerInput)FindObjectOfType(typeof(PlayerInput));
        PlayerStats          = (PlayerStats)FindObjectOfType(typeof(PlayerStats));
        Pooling              = (Pooling)FindObjectOfType(typeof(Pooling));
        Purchaser            = (Purchaser)FindObjectOfType(typeof(Purchaser));
        RatingManager        = (RatingManager)FindObjectOfType(typeof(RatingManager));
        SaveLoad             = (SaveLoad)FindObjectOfType(typeof(SaveLoad));
        Scoring              = (Scoring)FindObjectOfType(typeof(Scoring));
        ScreenManager        = (ScreenManager)FindObjectOfType(typeof(ScreenManager));
        ShopManager          = (ShopManager)FindObjectOfType(typeof(ShopManager));
        SpinManager          = (SpinManager)FindObjectOfType(typeof(SpinManager));
        TutorialManager      = (TutorialManager)FindObjectOfType(typeof(TutorialManager));
    }
}
