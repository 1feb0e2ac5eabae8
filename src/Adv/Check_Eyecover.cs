/*
 * Decides when to show advertising and when to open a homepage by comparing the current time with
 * timestamps saved as text files in a folder. Get_TimeSpanAllowAdv_FromServer can replace the
 * default one-day advert interval with an hour count read from a downloaded HTML page.
 * Is_OutputAdvTime then sets Is_Output_AdvTime from the stored advert time, and
 * Save_CurrTime_ForAdvertise records a new one. The homepage path works the same way with a fixed
 * fifteen-day interval, through Is_OutputHomepageTime and Save_CurrTime_ForHomepage. Curr_DaySpan
 * is shared by both checks and holds whichever was computed last, and failed network, file and
 * process calls are swallowed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using HtmlAgilityPack;

namespace EasyNamer.Adv
{
    public class Check_Eyecover
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Check_Eyecover()
        {
            EasyNamer.Runtime.Constructor_Hook.Enter();
            this._Homepage_Url = EasyNamer.Runtime.Hidden_Strings.Get(66282);
            this._AdvConfig_Url = EasyNamer.Runtime.Hidden_Strings.Get(66398);
            this._Adv_Folder = EasyNamer.Runtime.Hidden_Strings.Get(66538);
            this._Last_AdvTime_PathFilename = EasyNamer.Runtime.Hidden_Strings.Get(66634);
            // The interval is in days, and Get_TimeSpanAllowAdv_FromServer may overwrite it, so it
            // must run before Is_OutputAdvTime for the server value to take effect.
            this._Allow_Adv_DaySpan = 1.0;
            this._Last_HomepageTime_PathFilename = EasyNamer.Runtime.Hidden_Strings.Get(66762);
            this._Allow_Homepage_DaySpan = 15.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Get_TimeSpanAllowAdv_FromServer()
        {
            // Any failure leaves the current interval unchanged, including a failed download,
            // unparsable HTML, or SelectNodes returning null when nothing matches, which makes the
            // foreach throw.
            try
            {
                string html = new WebClient
                {
                    Encoding = System.Text.Encoding.UTF8
                }.DownloadString(this._AdvConfig_Url);

                HtmlDocument htmlDocument = new HtmlDocument();
                htmlDocument.LoadHtml(html);
                foreach (HtmlNode htmlNode in htmlDocument.DocumentNode.SelectNodes(EasyNamer.Runtime.Hidden_Strings.Get(53516)))
                {
                    // The attribute holds hours, and dividing by 24 gives days, so 12 becomes 0.5;
                    // when several nodes match, the last one wins.
                    this._Allow_Adv_DaySpan = Convert.ToDouble(htmlNode.Attributes[EasyNamer.Runtime.Hidden_Strings.Get(53530)].Value) / 24.0;
                }
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Is_OutputAdvTime()
        {
            DateTime dt = this.Get_Last_AdvTime();
            this.Curr_DaySpan = (DateTime.Now - dt).TotalDays;
            // With the default 1.0, a record 30 hours old gives 1.25 days and sets the flag true,
            // while one 20 hours old gives about 0.83 and sets it false.
            if (this.Curr_DaySpan >= this._Allow_Adv_DaySpan)
            {
                this.Is_Output_AdvTime = true;
                return;
            }
            this.Is_Output_AdvTime = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save_CurrTime_ForAdvertise()
        {
            // The folder must exist before the write, and if the write fails any existing record
            // is deleted so the next Get_Last_AdvTime seeds a fresh one.
            this.Create_OptionFolder();
            DateTime now = DateTime.Now;
            this._Last_AdvTime_Text = this.Format_LogTime(now);
            try
            {
                File.WriteAllText(this._Last_AdvTime_PathFilename, this.Format_LogTime(now));
            }
            catch
            {
                if (File.Exists(this._Last_AdvTime_PathFilename))
                {
                    try
                    {
                        File.Delete(this._Last_AdvTime_PathFilename);
                    }
                    catch
                    {
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Is_OutputHomepageTime()
        {
            DateTime dt = this.Get_Last_HomepageTime();
            this.Curr_DaySpan = (DateTime.Now - dt).TotalDays;
            // A missing or unreadable record yields the fixed fallback time, so this returns true
            // until Save_CurrTime_ForHomepage succeeds.
            return this.Curr_DaySpan >= this._Allow_Homepage_DaySpan;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save_CurrTime_ForHomepage()
        {
            this.Create_OptionFolder();
            DateTime now = DateTime.Now;
            // Now is already local, so ToLocalTime leaves it unchanged; this record uses the
            // culture-dependent ToString and is read back by Convert.ToDateTime, not by
            // Format_LogTime and Parse_LogTime.
            this._Last_HomepageTime_Text = now.ToLocalTime().ToString();
            try
            {
                File.WriteAllText(this._Last_HomepageTime_PathFilename, this._Last_HomepageTime_Text);
            }
            catch
            {
                if (File.Exists(this._Last_HomepageTime_PathFilename))
                {
                    try
                    {
                        File.Delete(this._Last_HomepageTime_PathFilename);
                    }
                    catch
                    {
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Output_Url_ToStandardExplorer(string url)
        {
            try
            {
                // The executable name comes from Hidden_Strings and receives the URL as its only
                // argument, and a failure to start is ignored.
                string filename = EasyNamer.Runtime.Hidden_Strings.Get(66838);
                ProcessStartInfo startInfo = new ProcessStartInfo(filename)
                {
                    WindowStyle = ProcessWindowStyle.Normal,
                    Arguments = url
                };
                Process.Start(startInfo);
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Output_Url_ToIExplorer(string url)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Output_Url_ToDefaultBrowser()
        {
            try
            {
                // Starts the stored homepage URL through Process.Start, which relies on shell
                // execution to hand it to the registered handler; failures are ignored.
                Process.Start(this._Homepage_Url);
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Is_OptionFolder_Exists()
        {
            return Directory.Exists(this._Adv_Folder);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create_OptionFolder()
        {
            // Errors such as a denied path are swallowed here, so callers rely on their own catch
            // blocks when the following write fails.
            try
            {
                if (!Directory.Exists(this._Adv_Folder))
                {
                    Directory.CreateDirectory(this._Adv_Folder);
                }
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DateTime Get_Last_AdvTime()
        {
            // On first use the record is seeded from the last-write time of a file under the
            // startup folder, so the interval is measured from that moment.
            if (!File.Exists(this._Last_AdvTime_PathFilename))
            {
                this.Create_OptionFolder();
                DateTime dateTime;
                try
                {
                    FileInfo fileInfo = new FileInfo(System.Windows.Forms.Application.StartupPath + EasyNamer.Runtime.Hidden_Strings.Get(53540));
                    DateTime lastWriteTime = fileInfo.LastWriteTime;
                    dateTime = lastWriteTime.ToLocalTime();
                    // The seed is written with Format_LogTime, the layout Parse_LogTime reads back.
                    File.WriteAllText(this._Last_AdvTime_PathFilename, this.Format_LogTime(dateTime));
                    dateTime = lastWriteTime;
                }
                catch
                {
                    if (File.Exists(this._Last_AdvTime_PathFilename))
                    {
                        try
                        {
                            File.Delete(this._Last_AdvTime_PathFilename);
                        }
                        catch
                        {
                        }
                    }
                    dateTime = new DateTime(2019, 7, 1, 1, 10, 10);
                }
                return dateTime;
            }
            try
            {
                // A parse failure, such as text without six numeric parts, deletes the record so
                // the next call re-seeds it, and returns the fallback time.
                return this.Parse_LogTime(File.ReadAllText(this._Last_AdvTime_PathFilename));
            }
            catch
            {
                if (File.Exists(this._Last_AdvTime_PathFilename))
                {
                    try
                    {
                        File.Delete(this._Last_AdvTime_PathFilename);
                        return new DateTime(2019, 7, 1, 1, 10, 10);
                    }
                    catch
                    {
                        return new DateTime(2019, 7, 1, 1, 10, 10);
                    }
                }
                return new DateTime(2019, 7, 1, 1, 10, 10);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DateTime Get_Last_HomepageTime()
        {
            // Unlike the advert record, a missing homepage record is not created here.
            if (!File.Exists(this._Last_HomepageTime_PathFilename))
            {
                return new DateTime(2019, 7, 1, 1, 10, 10);
            }
            try
            {
                return Convert.ToDateTime(File.ReadAllText(this._Last_HomepageTime_PathFilename));
            }
            catch
            {
                if (File.Exists(this._Last_HomepageTime_PathFilename))
                {
                    try
                    {
                        File.Delete(this._Last_HomepageTime_PathFilename);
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DateTime Get_Default_Time()
        {
            return new DateTime(2020, 5, 10, 1, 10, 10);
        }

        /// <summary>
        /// Splits on '-', '=' and ':' and reads the first six parts as year, month, day, hour,
        /// minute and second, ignoring any extra parts; fewer parts or non-numeric text throw, and
        /// Get_Last_AdvTime catches both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DateTime Parse_LogTime(string cmdLogTime)
        {
            char[] separator = new char[]
            {
                '-',
                '=',
                ':'
            };
            string[] array = cmdLogTime.Split(separator);
            int year = Convert.ToInt32(array[0]);
            int month = Convert.ToInt32(array[1]);
            int day = Convert.ToInt32(array[2]);
            int hour = Convert.ToInt32(array[3]);
            int minute = Convert.ToInt32(array[4]);
            int second = Convert.ToInt32(array[5]);
            return new DateTime(year, month, day, hour, minute, second, DateTimeKind.Local);
        }

        /// <summary>
        /// Parts are written without zero padding, so a one-digit month stays one digit, and
        /// Parse_LogTime accepts that because Convert.ToInt32 needs no padding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string Format_LogTime(DateTime dtCmdNow)
        {
            string year = dtCmdNow.Year.ToString();
            string month = dtCmdNow.Month.ToString();
            string day = dtCmdNow.Day.ToString();
            string hour = dtCmdNow.Hour.ToString();
            string minute = dtCmdNow.Minute.ToString();
            string second = dtCmdNow.Second.ToString();
            return year + EasyNamer.Runtime.Hidden_Strings.Get(53572) + month + EasyNamer.Runtime.Hidden_Strings.Get(53572) + day + EasyNamer.Runtime.Hidden_Strings.Get(53578) + hour + EasyNamer.Runtime.Hidden_Strings.Get(17894) + minute + EasyNamer.Runtime.Hidden_Strings.Get(17894) + second;
        }

        /// <summary>
        /// Elapsed days from the most recent Is_OutputAdvTime or Is_OutputHomepageTime call; each
        /// call overwrites it.
        /// </summary>
        public double Curr_DaySpan;

        /// <summary>
        /// False until Is_OutputAdvTime first runs, then the result of its latest comparison.
        /// </summary>
        public bool Is_Output_AdvTime;

        private string _Homepage_Url;

        private string _AdvConfig_Url;

        public string _Adv_Folder;

        public string _Last_AdvTime_PathFilename;

        private string _Last_AdvTime_Text;

        /// <summary>
        /// Held in days, while the server page supplies hours.
        /// </summary>
        private double _Allow_Adv_DaySpan;

        private string _Last_HomepageTime_PathFilename;

        private string _Last_HomepageTime_Text;

        private double _Allow_Homepage_DaySpan;
    }
}
