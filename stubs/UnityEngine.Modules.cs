// Stand-in for Unity's modules that the scripts use beside the engine: UI (UnityEngine.UI), scene
// loading (UnityEngine.SceneManagement), the selected object (UnityEngine.EventSystems), analytics
// (UnityEngine.Analytics), Unity Ads (UnityEngine.Advertisements) and the social API
// (UnityEngine.Social, UnityEngine.SocialPlatforms). Each prints what a player would notice.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text = ""; }
    public class Image : Behaviour { }
    /// <summary>
    /// A plain field here, unlike Unity, where setting value clamps it to the slider's range and
    /// raises onValueChanged.
    /// </summary>
    public class Slider : Behaviour { public float value; }
    public class Scrollbar : Behaviour { public float value; }
    public class Button : Behaviour { public bool interactable = true; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        internal static Scene active = new Scene { buildIndex = -1 };
        public static event Action<Scene> sceneLoaded;
        internal static void Raise() => sceneLoaded?.Invoke(active);

        /// <summary>The scene is loaded at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.sceneToLoad = sceneBuildIndex;
        public static Scene GetActiveScene() => active;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        /// <summary>
        /// An event system always exists in this stub, whereas in Unity current is null until an
        /// EventSystem component is enabled in the scene.
        /// </summary>
        public static EventSystem current = new EventSystem();
        public GameObject currentSelectedGameObject;
    }
}

namespace UnityEngine.Analytics
{
    public static class AnalyticsEvent
    {
        public static void LevelStart(int levelIndex) => Send("LevelStart", levelIndex);
        public static void LevelQuit(int levelIndex) => Send("LevelQuit", levelIndex);
        public static void LevelComplete(int levelIndex) => Send("LevelComplete", levelIndex);
        public static void LevelFail(int levelIndex) => Send("LevelFail", levelIndex);
        static void Send(string name, int level) => Debug.Log("analytics: " + name + " " + level);
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    /// <summary>Ready once initialized with a game id; a shown ad is always watched to the end.</summary>
    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId)
        {
            isInitialized = !string.IsNullOrEmpty(gameId);
            Debug.Log("Unity Ads: initialized " + gameId);
        }

        /// <summary>
        /// Every placement counts as ready once initialized here, whereas Unity Ads reports each
        /// placement separately.
        /// </summary>
        public static bool IsReady(string placementId = "video") => isInitialized;
        public static void Show() => Show("video", null);

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Debug.Log("Unity Ads: " + placementId + " shown");
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        string userName { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser => Active.localUser;
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
    }
}
