// Stand-in for WK.Libraries.BetterFolderBrowserNS (not served by any registry): only the members the
// program calls, handed on to System.Windows.Forms.FolderBrowserDialog, which picks one folder.
using System.Windows.Forms;

namespace WK.Libraries.BetterFolderBrowserNS
{
    public class BetterFolderBrowser
    {
        readonly FolderBrowserDialog _Dialog = new FolderBrowserDialog();

        public string Title { get => _Dialog.Description; set => _Dialog.Description = value; }

        /// <summary>Accepted; the folder dialog of .NET Framework returns one folder.</summary>
        public bool Multiselect { get; set; }

        public string[] SelectedPaths { get; private set; } = new string[0];

        public DialogResult ShowDialog()
        {
            DialogResult result = _Dialog.ShowDialog();
            if (result == DialogResult.OK)
                SelectedPaths = new[] { _Dialog.SelectedPath };
            return result;
        }
    }
}
