/*
 * Shows a WinForms folder-browsing control inside a WPF dialog. The constructor wraps the control
 * in a WindowsFormsHost and adds it to gridFolderBrowser. On OK, the selection list of the
 * control's shellControlConnector1 is copied into the two public arrays before the window closes
 * with DialogResult true. Cancel closes with DialogResult false.
 */
using System.Linq;
using System.Windows;

using FolderBrowser_CheckBox;
using System.Windows.Forms.Integration;


namespace EasyNamer.Etc.FolderBrowser_Checkbox_1
{
    public partial class wndFolderBrowser_Checkbox : Window
    {
        /// <summary>
        /// WinForms control shown inside a WindowsFormsHost, since it is not a WPF element.
        /// </summary>
        public UserControl_FolderBrowser_Checkbox _Folder_Browser;

        public string[] _Selected_Folder_Path_Arr;
        /// <summary>
        /// Holds the files enumerated from the selection by GetFileEnumerator, while 418 holds the
        /// selected entries themselves.
        /// </summary>
        public string[] _Selected_PathFilename_Arr;

        MainWindow _main_window;


        //----------------------------------------------------------------------------------
        public wndFolderBrowser_Checkbox(MainWindow main_window)
        {
            InitializeComponent();


            _main_window = main_window;


            //.----
            _Folder_Browser = new UserControl_FolderBrowser_Checkbox();

            WindowsFormsHost host = new WindowsFormsHost();
            // The control becomes the host's child before the host joins the grid, since a WPF
            // panel can hold only the host and not the WinForms control.
            host.Child = _Folder_Browser;

            gridFolderBrowser.Children.Add(host);
        }


        //----------------------------------------------------------------------------------
        private void OnClick_OK(object sender, RoutedEventArgs e)
        {
            // Both arrays are filled only on OK; after Cancel they are still null, so callers must
            // check DialogResult first.
            _Selected_Folder_Path_Arr = _Folder_Browser.shellControlConnector1.SelectionList.ToArray();
            //
            _Selected_PathFilename_Arr = _Folder_Browser.shellControlConnector1.SelectionList.GetFileEnumerator().ToArray();

            // WPF throws when DialogResult is set on a window that was not opened with ShowDialog,
            // so this dialog must be shown modally.
            this.DialogResult = true;
            this.Close();
        }

        private void OnClick_Cancel(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }


        //----------------------------------------------------------------------------------
    }
}
