/*
 * Shows a caller-supplied list of destination path-filename strings in a list box and closes with
 * a true dialog result when OK is clicked. The constructor only stores the list, and the Loaded
 * handler copies each entry into lbError_Contents in list order.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Newtonsoft.Json;

using Syncfusion.Licensing;

namespace EasyNamer.Etc {
    /// <summary>
    /// wndError_List.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndError_List : Window {
        private List<string> overlaped_dest_pathFilename;
        public wndError_List(List<string> overlaped_dest_pathFilename
                                    ) {
            InitializeComponent();
            this.overlaped_dest_pathFilename = overlaped_dest_pathFilename;
        }
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            Output_ErrorLIst();
        }
        private void btnOk_Click(object sender, RoutedEventArgs e) {
            this.DialogResult = true;
            this.Close();
        }
        #region Function..
        /// <summary>
        /// An empty list leaves the box empty, and a null list throws when Count is read.
        /// </summary>
        private void Output_ErrorLIst() {
            for (int i = 0; i < overlaped_dest_pathFilename.Count; i++) {
                lbError_Contents.Items.Add(overlaped_dest_pathFilename[i]);
            }
        }
        #endregion
    }
}
