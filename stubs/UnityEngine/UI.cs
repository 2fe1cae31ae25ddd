// A stand-in for the Unity engine: UI, event system, scene management and analytics.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
    }

    public class StandaloneInputModule : Behaviour
    {
        public bool forceModuleActive;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string path;
    }

    // A scene loads at the end of the frame: the loaded one's objects, coroutines and invokes are dropped.
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.requested = sceneBuildIndex;
        public static void LoadScene(string scenePath) => Engine.requested = Engine.SceneIndex(scenePath);
        public static Scene GetSceneAt(int index) => new Scene { path = Engine.ScenePath };
    }
}

namespace UnityEngine.Analytics
{
    public static class AnalyticsEvent
    {
        public static void Custom(string customEventName, IDictionary<string, object> eventData) =>
            Console.WriteLine("AnalyticsEvent " + customEventName + " " + string.Join(", ", eventData.Select(e => e.Key + "=" + e.Value)));
    }
}
