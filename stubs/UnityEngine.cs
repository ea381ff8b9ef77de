// A plain stand-in for the few members of the Unity engine that the player calls, not the engine.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static string streamingAssetsPath => Directory.GetCurrentDirectory() + "/StreamingAssets";
    }
}
