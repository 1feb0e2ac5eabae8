/*
 * Decides whether the program may keep running and whether a newer release is out, using
 * downloaded web pages and response headers. The constructor fills the three fields that
 * Get_NewVersion, Is_Expired_OfUseDuration and Is_Allow_ProgramUse read. Is_Update_Needed compares
 * a dotted version string with the version after 'v' in a window title. When the new one is
 * larger, it recolors a text block and shows a label. The public methods catch network and parse
 * errors and return false, an empty string or no change, except that Is_Expired_OfUseDuration
 * relies on the catch inside Get_InternetTime.
 */
using System;
using System.Net;
using System.Linq;

using System.Text;
using System.Windows;
using System.Windows.Media;
using System.Net.NetworkInformation;

using EasyNamer.Data;
using System.Windows.Controls;

namespace EasyNamer.Etc.License_Manage
{
    
    public class License_Manager
    {  
        /// <summary>
        /// Page whose first anchor's href Get_NewVersion returns.
        /// </summary>
        string _GitHub_Latest_URL;

        /// <summary>
        /// Allowed age in days. Is_Expired_OfUseDuration reports expiry once the elapsed days reach
        /// this value, so exactly the limit already counts as expired.
        /// </summary>
        double _Allow_Days_Limit;

        /// <summary>
        /// Listing page that Is_Allow_ProgramUse downloads and checks for a matching anchor.
        /// </summary>
        string _Allow_AntywhereSW;

        //----------------------------------------------------------------------------------
        public bool Is_InternetConnected()
        {          
            try
            {
                //.----인터넷 연결 상태 파악.
                WebClient check_internet_connected = new WebClient();
                if (check_internet_connected.DownloadString("http://www.kakao.com/") == "")
                {
                    //.----Domain 확인: kakao.com IP
                    System.Net.IPHostEntry check_domain = System.Net.Dns.GetHostEntry("kakao.com");
                    if (check_domain.AddressList.Count() < 0 || check_domain.AddressList[0].ToString() != "203.0.113.10")
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception err)
            {
                // Any exception, such as no network or a failed name lookup, is reported as not
                // connected.
                return false;
            }


            return true;
        }


        //----------------------------------------------------------------------------------
        public bool Is_Allow_ProgramUse()
        {
            try
            {
                string website_contents;

                //.----
                WebClient h_webclient_parser = new WebClient();
                h_webclient_parser.Encoding = Encoding.UTF8;
                website_contents = h_webclient_parser.DownloadString(_Allow_AntywhereSW);

                //.----
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(website_contents);

                // SelectNodes gives null when the page has no anchor, and an anchor without href
                // makes the attribute lookup null; either one throws in the loop and ends in the
                // catch, returning false.
                HtmlAgilityPack.HtmlNodeCollection link_nodes = doc.DocumentNode.SelectNodes("//a");
                foreach (HtmlAgilityPack.HtmlNode item in link_nodes)
                {
                    if (item.Attributes["href"].Value == "https://updates.example/easynamer")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (Exception err)
            {
                return false;
            }
        }


        //----------------------------------------------------------------------------------
        public bool Is_Expired_OfUseDuration()
        {
            DateTime program_k_create_date = Get_ProgramCreateDate();

            //----최대 허용 사용 Days 보다 크면 'True'.
            if ((Get_InternetTime() - program_k_create_date).TotalDays >= _Allow_Days_Limit)
            {
                return true;
            }
            return false;
        }


        //----------------------------------------------------------------------------------
        public string Get_NewVersion()
        {
            try
            {
                string website_contents;

                //.----
                WebClient h_webclient_parser = new WebClient();
                h_webclient_parser.Encoding = Encoding.UTF8;
                website_contents = h_webclient_parser.DownloadString(_GitHub_Latest_URL);

                //.----
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(website_contents);

                HtmlAgilityPack.HtmlNodeCollection link_nodes = doc.DocumentNode.SelectNodes("//a");
                foreach (HtmlAgilityPack.HtmlNode item in link_nodes)
                {
                    // Returns on the first pass, so only the first anchor in document order is
                    // ever read.
                    return item.Attributes["href"].Value;
                }
                return "";
            }
            catch (Exception err)
            {
                return "";
            }
        }


        //----------------------------------------------------------------------------------
        public void Is_Update_Needed(string new_version, string main_window_title, System.Windows.Controls.TextBlock new_version_text, Label output_control)
        {
            try
            {
                //.----Get NEW Version digit.
                string[] str_new_ver = new_version.Split('.');
                // The parts are joined as text before conversion, so '1.2.3' becomes 123. Fewer
                // than three parts, or a part that is not a number, throws, and the catch leaves
                // the UI unchanged.
                int new_version_digit = Convert.ToInt32(str_new_ver[0] + str_new_ver[1] + str_new_ver[2]);


                //.----Get CURRENT Version digit.
                string[] curr_version_digit;
                // The current version is the text after the first 'v', so a title 'App v1.0.2'
                // gives parts 1, 0, 2 and the number 102; a title without 'v' throws on the index.
                string[] t_array = main_window_title.Split('v');
                curr_version_digit = t_array[1].Split('.');
                // Only a strictly larger new number recolors the text and shows the label; nothing
                // is reset otherwise.
                int current_version_digit = Convert.ToInt32(curr_version_digit[0] + curr_version_digit[1] + curr_version_digit[2]);


                //.----Compare.
                if (new_version_digit > current_version_digit)
                {
                    //-------Change text color ====> To ATTENTION!!!
                    new_version_text.Foreground = new SolidColorBrush(Colors.Red);
                    //-------Output.
                    output_control.Visibility = Visibility.Visible;
                }
            }
            catch (Exception err)
            {
            }
        }




        //----------------------------------------------------------------------------------
        DateTime Get_InternetTime()
        {
            DateTime dt_atomic = DateTime.MinValue;

            try
            {
                // Takes the time from the HTTP Date response header, parsed in invariant culture
                // because its day and month names are English. A missing header or a failed
                // request falls back to the local clock.
                using (var response = WebRequest.Create("http://www.google.com").GetResponse())
                    dt_atomic = DateTime.ParseExact(response.Headers["date"],
                        "ddd, dd MMM yyyy HH:mm:ss 'GMT'",
                        System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat,
                        System.Globalization.DateTimeStyles.AssumeUniversal);
            }
            catch
            {
                dt_atomic = DateTime.Now;
            }
            return dt_atomic;
        }


        //----------------------------------------------------------------------------------
        DateTime Get_ProgramCreateDate()
        {      
            // Fixed starting point from which the allowed days are counted.
            return new DateTime(2020, 8, 14, 1, 10, 10);
        }


        //----------------------------------------------------------------------------------
        public License_Manager()
        {
            _GitHub_Latest_URL = @"https://updates.example/easynamer/releases/latest";
            _Allow_Days_Limit = 365;

            _Allow_AntywhereSW = @"http://softlist.example/listing_ver101.html"; 
        }      
    }
}
