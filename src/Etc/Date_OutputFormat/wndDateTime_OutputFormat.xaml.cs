/*
 * A dialog where the user types a custom date/time format string and previews it against the
 * current time. OK stores the text box text in Curr_State._Custom_DateTime_OutputFormat and
 * returns DialogResult true. Cancel returns false. Check and OK are independent: OK saves the text
 * whether or not it was previewed.
 */
using EasyNamer.Etc.Export_Report;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;

namespace EasyNamer.Etc.Date_OutputFormat
{
    /// <summary>
    /// wndDateTime_OutputFormat.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndDateTime_OutputFormat : Window
    {
        private DateTime dtTime;
        private string strFormat;

        public wndDateTime_OutputFormat()
        {
            InitializeComponent();
        }

        private void btnCheck_Click(object sender, RoutedEventArgs e)
        {
            if (txtFormat_String.Text == "")
            {
                MessageBox.Show("문자열 포맷이 비었습니다.");
                txtFormat_String.Focus();
                return;
            }

            // DateTime.ToString throws FormatException on an invalid pattern. The catch reports
            // that and clears the preview, so no stale result stays shown.
            try
            {
                strFormat = txtFormat_String.Text;
                dtTime = DateTime.Now;
                tbPreview.Text = dtTime.ToString(strFormat);
            }
            catch
            {
                MessageBox.Show("잘못된 포맷 문자열 입니다.");
                tbPreview.Text = "";
            }

        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            Data.Curr_State._Custom_DateTime_OutputFormat = txtFormat_String.Text;

            this.DialogResult = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start("http://help.example/72/?idx=362");
        }
    }
}
