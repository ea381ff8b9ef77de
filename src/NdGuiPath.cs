using System.Collections.Generic;

namespace SRCopyMapPlayer
{
    public static class NdGuiPath
    {
        /// <summary>
        /// The folders FairyGUI searches for UI packages.
        /// </summary>
        public static readonly List<string> FairyGUISearchPaths = new List<string>();

        /// <summary>
        /// The URL that Unity's WWW loads; a URL, null or "" comes back unchanged.
        /// </summary>
        public static string GetWWWStreamPath(string path)
        {
            return string.IsNullOrEmpty(path) || path.Contains("://") ? path : "file://" + path;
        }

        public static void AddFairyGUISearchPath(string path)
        {
            if (!string.IsNullOrEmpty(path) && !FairyGUISearchPaths.Contains(path))
                FairyGUISearchPaths.Add(path);
        }

        public static void RemoveFairyGUISearchPath(string path)
        {
            FairyGUISearchPaths.Remove(path);
        }
    }
}
