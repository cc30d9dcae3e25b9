/*
 * Static entry point for native open-file, open-folder and save-file dialogs. Every call goes to
 * one IStandaloneFileBrowser, created as StandaloneFileBrowserWindows on first use and reused
 * afterwards. The single-extension overloads wrap a non-empty extension in one ExtensionFilter
 * with an empty name, or pass null when the extension is null or empty, and then defer to the
 * overloads that take a filter array.
 */
using UnityEngine.UI;

namespace SFB
{
    public class StandaloneFileBrowser
    {
        static IStandaloneFileBrowser _platformWrapper = null;

        /// <summary>
        /// Lazy creation has no locking, so two threads calling at once could each build a wrapper.
        /// </summary>
        static IStandaloneFileBrowser GetPlatformWrapper()
        {
            if (_platformWrapper == null)
            {
                _platformWrapper = new StandaloneFileBrowserWindows();
            }

            return _platformWrapper;
        }

        public static string[] OpenFilePanel(string title, string directory, string extension, bool multiselect)
        {
            // For "png" this yields one filter with an empty name that lists only "png".
            ExtensionFilter[] array = string.IsNullOrEmpty(extension) ? null : new ExtensionFilter[]
            {
            new ExtensionFilter(string.Empty, new string[]
            {
                extension
            })
            };
            return OpenFilePanel(title, directory, array, multiselect);
        }
        public static string[] OpenFilePanel(string title, string directory, ExtensionFilter[] extensions, bool multiselect)
        {
            return GetPlatformWrapper().OpenFilePanel(title, directory, extensions, multiselect);
        }

        public static string[] OpenFolderPanel(string title, string directory, bool multiselect)
        {
            return GetPlatformWrapper().OpenFolderPanel(title, directory, multiselect);
        }

        public static string SaveFilePanel(string title, string directory, string defaultName, string extension)
        {
            ExtensionFilter[] array = string.IsNullOrEmpty(extension) ? null : new ExtensionFilter[]
            {
            new ExtensionFilter(string.Empty, new string[]
            {
                extension
            })
            };
            return SaveFilePanel(title, directory, defaultName, array);
        }

        public static string SaveFilePanel(string title, string directory, string defaultName, ExtensionFilter[] extensions)
        {
            return GetPlatformWrapper().SaveFilePanel(title, directory, defaultName, extensions);
        }
    }
}
