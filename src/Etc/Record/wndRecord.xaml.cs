/*
 * Starts and stops recording into the record list held by the main window, then writes the
 * finished record to a file the user picks. The on/off state lives in
 * Curr_State._Work_Record_OnOff. Button_Control_State_ChangeState shows either Start and Close or
 * only Stop to match that state. Start clears the main window's record list before switching on.
 * Stop switches off, asks for a path and hands the record data to Record_IO to save. After a save
 * attempt the window closes, showing a message box first if the save failed.
 */
using System.Windows;
using System.Security.Cryptography;
using System.Windows.Controls;

using EasyNamer.Data;

namespace EasyNamer.Etc.Record
{
    public partial class wndRecord : Window
    {

        /// <summary>
        /// Owner of the record data; Start clears it and Stop saves it.
        /// </summary>
        MainWindow _main_window;


        //----------------------------------------------------------------------------------
        public wndRecord(MainWindow main_window)
        {
            InitializeComponent();

            _main_window = main_window;
        }


        //----------------------------------------------------------------------------------
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The state may already be On when this window opens, so the buttons follow it rather
            // than a fixed layout.
            Button_Control_State_ChangeState();
        }


        //----------------------------------------------------------------------------------

        //---------------------------------------------
        private void OnClick_btRecord_Start(object sender, RoutedEventArgs e)
        {
            Curr_State._Work_Record_OnOff = WorkRecordOnOff.On;
            // Clearing here means each recording starts from an empty list.
            _main_window.__Record_Data._Record_List.Clear();
            // The state is switched before this call, so Stop becomes the only visible button.
            Button_Control_State_ChangeState();
            tbMessage.Text = "'Record_Start' running.....";
        }

        //---------------------------------------------
        private void OnClick_btRecord_Stop(object sender, RoutedEventArgs e)
        {
            // The state is switched off before the dialog opens, so it stays Off even if the user
            // cancels the save.
            Curr_State._Work_Record_OnOff = WorkRecordOnOff.Off;
            Button_Control_State_ChangeState();

            tbMessage.Text = "'Record_Stop' running.....";

            //.----Output Record Data To 'xxxx.record' file.
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();

            saveFileDialog1.Title = "Record file save";
            saveFileDialog1.DefaultExt = "record"; // Default file extension
            saveFileDialog1.Filter = "Record file (*.record)|*.record"; // Filter files by extension
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.RestoreDirectory = false;

            // On cancel nothing is saved, the window stays open with Start shown, and the recorded
            // list is kept until the next Start clears it.
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Record_IO _record_io = new Record_IO();
                bool is_record_saved = _record_io.Save_Record_ToFile(_main_window.__Record_Data, saveFileDialog1.FileName);

                // Both outcomes close the window; only a failed save shows a message first.
                if (is_record_saved == true)
                {
                    Close();
                }
                else if (is_record_saved == false)
                {
                    MessageBox.Show("Save 'record' file Error!!");
                    Close();
                }
            }
        }

        //---------------------------------------------
        private void OnClick_btClose(object sender, RoutedEventArgs e)
        {
            Close();
        }


        //----------------------------------------------------------------------------------
        private void window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }


        //----------------------------------------------------------------------------------
        private void OnChecked_chkTopmost(object sender, RoutedEventArgs e)
        {
            this.Topmost = true;
        }


        //----------------------------------------------------------------------------------
        private void OnUnchecked_chkTopmost(object sender, RoutedEventArgs e)
        {
            this.Topmost = false;
        }


        //----------------------------------------------------------------------------------
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start("https://blog.example/2317?category=1133842");
        }

        //----------------------------------------------------------------------------------
        private void Hyperlink_RequestNavigate2(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start("https://blog.example/2345?category=1133842");
        }
      

        //----------------------------------------------------------------------------------
        private void Button_Control_State_ChangeState()
        {
            // For any value other than On or Off neither branch runs, and the button visibility is
            // left unchanged.
            if (Curr_State._Work_Record_OnOff == WorkRecordOnOff.On)
            {
                //----Start 비활성화
                btRecord_Start.Visibility = Visibility.Collapsed;

                //----Stop 활성화
                btRecord_Stop.Visibility = Visibility.Visible;

                //----Close 비활성화
                btClose.Visibility = Visibility.Collapsed;
            }
            else if (Curr_State._Work_Record_OnOff == WorkRecordOnOff.Off)
            {
                //----Start 활성화
                btRecord_Start.Visibility = Visibility.Visible;

                //----Stop 비활성화
                btRecord_Stop.Visibility = Visibility.Collapsed;

                //----Close 활성화
                btClose.Visibility = Visibility.Visible;
            }
        }
    }
}
