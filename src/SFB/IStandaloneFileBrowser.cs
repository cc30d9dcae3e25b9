/*
 * Contract for native file browsers. The open-file and open-folder panels return the chosen paths
 * as an array, and the save panel returns one path.
 */
namespace SFB
{
    public interface IStandaloneFileBrowser
    {
        string[] OpenFilePanel(string title, string directory, ExtensionFilter[] extensions, bool multiselect);
        string[] OpenFolderPanel(string title, string directory, bool multiselect);
        string SaveFilePanel(string title, string directory, string defaultName, ExtensionFilter[] extensions);
    }

    public struct ExtensionFilter
    {
        public string Name;
        public string[] Extensions;

        /// <summary>
        /// params lets the extensions be listed inline, as in new ExtensionFilter("Images", "png",
        /// "jpg").
        /// </summary>
        public ExtensionFilter(string filterName, params string[] filterExtensions)
        {
            Name = filterName;
            Extensions = filterExtensions;
        }
    }
}
