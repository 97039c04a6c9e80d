// Stand-in for the WPFFolderBrowser package, which no registry here serves: only the members
// that Options calls, handing the work on to the framework's FolderBrowserDialog.
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace WPFFolderBrowser
{
    public class WPFFolderBrowserDialog
    {
        public string InitialDirectory { get; set; }
        public string FileName { get; set; }

        /// <summary>
        /// Opens at InitialDirectory, owned by the given window; true and FileName set on OK.
        /// </summary>
        public bool? ShowDialog(Window owner)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = InitialDirectory })
            {
                if (dialog.ShowDialog(new OwnerHandle { Handle = new WindowInteropHelper(owner).Handle }) != DialogResult.OK)
                {
                    return false;
                }
                FileName = dialog.SelectedPath;
                return true;
            }
        }

        private class OwnerHandle : System.Windows.Forms.IWin32Window
        {
            public IntPtr Handle { get; set; }
        }
    }
}
