/*
 * Windows file browser built on Ookii's Vista-style dialogs. Each panel configures a dialog, shows
 * it modally, disposes it, and returns the chosen paths, or an empty array or string when the
 * result is not OK. Extension filters become Forms filter strings, and start directories are
 * normalised to an absolute path ending in a separator.
 */
namespace SFB
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Ookii.Dialogs;

    public class StandaloneFileBrowserWindows : IStandaloneFileBrowser
    {
        public string[] OpenFilePanel(string title, string directory, ExtensionFilter[] extensions, bool multiselect)
        {
            VistaOpenFileDialog openFileDialog = new VistaOpenFileDialog();
            openFileDialog.Title = title;
            if (extensions != null)
            {
                openFileDialog.Filter = GetFilterFromFileExtensionList(extensions);
                // FilterIndex is 1-based, so this selects the first filter.
                openFileDialog.FilterIndex = 1;
            }
            else
                openFileDialog.Filter = string.Empty;

            openFileDialog.Multiselect = multiselect;

            if (!string.IsNullOrEmpty(directory))
                openFileDialog.FileName = GetDirectoryPath(directory);

            DialogResult result = openFileDialog.ShowDialog();
            string[] filenames = (result == System.Windows.Forms.DialogResult.OK) ? openFileDialog.FileNames : new string[0];
            openFileDialog.Dispose();
            return filenames;
        }

        public string[] OpenFolderPanel(string title, string directory, bool multiselect)
        {
            VistaFolderBrowserDialog folderBrowserDialog = new VistaFolderBrowserDialog();
            folderBrowserDialog.Description = title;

            if (!string.IsNullOrEmpty(directory))
                folderBrowserDialog.SelectedPath = GetDirectoryPath(directory);

            DialogResult result = folderBrowserDialog.ShowDialog();
            // At most one path is returned: SelectedPath on OK, otherwise an empty array.
            string[] filenames = (result == System.Windows.Forms.DialogResult.OK) ? new string[] { folderBrowserDialog.SelectedPath } : new string[0];
            folderBrowserDialog.Dispose();
            return filenames;
        }

        public string SaveFilePanel(string title, string directory, string defaultName, ExtensionFilter[] extensions)
        {
            VistaSaveFileDialog saveFileDialog = new VistaSaveFileDialog();
            saveFileDialog.Title = title;
            string initialPath = string.Empty;

            if (!string.IsNullOrEmpty(directory))
                initialPath = GetDirectoryPath(directory);

            // The name is appended directly after GetDirectoryPath's trailing separator, so
            // directory C:\Docs and name a.txt give C:\Docs\a.txt; with no directory the name is
            // used alone.
            if (!string.IsNullOrEmpty(defaultName))
                initialPath += defaultName;

            saveFileDialog.FileName = initialPath;

            if (extensions != null)
            {
                saveFileDialog.Filter = GetFilterFromFileExtensionList(extensions);
                saveFileDialog.FilterIndex = 1;
                // Taken from the first extension of the first filter, so extensions must have at
                // least one filter with at least one extension.
                saveFileDialog.DefaultExt = extensions[0].Extensions[0];
                saveFileDialog.AddExtension = true;
            }
            else
            {
                saveFileDialog.DefaultExt = string.Empty;
                saveFileDialog.Filter = string.Empty;
                saveFileDialog.AddExtension = false;
            }

            DialogResult result = saveFileDialog.ShowDialog();
            string filename = (result == System.Windows.Forms.DialogResult.OK) ? saveFileDialog.FileName : string.Empty;
            saveFileDialog.Dispose();
            return filename;
        }

        /// <summary>
        /// For a filter named Images with png and jpg, this yields "Images(*.png,*.jpg) |*.png;
        /// *.jpg; ". Filters are joined by "|", and the final "|" is trimmed; an empty array leaves
        /// an empty string, whose Remove(-1) throws.
        /// </summary>
        private static string GetFilterFromFileExtensionList(ExtensionFilter[] extensions)
        {
            string filterString = string.Empty;

            foreach (ExtensionFilter filter in extensions)
            {
                filterString = filterString + filter.Name + "(";

                foreach (string ext in filter.Extensions)
                    filterString = filterString + "*." + ext + ",";

                filterString = filterString.Remove(filterString.Length - 1);
                filterString += ") |";

                foreach (string ext2 in filter.Extensions)
                    filterString = filterString + "*." + ext2 + "; ";

                filterString = filterString + "|";
            }

            filterString = filterString.Remove(filterString.Length - 1);
            return filterString;
        }

        private static string GetDirectoryPath(string directory)
        {
            string path = Path.GetFullPath(directory);

            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                path += Path.DirectorySeparatorChar;

            // A separator is added before GetDirectoryName so the last folder is kept: C:\Docs
            // becomes C:\Docs\, whose directory name C:\Docs is returned as C:\Docs\.
            return Path.GetDirectoryName(path) + Path.DirectorySeparatorChar;
        }
    }
}
