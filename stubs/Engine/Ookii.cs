// Stand-in for Ookii.Dialogs' Vista dialogs: each hands on to Mono's System.Windows.Forms dialog.
using System.ComponentModel;
using System.Windows.Forms;

namespace Ookii.Dialogs
{
    public class VistaDialog<T> : Component where T : CommonDialog, new()
    {
        protected readonly T dialog = new T();

        public DialogResult ShowDialog()
        {
            return dialog.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                dialog.Dispose();
            base.Dispose(disposing);
        }
    }

    public class VistaOpenFileDialog : VistaDialog<OpenFileDialog>
    {
        /// <summary>
        /// Each of these but FileNames is set-only here, while the properties of Ookii's own dialog
        /// can also be read.
        /// </summary>
        public string Title { set { dialog.Title = value; } }
        public string Filter { set { dialog.Filter = value; } }
        public int FilterIndex { set { dialog.FilterIndex = value; } }
        public bool Multiselect { set { dialog.Multiselect = value; } }
        public string FileName { set { dialog.FileName = value; } }
        public string[] FileNames { get { return dialog.FileNames; } }
    }

    public class VistaSaveFileDialog : VistaDialog<SaveFileDialog>
    {
        public string Title { set { dialog.Title = value; } }
        public string FileName { get { return dialog.FileName; } set { dialog.FileName = value; } }
        public string Filter { set { dialog.Filter = value; } }
        public int FilterIndex { set { dialog.FilterIndex = value; } }
        public string DefaultExt { set { dialog.DefaultExt = value; } }
        public bool AddExtension { set { dialog.AddExtension = value; } }
    }

    public class VistaFolderBrowserDialog : VistaDialog<FolderBrowserDialog>
    {
        /// <summary>
        /// Description is set-only here; Ookii's property can also be read.
        /// </summary>
        public string Description { set { dialog.Description = value; } }
        public string SelectedPath { get { return dialog.SelectedPath; } set { dialog.SelectedPath = value; } }
    }
}
