using System;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Threading;


namespace EasyNamer.Precess_File
{
    /// <summary>
    /// wndIncrease_Number.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndIncrease_Number : Window
    {
        MainWindow _Main_Window;
        
        
        
        EasyNamer.Data.NumIncreaseLocation _Num_Increase_Location = EasyNamer.Data.NumIncreaseLocation.Last;
        Int32 _Num_Increase_Amount;



        public wndIncrease_Number(MainWindow main_window)
        {
            InitializeComponent();

            this._Main_Window = main_window;
        }




        /// <summary>
        /// Handles the Loaded event of the Window control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Init_Comboboxes();
            Init_String_Controllers();
        }




        /// <summary>
        /// Handles the Click event of the btCreate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btCreate_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Empty input gets its own message before parsing, so users can tell a blank field
            // from an invalid one.
            if (txtIncreaseDecrease_Amount.Text == "")
            {
                MessageBox.Show(EasyNamer.Data.Language_Str._IncreaseNumber_EmptyAmount_Message);
                txtIncreaseDecrease_Amount.Text = "";
                txtIncreaseDecrease_Amount.Focus();
                return;
            }

            Int32 w_tmpValue = 0;
            // TryParse fails for non-numeric text and for values outside the Int32 range. Negative
            // values pass and lower the number, so "-2" decreases each file's number by 2.
            if(!Int32.TryParse(txtIncreaseDecrease_Amount.Text, out w_tmpValue))
            {
                MessageBox.Show(EasyNamer.Data.Language_Str._IncreaseNumber_NotNumber_Message);
                txtIncreaseDecrease_Amount.Text = "";
                txtIncreaseDecrease_Amount.Focus();
                return;
            }



            // If neither item is selected, the location keeps its previous value, which starts as
            // Last.
            if(cbIncrease_Location.SelectedIndex == 0)
            {
                this._Num_Increase_Location = EasyNamer.Data.NumIncreaseLocation.First;
            }
            else if (cbIncrease_Location.SelectedIndex == 1)
            {
                this._Num_Increase_Location = EasyNamer.Data.NumIncreaseLocation.Last;
            }

            // The text already parsed above, so this conversion gives the same value as
            // w_tmpValue.
            this._Num_Increase_Amount = Convert.ToInt32(txtIncreaseDecrease_Amount.Text);







            // The location and amount reach the function only as arguments. Shared state is not
            // involved, unlike the file-time dialog.
            this._Main_Window.__Function_FileInfo2.IncreaseDecrease_Num(this._Main_Window, this._Num_Increase_Location, this._Num_Increase_Amount);








            //---< Record >------------------------------------------
            if (EasyNamer.Data.Curr_State._Work_Record_OnOff == EasyNamer.Data.WorkRecordOnOff.On)
            {
                EasyNamer.Etc.Record.OneRecord w_Record = new Etc.Record.OneRecord();
                w_Record._Record_Kind = EasyNamer.Data.RecordKind.Increase_Number;
                w_Record._Num_Increase_Location = this._Num_Increase_Location;
                // Replay reads the amount from the first integer slot and the position from
                // _Num_Increase_Location.
                w_Record._Int_List.Add(this._Num_Increase_Amount);


                this._Main_Window.__Record_Data._Record_List.Add(w_Record);
            }






            //---< Save History >--------------------------------------
            Etc.Modify_History.OneModifyHistory w_History = new Etc.Modify_History.OneModifyHistory();
            // The history entry is written whether or not recording is on.
            w_History._Kind = EasyNamer.Data.Language_Str._ModifyHistory_Kind_Rename;
            w_History._Title = EasyNamer.Data.Language_Str._IncreaseNumber_Title;
            if (this._Num_Increase_Location == EasyNamer.Data.NumIncreaseLocation.First)
            {
                // The history shows the amount exactly as typed, for example "+3", while the
                // record holds the parsed value 3.
                w_History._Contents = EasyNamer.Data.Language_Str._IncreaseNumber_FirstNumber_Contents + txtIncreaseDecrease_Amount.Text + EasyNamer.Data.Language_Str._IncreaseNumber_Added_Contents;
            }
            else
            {
                w_History._Contents = EasyNamer.Data.Language_Str._IncreaseNumber_LastNumber_Contents + txtIncreaseDecrease_Amount.Text + EasyNamer.Data.Language_Str._IncreaseNumber_Added_Contents;
            }

            this._Main_Window._Wnd_Modify_History.Save_OneModifyHistory_ToList(w_History);
            this._Main_Window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();



            this.DialogResult = true;
            this.Close();
        }




        /// <summary>
        /// Handles the Click event of the btCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }




        /// <summary>
        /// Handles the KeyDown event of the Window control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter runs OK, including the validation, so a bad amount shows its message
                // instead of closing.
                btCreate_Click(new object(), new RoutedEventArgs());
            }

            if (e.Key == Key.Escape)
            {
                btCancel_Click(new object(), new RoutedEventArgs());
            }//if
        }




        /// <summary>
        /// Handles the RequestNavigate event of the linkHowTo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RequestNavigateEventArgs"/> instance containing the event data.</param>
        private void linkHowTo_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start("https://howto.example/221536346887");
        }




        /// <summary>
        /// Inits the comboboxes.
        /// </summary>
        private void Init_Comboboxes()
        {
            cbIncrease_Location.Items.Add( EasyNamer.Data.Language_Str._IncreaseNumber_FirstNumber);
            cbIncrease_Location.Items.Add( EasyNamer.Data.Language_Str._IncreaseNumber_LastNumber);
        }




        /// <summary>
        /// Inits the string controllers.
        /// </summary>
        private void Init_String_Controllers()
        {
            // The defaults are the last number in the name and an amount of 1. Index 1 maps to
            // Last in btCreate_Click, so the item order in Init_Comboboxes must stay as is.
            cbIncrease_Location.SelectedIndex = 1;
            txtIncreaseDecrease_Amount.Text = "1";
        }
    }
}
