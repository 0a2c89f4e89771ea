// Stand-in for the game engine's runtime services (Time, Input, Camera, Debug, PlayerPrefs,
// Application, SceneManager, WaitForSeconds): game time kept by the Host's frame loop, input set
// by the host, saved values kept in memory, the log on standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        static double elapsed;

        public static float deltaTime;
        public static float timeScale = 1;

        /// <summary>Game time in seconds: it stands still while timeScale is 0.</summary>
        public static float time => (float)elapsed;

        internal static void Advance(float seconds)
        {
            elapsed += seconds;
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static bool released, buttonUp;

        public static bool GetMouseButtonUp(int button) => button == 0 && buttonUp;
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

        /// <summary>Screen x, y are taken as world units, offset by the camera's x, y.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3(position.x + transform.position.x, position.y + transform.position.y, 0);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public static class Application
    {
        /// <summary>The index of the loaded scene, in the order the host registered them.</summary>
        public static int loadedLevel;

        public static void LoadLevel(int index)
        {
            Host.RequestLoad(Host.SceneName(index));
        }

        public static void Quit()
        {
            Host.QuitRequested = true;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loads at the end of the frame.</summary>
        public static void LoadScene(string sceneName)
        {
            Host.RequestLoad(sceneName);
        }
    }
}
