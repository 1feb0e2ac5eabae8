/*
 * Decides whether to show an update notice: the running version comes from the digits of a window
 * title, and the latest version and an allowed interval come from the id attributes of <p>
 * elements on web pages. The time of the last check and a suppression flag are kept in two small
 * text files. Is_OutputUpdateTime runs the steps in order and leaves its verdict in
 * Is_Output_UpdateTime, while Save_CurrTime_ForUpdate restarts the interval. The wndUpdateAlarm
 * window shows a page and the latest version, and its update button writes the suppression file
 * that the checker reads back on the next run.
 */
using System;
using System.Windows;
using System.Net;
using System.Text.RegularExpressions;
using System.IO;
using System.Text;

using HtmlAgilityPack;

namespace EasyNamer.Etc.Update
{
    public class Check_Update
    {
        /// <summary>
        /// Days since the recorded last check, set by Is_OutputUpdateTime; fractional, so 36 hours
        /// gives 1.5.
        /// </summary>
        public double Curr_DaySpan;
        /// <summary>
        /// Verdict of Is_OutputUpdateTime: true only when a newer version exists, the interval has
        /// passed and suppression does not hide it.
        /// </summary>
        public bool Is_Output_UpdateTime;

        public string _Update_Html;
        string _Update_ServerSite;
        string Version_Webpage;

        /// <summary>
        /// Versions are plain integers built from concatenated digits, so 105 stands for what
        /// wndUpdateAlarm displays as 1.0.5.
        /// </summary>
        public int _Lastest_Version_Num;
        public int _Curr_Version_Num;

        /// <summary>
        /// Loaded from the suppression file; when set, a notice appears only for versions above
        /// _NoArm_LastestVersion_Num.
        /// </summary>
        public bool _Is_No_UpdateAlarm;
        public int _NoArm_LastestVersion_Num;
        string _Time_UpdateWebpage;

        /// <summary>
        /// Minimum days between notices; the default is 3.0, and Get_TimeSpanAllowUpdate_FromServer
        /// replaces it with a server value in hours divided by 24.
        /// </summary>
        public double _TimeSpan_OfUpdateAllow;

        public wndUpdateAlarm _Update_Alarm;
        public Check_Update()
        {
            _Update_Html = "https://updates.example/home";
            _Update_ServerSite = "https://updates.example/update-info";
            Version_Webpage = "https://updates.example/update-info";
            _Lastest_Version_Num = 100;
            _Curr_Version_Num = 100;
            _NoArm_LastestVersion_Num = 100;
            _TimeSpan_OfUpdateAllow = 3.0d;
        }

        public void Get_LastestVersion_FromServer()
        {
            try
            {
                WebClient web_client = new WebClient { Encoding = Encoding.UTF8 };
                string Output_HTML = web_client.DownloadString(Version_Webpage);

                HtmlDocument HTML_Document = new HtmlDocument();
                HTML_Document.LoadHtml(Output_HTML);

                // Each pass overwrites the field, so the id of the last <p> wins. If there are no
                // <p> elements, or an id is missing or not numeric, an exception is thrown and the
                // catch keeps the earlier value.
                foreach (HtmlNode Node_Get in HTML_Document.DocumentNode.SelectNodes("//p"))
                {
                    _Lastest_Version_Num = Convert.ToInt32(Node_Get.Attributes["id"].Value);
                }
            }
            catch
            {
                // Network or parse failures keep the previous value (100 from the constructor), so
                // Is_NeedUpdate then reports true only if the current version is below that.
                return;
            }
        }

        public void Get_TimeSpanAllowUpdate_FromServer()
        {
            double time_span = 24.0d;
            try
            {
                WebClient web_client = new WebClient { Encoding = Encoding.UTF8 };
                string Output_HTML = web_client.DownloadString(_Update_ServerSite);

                HtmlDocument HTML_Document = new HtmlDocument();
                HTML_Document.LoadHtml(Output_HTML);

                foreach (HtmlNode Node_Get in HTML_Document.DocumentNode.SelectNodes("//p"))
                {
                    // The id is taken as hours, so "72" gives 72 / 24 = 3.0 days. A failure
                    // partway leaves the last successfully parsed value in place.
                    time_span = Convert.ToDouble(Node_Get.Attributes["id"].Value);
                    _TimeSpan_OfUpdateAllow = (time_span / 24.0d);
                }
            }
            catch
            {
                return;
            }
        }
        public void Is_OutputUpdateTime(string mainwindow_title)
        {
            // The current and latest numbers must both be set before Is_NeedUpdate compares them.
            Get_Curr_Version_Num(mainwindow_title);
            Get_LastestVersion_FromServer();
            bool Is_UpdateVersion = Is_NeedUpdate();

            bool Is_OutputTime = false;

            DateTime Last_UpdateTime = Get_Last_UpdateTimeInformation();
            // A last check 60 hours ago gives 2.5 days, which is below the 3.0 default, so no
            // notice is shown.
            Curr_DaySpan = (DateTime.Now - Last_UpdateTime).TotalDays;
            if(Curr_DaySpan >= _TimeSpan_OfUpdateAllow)
            {
                Is_OutputTime = true;
            }
            else
            {
                Is_OutputTime = false;
            }

            // The suppression fields are read here and used only inside the branch below.
            Load_UpdateAlarm_DataInformation();

            

            if (Is_UpdateVersion && Is_OutputTime)
            {
                if(_Is_No_UpdateAlarm)
                {
                    // With suppression on, a notice appears only for a version newer than the
                    // suppressed one. For example, if 105 is suppressed, a latest version of 106
                    // shows the notice and 105 stays silent.
                    if (_Lastest_Version_Num > _NoArm_LastestVersion_Num)
                    {
                        Is_Output_UpdateTime = true;
                        // This changes only the in-memory field; the file is rewritten by
                        // wndUpdateAlarm when its button is pressed.
                        _NoArm_LastestVersion_Num = _Lastest_Version_Num;
                    }
                    else if (_Lastest_Version_Num <= _NoArm_LastestVersion_Num)
                    {
                        Is_Output_UpdateTime = false;
                        _NoArm_LastestVersion_Num = _Lastest_Version_Num;
                    }
                }
                else if(!_Is_No_UpdateAlarm)
                {
                    Is_Output_UpdateTime = true;
                    _NoArm_LastestVersion_Num = _Lastest_Version_Num;
                }

            }
            else
            {
                Is_Output_UpdateTime = false;
            }
        }

        public void Save_CurrTime_ForUpdate()
        {
            Create_OptionFolder();
            DateTime curr_Time = DateTime.Now;
            _Time_UpdateWebpage = DateTime_OutputString(curr_Time);
            try
            {
                // Written in the DateTime_OutputString format so that
                // Get_Last_UpdateTimeInformation can parse it back.
                System.IO.File.WriteAllText(EasyNamer.Data.Program_Setting._Last_UpdateTime_PathFilename, DateTime_OutputString(curr_Time)); //將現在時間紀錄到文件
            }
            catch
            {
                // On a write failure the file is removed, so the next read reseeds from the
                // executable's timestamp instead of parsing stale or partial content.
                if (File.Exists(EasyNamer.Data.Program_Setting._Last_UpdateTime_PathFilename))
                {
                    try
                    {
                        File.Delete(EasyNamer.Data.Program_Setting._Last_UpdateTime_PathFilename);
                    }
                    catch
                    {
                        return;
                    }
                }
            }
        }

        
        bool Is_DataFolder_Exists()
        {
            return Directory.Exists(EasyNamer.Data.Program_Setting.Basic_DataFolder_Path);
        }

        public void Create_OptionFolder()
        {
            try
            {
                if (Directory.Exists(EasyNamer.Data.Program_Setting.Basic_DataFolder_Path) == false) //創建主要資料夾
                {
                    Directory.CreateDirectory(EasyNamer.Data.Program_Setting.Basic_DataFolder_Path);
                }
            }
            catch
            {
                return;
            }
        }

        DateTime Get_Last_UpdateTimeInformation()
        {
            
            if (!File.Exists(EasyNamer.Data.Program_Setting._Last_UpdateTime_PathFilename))
            {
                Create_OptionFolder();
                try
                {
                    // With no record, the last write time of EasyNamer.exe in the startup folder
                    // serves as the first check time, so the interval counts from that file's
                    // timestamp.
                    FileInfo exe_file_info = new FileInfo(System.Windows.Forms.Application.StartupPath + @"\EasyNamer.exe");
                    DateTime exe_file_lastwritetime = exe_file_info.LastWriteTime;

                    File.WriteAllText(EasyNamer.Data.Program_Setting._Last_UpdateTime_PathFilename, DateTime_OutputString(exe_file_lastwritetime.ToLocalTime()));
                    return exe_file_lastwritetime;
                }
                catch
                {
                    // Any failure removes a possibly half-written record and returns the same
                    // fixed fallback date.
                    if (File.Exists(EasyNamer.Data.Program_Setting._Last_UpdateTime_PathFilename))
                    {
                        try
                        {
                            File.Delete(EasyNamer.Data.Program_Setting._Last_UpdateTime_PathFilename);
                        }
                        catch
                        {
                            return new DateTime(2019, 7, 1, 1, 10, 10);
                        }
                    }
                    return new DateTime(2019, 7, 1, 1, 10, 10);
                }
            }
            else
            {
                try
                {
                    string time_in_file = File.ReadAllText(EasyNamer.Data.Program_Setting._Last_UpdateTime_PathFilename);
                    return DateTime_TransToDateTimeFormat(time_in_file);
                }
                catch
                {
                    // An unreadable or malformed record is deleted, so the next call takes the
                    // missing-file path and reseeds it.
                    if (File.Exists(EasyNamer.Data.Program_Setting._Last_UpdateTime_PathFilename))
                    {
                        try
                        {
                            File.Delete(EasyNamer.Data.Program_Setting._Last_UpdateTime_PathFilename);
                            return new DateTime(2019, 7, 1, 1, 10, 10);
                        }
                        catch
                        {
                            return new DateTime(2019, 7, 1, 1, 10, 10);
                        }
                    }
                }
                return new DateTime(2019, 7, 1, 1, 10, 10);
            }
        }
        

        

        

        DateTime DateTime_TransToDateTimeFormat(string _DateTime)
        {
            // Splitting the year-month-day=hour:minute:second text gives six fields in that order;
            // fewer fields or non-numeric text throws, and the caller's catch handles it.
            string[] time_array = _DateTime.Split(new char[]{'-', '=', ':'}); //切割字串
            int year_DigitalNum = Convert.ToInt32(time_array[0]);
            int month_DigitalNum = Convert.ToInt32(time_array[1]);
            int day_DigitalNum = Convert.ToInt32(time_array[2]);
            int hour_DigitalNum = Convert.ToInt32(time_array[3]);
            int minute_DigitalNum = Convert.ToInt32(time_array[4]);
            int second_DigitalNum = Convert.ToInt32(time_array[5]);

            return new DateTime(year_DigitalNum,month_DigitalNum,day_DigitalNum,hour_DigitalNum,minute_DigitalNum,second_DigitalNum,DateTimeKind.Local);
        }

        string DateTime_OutputString(DateTime DateTime_Time)
        {
            string year_Time = DateTime_Time.Year.ToString(); //現在年
            string month_Time = DateTime_Time.Month.ToString(); //現在月
            string day_Time = DateTime_Time.Day.ToString(); //現在日
            string hour_Time = DateTime_Time.Hour.ToString(); //現在時
            string minute_Time = DateTime_Time.Minute.ToString(); //現在分
            string second_Time = DateTime_Time.Second.ToString(); //現在秒

            // There is no zero padding; the separators match the characters that
            // DateTime_TransToDateTimeFormat splits on.
            return year_Time + "-" + month_Time + "-" + day_Time + "=" + hour_Time + ":" + minute_Time + ":" + second_Time;
        }

        void Get_Curr_Version_Num(string _tbMainwindow_Title)
        {
            // All non-digits are removed and the rest is concatenated, so "v1.0.5" becomes 105;
            // the title must contain at least one digit for the conversion to succeed.
            _Curr_Version_Num = Convert.ToInt32(Regex.Replace(_tbMainwindow_Title, @"[^\d]", "")); // keep its numbers
        }

        bool Is_NeedUpdate()
        {
            if(_Lastest_Version_Num > _Curr_Version_Num)
            {
                return true;
            }
            return false;
        }

        void Load_UpdateAlarm_DataInformation()
        {
            if(!File.Exists(EasyNamer.Data.Program_Setting._No_UpdateAlarm_PathFilename))
            {
                // On the first run, defaults are written: suppression off and version 100.
                using (StreamWriter writer = new StreamWriter(EasyNamer.Data.Program_Setting._No_UpdateAlarm_PathFilename, false))
                {
                    writer.WriteLine(false.ToString()); //鈴鐺是不是不關閉
                    writer.WriteLine("100"); //多少版本號 - 不關閉的版本號
                }
            }

            using(StreamReader reader = new StreamReader(EasyNamer.Data.Program_Setting._No_UpdateAlarm_PathFilename))
            {
                // Line one is the flag and line two the version, the same order that
                // Output_NoAlarm_Information writes.
                _Is_No_UpdateAlarm = Convert.ToBoolean(reader.ReadLine());
                _NoArm_LastestVersion_Num = Convert.ToInt32(reader.ReadLine());
            }
        }
    }

    /// <summary>
    /// wndUpdateAlarm.xaml 的互動邏輯
    /// </summary>
    public partial class wndUpdateAlarm : Window
    {
        string _Update_Html_Server;
        public int _LastestVersion_Num;



        /// <summary>
        /// Takes the page address to display and the latest version number to show and record.
        /// </summary>
        public wndUpdateAlarm(string update_html, int lastest_update_version_num)
        {
            _LastestVersion_Num = 100;

            InitializeComponent();
            _Update_Html_Server = update_html;
            _LastestVersion_Num = lastest_update_version_num;
        }


        

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Load_WebBrowser();
            Load_LastestUpdateNumber();
        }
        void Load_WebBrowser()
        {
            webBrowser1.Navigate(_Update_Html_Server);
        }
        void Load_LastestUpdateNumber()
        {
            char[] lastest_Version_Chars = _LastestVersion_Num.ToString().ToCharArray();
            // Shows the first three digits separated by dots, so 105 becomes <1.0.5>; the number
            // needs at least three digits, and any digits beyond the third are dropped.
            tbLastestVersion.Text = "最新版本號:<" + lastest_Version_Chars[0].ToString() + "." + lastest_Version_Chars[1].ToString() + "." + lastest_Version_Chars[2].ToString() + ">";
        }

        void Output_NoAlarm_Information(int assign_version_num)
        {
            // Overwrites the whole file with the checkbox state and the given version, in the
            // layout Load_UpdateAlarm_DataInformation reads.
            using (StreamWriter no_alarm_writer = new StreamWriter(EasyNamer.Data.Program_Setting._No_UpdateAlarm_PathFilename, false))
            {
                if (chkAlarm_No.IsChecked == true)
                {
                    no_alarm_writer.WriteLine(true.ToString()); //鈴鐺是不是不關閉
                }
                else if(chkAlarm_No.IsChecked == false)
                {
                    no_alarm_writer.WriteLine(false.ToString()); //鈴鐺是不是不關閉
                }
                no_alarm_writer.WriteLine(assign_version_num.ToString());
            }
        }

        private void btnUpdateSoftware_Click(object sender, RoutedEventArgs e)
        {
            // Records the latest version before closing, so suppression compares future versions
            // against this one.
            Output_NoAlarm_Information(_LastestVersion_Num);
            this.DialogResult = true;
            this.Close();
        }

        
    }
}
