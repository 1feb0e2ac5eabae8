/*
 * Works on the main window's list of file records, acting on every record or only on those
 * selected in the list view, depending on Curr_State._Modify_Mode; if the mode is neither value,
 * nothing happens. The copy methods join one field per record into the clipboard text. The other
 * public methods change only Dest_Filename_Extension and do not touch the disk: they split the
 * name into stem and extension, change the stem, and reattach the extension. Number changes run
 * three helpers in a fixed order that share instance fields: Extract_Number_From_String,
 * Calculate_Num, then Combine_Num_With_String. Translation sends one blocking web request per
 * record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Net;
using System.IO;
using System.Globalization;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using EasyNamer.Data;

namespace EasyNamer.ProcessFile_2
{
    /// <summary>
    /// The fields below are scratch state for the private helpers, not settings. They are
    /// overwritten on each helper call and hold nothing between public calls that a later call
    /// depends on.
    /// </summary>
    public class Process_FileInfo_2
    {
        /* -------------------------- int */
        int charIdx;  // Used for Loop
        /// <summary>
        /// pdLen, numDecInc, padCnt, needPadding, resultNum and tmpNumIncDec belong to
        /// Calculate_Num, which resets them all at its start.
        /// </summary>
        int pdLen;      // Padding Lenth
        System.Numerics.BigInteger numDecInc; // Number Decrease Increase 증감값
        int padCnt;     // Padding 반복 횟수

        /* ------------------------- bool */
        bool needPadding;    // Padding 처리 여부

        /* -------------------------- string */
        string beforeNumStr = "";  // Substring 해서 쓸개
        string afterNumStr = "";
        /// <summary>
        /// digitRunStr holds the digit run currently being read by Extract_Number_From_String.
        /// </summary>
        string digitRunStr = "";
        string resultNum = "";      // 처리 결과 숫자 문자열
        string tmpNumIncDec = "";    // 일시적으로 저장하는 Number 증가 감소 String
        /* -------------------------- List<string> */
        List<string> splitedStrList = new List<string>();   // 자른 문자열들만 보관
        /// <summary>
        /// splitedStrIdx and splitedStrList are parallel lists: entry k of the first is the start
        /// index in the name of digit run k in the second. Combine_Num_With_String reads what the
        /// last extraction left here.
        /// </summary>
        List<int> splitedStrIdx = new List<int>();          // 자른 문자열의 Index를 보관

        /// <summary>
        /// Copies each record's original name with extension, one per line. In all-file mode there
        /// is no newline after the last name, so "a.txt" and "b.txt" give "a.txt\r\nb.txt" on
        /// Windows.
        /// </summary>
        public void Copy_SrcFilename_ToClipboard(MainWindow main_window)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                if (Curr_State._Modify_Mode == ModifyMode.Modify_AllFile)
                {
                    for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        sb.Append(main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Filename_Extension);
                        if (i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count - 1)
                            sb.AppendLine();

                        // The clipboard is set on every pass with the text built so far, so the
                        // last pass leaves the full list. With an empty list the clipboard keeps
                        // its old content but the message still appears.
                        Clipboard.SetText(sb.ToString());
                    }
                    MessageBox.Show("클립보드로 복사되었습니다.\n원본 파일명");

                    sb.Clear();
                }
                else if(Curr_State._Modify_Mode == ModifyMode.Modify_RegionFile)
                {
                    for(int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        if(Is_Selected(i, main_window))
                        {
                            sb.Append(main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Filename_Extension);
                            // The separator test uses the index in the full list, not among
                            // selected items. A selection that skips the last file still gets a
                            // newline after each picked name, which is trimmed off the copied text.
                            if (i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count - 1)
                                sb.AppendLine();

                            Clipboard.SetText(sb.ToString().TrimEnd('\r', '\n'));
                        }
                    }
                    MessageBox.Show("클립보드로 복사되었습니다.\n원본 파일명");

                    sb.Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception(001): " + ex.ToString());
            }
        }

        /// <summary>
        /// Same layout and selection rules as Copy_SrcFilename_ToClipboard, but uses the
        /// destination name with extension.
        /// </summary>
        public void Copy_DestFilename_ToClipboard(MainWindow main_window)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                if (Curr_State._Modify_Mode == ModifyMode.Modify_AllFile)
                {
                    for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        sb.Append(main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension);
                        if (i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count - 1)
                            sb.AppendLine();

                        Clipboard.SetText(sb.ToString());
                    }
                    MessageBox.Show("클립보드로 복사되었습니다.\n변경 파일명");

                    sb.Clear();
                }
                else if(Curr_State._Modify_Mode == ModifyMode.Modify_RegionFile)
                {
                    for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        if (Is_Selected(i, main_window))
                        {
                            sb.Append(main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension);
                            if (i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count - 1)
                                sb.AppendLine();

                            // Trimming here strips the trailing newline added after a selected
                            // name that is not the last file in the full list.
                            Clipboard.SetText(sb.ToString().TrimEnd('\r', '\n'));
                        }
                    }
                    MessageBox.Show("클립보드로 복사되었습니다.\n변경 파일명");

                    sb.Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception(001): " + ex.ToString());
            }
        }

        /// <summary>
        /// Same layout and selection rules as the copy methods above, using Ori_Path_Filename,
        /// which already holds the folder and name.
        /// </summary>
        public void Copy_SrcPathFilename_ToClipboard(MainWindow main_window)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                if (Curr_State._Modify_Mode == ModifyMode.Modify_AllFile)
                {
                    for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        sb.Append(main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                        if (i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count - 1)
                            sb.AppendLine();

                        Clipboard.SetText(sb.ToString());
                    }
                    MessageBox.Show("클립보드로 복사되었습니다.\n원본 파일경로");

                    sb.Clear();
                }
                else if(Curr_State._Modify_Mode == ModifyMode.Modify_RegionFile)
                {
                    for(int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        if(Is_Selected(i, main_window))
                        {
                            sb.Append(main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                            if (i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count - 1)
                                sb.AppendLine();

                            Clipboard.SetText(sb.ToString().TrimEnd('\r', '\n'));
                        }
                    }
                    MessageBox.Show("클립보드로 복사되었습니다.\n원본 파일경로");

                    sb.Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception(001): " + ex.ToString());
            }
        }

        /// <summary>
        /// There is no single destination-path field, so each line is built from Dest_Path and the
        /// destination name.
        /// </summary>
        public void Copy_DestPathFilename_ToClipboard(MainWindow main_window)
        {
            try
            {
                string dest_path_filename = "";
                StringBuilder sb = new StringBuilder();

                if (Curr_State._Modify_Mode == ModifyMode.Modify_AllFile)
                {
                    for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        // The separator is always a backslash. With Dest_Path "C:\out" and name
                        // "a.txt" the line is "C:\out\a.txt".
                        dest_path_filename = main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path + "\\" + main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;

                        sb.Append(dest_path_filename);

                        if (i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count - 1)
                            sb.AppendLine();

                        Clipboard.SetText(sb.ToString());
                    }
                    MessageBox.Show("클립보드로 복사되었습니다.\n변경 파일경로");

                    sb.Clear();
                }
                else if (Curr_State._Modify_Mode == ModifyMode.Modify_RegionFile)
                {
                    for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        if (Is_Selected(i, main_window))
                        {
                            dest_path_filename = main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path + "\\" + main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;

                            sb.Append(dest_path_filename);

                            if (i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count - 1)
                                sb.AppendLine();

                            Clipboard.SetText(sb.ToString().TrimEnd('\r', '\n'));
                        }
                    }
                    MessageBox.Show("클립보드로 복사되었습니다.\n변경 파일경로");

                    sb.Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception(001): " + ex.ToString());
            }
        }

        /// <summary>
        /// Removes spaces from the stem of each destination name, on the side chosen by
        /// Curr_State._Space_Process_Kind. The extension is never changed.
        /// </summary>
        public void Remove_Sapce(MainWindow main_window)
        {
            try
            {
                string dest_path_filename = "";
                string dest_filename = "";
                string trim_filename = "";
                string right_side_filename = "";
                string new_filename = "";

                if (Curr_State._Modify_Mode == ModifyMode.Modify_AllFile)
                {
                    for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        dest_path_filename = main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path + "\\" + main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;
                        // The joined path is split again only to separate stem and extension. Only
                        // the last dot counts, so "a b.tar.gz" gives stem "a b.tar" and extension
                        // ".gz".
                        dest_filename = Path.GetFileNameWithoutExtension(dest_path_filename);

                        // TrimStart and TrimEnd remove any Unicode white space, while Remove_All
                        // removes only the plain space character, leaving tabs. "a b.tar" becomes
                        // "ab.tar", and the result is "ab.tar.gz".
                        switch (Curr_State._Space_Process_Kind)
                        {
                            case SpaceProcess.Remove_ForeFront:
                                trim_filename = dest_filename.TrimStart();
                                break;
                            case SpaceProcess.Remive_AtTheBack:
                                trim_filename = dest_filename.TrimEnd();
                                break;
                            case SpaceProcess.Remove_All:
                                trim_filename = dest_filename.Replace(" ", "");
                                break;
                        }

                        // GetExtension returns the extension with its dot, or "" when there is
                        // none, so names without an extension stay without one.
                        right_side_filename = Path.GetExtension(dest_path_filename);
                        new_filename = trim_filename + right_side_filename;

                        main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension = new_filename;
                    }
                }
                else if (Curr_State._Modify_Mode == ModifyMode.Modify_RegionFile)
                {
                    for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        if (Is_Selected(i, main_window))
                        {
                            dest_path_filename = main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path + "\\" + main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;
                            dest_filename = Path.GetFileNameWithoutExtension(dest_path_filename);

                            switch (Curr_State._Space_Process_Kind)
                            {
                                case SpaceProcess.Remove_ForeFront:
                                    trim_filename = dest_filename.TrimStart();
                                    break;
                                case SpaceProcess.Remive_AtTheBack:
                                    trim_filename = dest_filename.TrimEnd();
                                    break;
                                case SpaceProcess.Remove_All:
                                    trim_filename = dest_filename.Replace(" ", "");
                                    break;
                            }

                            right_side_filename = Path.GetExtension(dest_path_filename);
                            new_filename = trim_filename + right_side_filename;

                            main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension = new_filename;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Adds increase_amount, which may be negative, to the first or last run of ASCII digits in
        /// each stem. Leading zeros keep the width. Stems without digits are left as they are.
        /// </summary>
        public void IncreaseDecrease_Num(MainWindow main_window, NumIncreaseLocation num_increase_location, int increase_amount)
        {
            try
            {
                string dest_path_filename = "";
                string dest_filename = "";
                string num_string = "";
                string num_inc_or_dec = "";
                string right_side_filename = "";
                string new_filename = "";

                if (Curr_State._Modify_Mode == ModifyMode.Modify_AllFile)
                {
                    for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        dest_path_filename = main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path + "\\" + main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;
                        dest_filename = Path.GetFileNameWithoutExtension(dest_path_filename);
                        // This call must come right before Combine_Num_With_String for the same
                        // stem, because it fills splitedStrIdx and splitedStrList, which Combine
                        // reads to know where to splice. Calculate_Num does not touch those lists.
                        num_string = Extract_Number_From_String(dest_filename, num_increase_location);

                        if (num_string != "")
                            num_inc_or_dec = Calculate_Num(num_string, increase_amount);
                        else
                            num_inc_or_dec = "";

                        // Trace for "track007 v2": with First the run is "007" at index 5, which
                        // becomes "008", giving "track008 v2". With Last the run is "2" at index
                        // 10, giving "track007 v3".
                        if (num_inc_or_dec != "")
                            new_filename = Combine_Num_With_String(dest_filename, num_inc_or_dec, num_increase_location);
                        else
                            new_filename = dest_filename;

                        right_side_filename = Path.GetExtension(dest_path_filename);
                        new_filename += right_side_filename;

                        main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension = new_filename;
                    }
                }
                else if(Curr_State._Modify_Mode == ModifyMode.Modify_RegionFile)
                {
                    for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        if (Is_Selected(i, main_window))
                        {
                            dest_path_filename = main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path + "\\" + main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;
                            dest_filename = Path.GetFileNameWithoutExtension(dest_path_filename);
                            num_string = Extract_Number_From_String(dest_filename, num_increase_location);

                            if (num_string != "")
                                num_inc_or_dec = Calculate_Num(num_string, increase_amount);
                            else
                                num_inc_or_dec = "";

                            if (num_inc_or_dec != "")
                                new_filename = Combine_Num_With_String(dest_filename, num_inc_or_dec, num_increase_location);
                            else
                                new_filename = dest_filename;

                            right_side_filename = Path.GetExtension(dest_path_filename);
                            new_filename += right_side_filename;

                            main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension = new_filename;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces each stem with its translation from src_lang_string to dest_lang_string. The
        /// credentials are passed on to every request. Each file makes one synchronous network
        /// call, so the caller waits for all of them.
        /// </summary>
        public void Translate_String(MainWindow main_window, string src_lang_string, string dest_lang_string, string client_id, string client_secret)
        {
            try
            {
                string dest_path_filename = "";
                string dest_filename = "";
                string right_side_filename = "";
                string new_filename = "";
                int failed_count = 0;

                if(Curr_State._Modify_Mode == ModifyMode.Modify_AllFile)
                {
                    for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        dest_path_filename = main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path + "\\" + main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;
                        dest_filename = Path.GetFileNameWithoutExtension(dest_path_filename);
                        new_filename = Translate_Text(main_window, dest_filename, src_lang_string, dest_lang_string, client_id, client_secret);
                        // Translate_Text reports any failure as the string "Error". That record
                        // keeps its old stem and is counted, so one failed file does not stop the
                        // others.
                        failed_count += new_filename == "Error" ? 1 : 0;
                        new_filename = new_filename == "Error" ? dest_filename : new_filename;
                        right_side_filename = Path.GetExtension(dest_path_filename);
                        main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension = new_filename + right_side_filename;
                    }
                }
                else if(Curr_State._Modify_Mode == ModifyMode.Modify_RegionFile)
                {
                    for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        if (Is_Selected(i, main_window))
                        {
                            dest_path_filename = main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path + "\\" + main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;
                            dest_filename = Path.GetFileNameWithoutExtension(dest_path_filename);
                            new_filename = Translate_Text(main_window, dest_filename, src_lang_string, dest_lang_string, client_id, client_secret);
                            failed_count += new_filename == "Error" ? 1 : 0;
                            new_filename = new_filename == "Error" ? dest_filename : new_filename;
                            right_side_filename = Path.GetExtension(dest_path_filename);
                            main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension = new_filename + right_side_filename;
                        }
                    }
                }

                // The count covers only files that were attempted. With no failures, no message is
                // shown.
                if (failed_count > 0)
                    MessageBox.Show("번역하지 못한 파일 " + failed_count + "개는 이름을 그대로 두었습니다.");
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Removes every match of the pattern from each stem and keeps the extension. A null
        /// pattern becomes "". That matches only empty positions, so the names stay the same.
        /// </summary>
        public void Apply_RegularExpression(MainWindow main_window, string applying_regex_pattern_string)
        {
            try
            {
                string dest_path_filename = "";
                string regex_pattern_string = "";
                string regex_applied_filename = "";
                string right_side_filename = "";

                if (Curr_State._Modify_Mode == ModifyMode.Modify_AllFile)
                {
                    for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        dest_path_filename = main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path + "\\" + main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;
                        string dest_filename = Path.GetFileNameWithoutExtension(dest_path_filename);
                        regex_pattern_string = applying_regex_pattern_string == null ? "" : applying_regex_pattern_string;
                        // An invalid pattern throws ArgumentException here, which the catch shows
                        // before any name is changed.
                        regex_applied_filename = Regex.Replace(dest_filename, regex_pattern_string, "");
                        right_side_filename = Path.GetExtension(dest_path_filename);
                        // Example: pattern "\d+" turns "img_001 copy.jpg" into "img_ copy.jpg". A
                        // pattern that matches the whole stem leaves just the extension, such as
                        // ".jpg".
                        main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension = regex_applied_filename + right_side_filename;
                    }
                }
                else if(Curr_State._Modify_Mode == ModifyMode.Modify_RegionFile)
                {
                    for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        if (Is_Selected(i, main_window))
                        {
                            dest_path_filename = main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path + "\\" + main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;
                            string dest_filename = Path.GetFileNameWithoutExtension(dest_path_filename);
                            regex_pattern_string = applying_regex_pattern_string == null ? "" : applying_regex_pattern_string;
                            regex_applied_filename = Regex.Replace(dest_filename, regex_pattern_string, "");
                            right_side_filename = Path.GetExtension(dest_path_filename);
                            main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension = regex_applied_filename + right_side_filename;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /* 
            선택된 리스트뷰 인덱스들을 _FileInfo_List._ALSADEX_FileInfo_List 리스트에서 탐색해
            비교를 통해 대상을 구하는게 이 함수의 역할
            비교는 Orifilename, DestFilename, OriPath가 모두 같으면 동일파일 판별임
            _Modify_Mode == ModifyMode.Modify_RegionFile 에서만 사용됨
        */
        bool Is_Selected(int idx, MainWindow main_window)
        {
            ALSADEX_FileInfo selectedItem;

            // Equality is by value of three fields rather than by reference. Two records that
            // share the same original name, destination name and original path count as selected
            // when either one is. Each call scans the whole selection, so a region pass costs
            // files times selected items.
            for (int i = 0; i < main_window.lvName.SelectedItems.Count; i++)
            {
                selectedItem = (ALSADEX_FileInfo)main_window.lvName.SelectedItems[i];

                // Dest_Filename_Extension is part of the key. The comparison uses the values at
                // the moment of the call, after any earlier change in the same pass.
                if (selectedItem.Ori_Filename_Extension == main_window._FileInfo_List._ALSADEX_FileInfo_List[idx].Ori_Filename_Extension &&
                    selectedItem.Dest_Filename_Extension == main_window._FileInfo_List._ALSADEX_FileInfo_List[idx].Dest_Filename_Extension &&
                    selectedItem.Ori_Path == main_window._FileInfo_List._ALSADEX_FileInfo_List[idx].Ori_Path)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Sends one name to the translation web service and returns the translated text, or
        /// "Error" on any failure: a network error, a non-success HTTP status, which GetResponse
        /// raises as WebException, or a reply without the expected JSON keys.
        /// </summary>
        string Translate_Text(MainWindow main_window, string src_string, string src_lang, string dest_lang, string id, string secret)
        {
            /* 
                src_string = Api로 보낼 문자열
                src_lang, dest_lang = source language, dest language
                id = Naver Api ID
                secret = Naver Api Secret
            */
            try
            {
                // 번역 요청 api 준비
                var request = (HttpWebRequest)WebRequest.Create("https://openapi.naver.com/v1/papago/n2mt");
                // The id and secret go in request headers on every call. Nothing is cached between
                // calls.
                request.Headers.Add("X-Naver-Client-Id", id);
                request.Headers.Add("X-Naver-Client-Secret", secret);
                request.Method = "POST";

                // 번역 요청 데이터
                var requestTextData = Encoding.UTF8.GetBytes("source=" + src_lang + "&target=" + dest_lang + "&text=" + Uri.EscapeDataString(src_string));
                // The body is form-encoded. Only the text is escaped with Uri.EscapeDataString, so
                // a name holding "&" or "=" cannot break the fields, while the language codes are
                // sent as given.
                request.ContentType = "application/x-www-form-urlencoded";
                // ContentLength is the UTF-8 byte count, not the character count, so non-ASCII
                // names such as Hangul are sized correctly.
                request.ContentLength = requestTextData.Length;

                // API로 요청 파일명 보냄
                using (Stream requestTextStream = request.GetRequestStream())
                    requestTextStream.Write(requestTextData, 0, requestTextData.Length);

                // Request App Result
                string resultText;
                // The response, its stream and its reader are disposed in reverse order once the
                // body has been read in full.
                using (HttpWebResponse responseText = (HttpWebResponse)request.GetResponse())
                using (Stream receiveTextStream = responseText.GetResponseStream())
                using (StreamReader readerText = new StreamReader(receiveTextStream, Encoding.UTF8))
                    resultText = readerText.ReadToEnd();

                // The translated text is read from message.result.translatedText. If a key is
                // missing, the indexer yields null and the next lookup throws, which ends in the
                // "Error" return.
                return JObject.Parse(resultText)["message"]["result"]["translatedText"].ToString();
            }
            catch
            {
                // The exception is dropped. Callers can only compare against the literal "Error".
                return "Error";
            }
        }

        /// <summary>
        /// Returns true as soon as any character is in UnicodeCategory.OtherLetter, letters without
        /// case such as Hangul syllables and CJK ideographs. Latin letters are uppercase or
        /// lowercase letters and never match. An empty string returns false.
        /// </summary>
        bool judge_TextKind(string check_str)
        {   // UnicodeCategory.OtherLetter이면 한글, 아니면 영문자일 가능성이 높음, 다른언어는 잘 모름
            foreach (char c in check_str.ToCharArray())
                if (char.GetUnicodeCategory(c) == UnicodeCategory.OtherLetter)
                    return true;

            return false;
        }

        bool HasAlphabet(string splitStr)
        {  // 문자열에 알파벳이 하나라도 있는지 확인
            // charIdx is a shared field, not a local, so it is reset here before the scan.
            charIdx = 0;
            while (charIdx < splitStr.Length)
            {
                if (IsAlphabet(splitStr[charIdx]))
                    return true;    // 알파벳이 들어간 문자열이 하나라도 있으면 true
                else
                    charIdx++;    // 알파벳 없으면 다음 Idx로
            }
            return false;
        }

        /// <summary>
        /// Only the 52 ASCII letters count. Accented Latin letters such as 'é' return false.
        /// </summary>
        bool IsAlphabet(char c)
        {   // c가 Alphabet(A~Z, a~z)이면 true return
            if (('a' <= c && c <= 'z') || ('A' <= c && c <= 'Z'))
                return true;

            return false;
        }

        /// <summary>
        /// Splits src into runs of consecutive ASCII digits, recording each run and its start
        /// index, and returns the first or last run as text. It returns "" when there are no
        /// digits. Example: "a12b345" gives runs "12" at 1 and "345" at 4. First returns "12" and
        /// Last returns "345".
        /// </summary>
        string Extract_Number_From_String(string src, NumIncreaseLocation increaseLocation)
        {   // increaseLocation :  처음 First, 아니면 마지막 숫자
            // All three fields are cleared so that runs from an earlier name cannot leak into this
            // one or into the next Combine call.
            digitRunStr = "";      // 초기화
            splitedStrList.Clear();
            splitedStrIdx.Clear();

            for (int i = 0; i < src.Length; i++)
            {
                // Only ASCII 0-9 count, the digits BigInteger.Parse later parses. Other Unicode
                // digits, such as full-width ones, stay part of the text.
                if ('0' <= src[i] && src[i] <= '9')
                {
                    // The start index is recorded only on the first digit of a run, so both lists
                    // grow by one entry per run.
                    if (digitRunStr == "")
                        splitedStrIdx.Add(i);
                    digitRunStr += src[i].ToString();
                    // A run that reaches the end of the string has no following non-digit to close
                    // it, so it is stored here. "v10" yields "10".
                    if (i == src.Length - 1)
                        splitedStrList.Add(digitRunStr);
                }
                else
                {
                    // A non-digit closes the open run, if any. Several non-digits in a row add
                    // nothing.
                    if (digitRunStr != "")
                        splitedStrList.Add(digitRunStr);
                    digitRunStr = "";
                }
            }

            if (increaseLocation == NumIncreaseLocation.First)
            {
                if (splitedStrList.Count > 0)
                    return splitedStrList[0];
                else
                    return "";
            }
            else
            {
                if (splitedStrList.Count > 0)
                    return splitedStrList[splitedStrList.Count - 1];
                else
                    return "";
            }
        }

        /// <summary>
        /// Precondition: num_string is a non-empty string of ASCII digits, as returned by
        /// Extract_Number_From_String. Without a leading zero the result is the plain sum, so "99"
        /// + 1 gives "100" and "12" - 20 gives "-8". With a leading zero the result is zero-padded
        /// back to the original width.
        /// </summary>
        string Calculate_Num(string num_string, int inc)
        {   // 숫자 문자열에 증감값을 더하고, 0으로 시작하면 원래 길이만큼 0 Padding
            numDecInc = 0;
            pdLen = 0;
            needPadding = false;
            tmpNumIncDec = "";
            resultNum = "";
            padCnt = 0;

            // The width is the original digit count, so "0099" + 1 gives "100", padded to "0100".
            // A single "0" counts as zero-padded, but "0" + 1 = "1" already fills the width.
            pdLen = num_string.Length;      // Pading할 문자열 길이 저장

            // 0으로 시작하면 처음 index에 '0'이 오니까 체크함
            if (num_string[0] == '0')
                needPadding = true; // Padding 처리해야함
            else
                needPadding = false;    // Padding 처리안해도됨

            // The number is read as a BigInteger, so a digit run of any length, such as a date-time
            // stamp "20230615123045123456", is changed instead of stopping the pass.
            numDecInc = System.Numerics.BigInteger.Parse(num_string);    // string -> BigInteger 변환
            // The sum stays a BigInteger, so adding an int can never overflow.
            numDecInc += inc;   // 증가값 또는 감소값 계산
            if (needPadding == false)    // 처음index 숫자가 0이 아니면
                resultNum = numDecInc.ToString();  // 처리결과 문자열을 resultNum변수에 저장함
            else // 처음index 숫자가 0이면
            {
                // A negative result keeps its minus sign in front of the padding. "005" - 7 gives
                // "-2", which becomes "-02".
                tmpNumIncDec = numDecInc.ToString();    // 처리결과 문자열을 tmp에 저장
                // Padding never shortens. "0099" + 9901 gives "10000", longer than the four-digit
                // width, and is kept as it is.
                if (tmpNumIncDec.Length >= pdLen)  // 처리결과 >= 숫자길이
                    resultNum = tmpNumIncDec;
                else    // 처리결과 < 숫자길이 (ex: num_string = "0003", 6을 더해서 9로 하고 앞에 패딩 넣어야함)
                {
                    padCnt = pdLen - tmpNumIncDec.Length;
                    // The minus sign counts toward the width, so the number of zeros is the width
                    // minus the length of the signed text. Inserting at index 1 for negatives
                    // keeps the sign first.
                    for (int i = 0; i < padCnt; i++)     // {숫자길이 - 처리결과} 구해진 padCnt번 만큼 패딩 반복
                        tmpNumIncDec = tmpNumIncDec.Insert(numDecInc < 0 ? 1 : 0, "0");
                    resultNum = tmpNumIncDec;  // Padding끝난 결과를 최종 출력
                }
            }
            return resultNum;
        }

        /// <summary>
        /// Rebuilds src with the chosen digit run replaced by num_inc_or_dec. It relies on the
        /// lists left by the last Extract_Number_From_String call on this same src. The new number
        /// may be longer or shorter than the old run, since only the text around it is kept.
        /// </summary>
        string Combine_Num_With_String(string src, string num_inc_or_dec, NumIncreaseLocation increaseLocation)
        {
            if (increaseLocation == NumIncreaseLocation.First)
            {
                // The prefix is everything before the run's start index. For "track007 v2" that is
                // "track".
                beforeNumStr = src.Substring(0, splitedStrIdx[0]);     // 원본 중 바꿔야할 영역 이전의 문자열
                // The suffix starts right after the run and takes the remaining characters: 11 - 5
                // - 3 = 3, which is " v2".
                afterNumStr = src.Substring(splitedStrIdx[0] + splitedStrList[0].Length, src.Length - beforeNumStr.Length - splitedStrList[0].Length);   // 원본중 바꾼 이후의 문장
                return beforeNumStr + num_inc_or_dec + afterNumStr;
            }
            else
            {
                // Last uses the final entry of both parallel lists. For "track007 v2" that is
                // index 10, giving prefix "track007 v" and an empty suffix.
                beforeNumStr = src.Substring(0, splitedStrIdx[splitedStrIdx.Count - 1]);   // 원본 중 바꿔야할 영역 이전의 문자열
                afterNumStr = src.Substring(splitedStrIdx[splitedStrIdx.Count - 1] + splitedStrList[splitedStrIdx.Count - 1].Length, src.Length - beforeNumStr.Length - splitedStrList[splitedStrIdx.Count - 1].Length);   // 원본중 바꾼 이후의 문장
                return beforeNumStr + num_inc_or_dec + afterNumStr;
            }
        }
    }
}
