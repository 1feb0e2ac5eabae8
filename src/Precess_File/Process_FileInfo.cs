/*
 * Rewrites the new (Dest_*) names of the rows in MainWindow's file list, one kind of edit per
 * public method. Most edits are lambdas handed to Apply_ToName or Apply_ToTargets. These pick the
 * target rows through Get_Target_Index, split each current new name into name and extension, and
 * write the result back through Set_Dest_Filename so the three Dest name fields agree. The
 * file-time edit fills the public lists first and numbers duplicate names before writing.
 * Modify_Directly and the sorts work on a FileInfo_List directly. Errors inside the edits are
 * caught and shown in a message box through Show_Error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using EasyNamer.Data;
using ExcelDataReader;

namespace EasyNamer.Precess_File
{
    /// <summary>
    /// 파일명 변경 작업들. Every method changes only the Dest_* name fields of the target rows
    /// (all rows, or the rows selected in lvName, per Curr_State._Modify_Mode); the Ori_* fields
    /// and _Ori_ALSADEX_FileInfo_List stay as they are, except that the two sorts move both lists.
    /// </summary>
    public class Process_FileInfo
    {
        /* -------------------------- 파일 시간 -> 파일명 작업용 */
        public List<string> _Dest_FileTime_PureName_List;          // 대상별 새 이름 (확장자 제외)
        /// <summary>
        /// This list, the extension list and _Ori_Index_List share indexes: entry k of each belongs
        /// to the k-th target of the last file-time run, and all of them are cleared at the start
        /// of each run.
        /// </summary>
        public List<string> _Dest_FileTime_Extension_List;         // 대상별 확장자
        /// <summary>
        /// Paired by index with _DuplicateCount_FileTimeString_List: each entry is a full new name
        /// (extension included) that more than one target came out with, and the count beside it is
        /// the last number handed out for that name.
        /// </summary>
        public List<string> _DuplicateValue_FileTimeString_List;   // 중복된 이름
        public List<int> _DuplicateCount_FileTimeString_List;      // 중복된 이름별 번호
        public List<int> _Ori_Index_List;                          // 대상의 목록 인덱스

        /// <summary>
        /// Items 0 to 12 of the format combo in wndFileTime_ToFilename, same order; item 13 is
        /// Curr_State._Custom_DateTime_OutputFormat.
        /// </summary>
        static readonly string[] _DateTime_OutputFormat = new string[] { "yyyy-MM-dd", "yyyy/MM/dd", "yyyy년MM월dd일", "yy-MM-dd", "yy/MM/dd", "yy년MM월dd일", "yyyyMMdd",
                                                                          "hh:mm:ss", "tt hh.mm.ss", "yyyy-MM-dd hh:mm:ss", "yyyy년MM월dd일 hh시mm분ss초",
                                                                          "yyyyMMdd_hhmmss", "yyyyMMdd_tthhmmss" };

        /// <summary>
        /// Classes tested by Is_CharKind; Filter_Char keeps or drops one class at a time.
        /// </summary>
        enum CharKind { Hangul, English, SpecialChar, Emoji, Number, Space }

        public Process_FileInfo()
        {
            _Dest_FileTime_PureName_List = new List<string>();
            _Dest_FileTime_Extension_List = new List<string>();
            _DuplicateValue_FileTimeString_List = new List<string>();
            _DuplicateCount_FileTimeString_List = new List<int>();
            _Ori_Index_List = new List<int>();
        }

        #region 문자열 바꾸기 / 추가 / 삽입 / 이동
        public void Replace_Filename(string src_string, string dest_string, MainWindow main_window)
        {
            // An empty or null search text leaves the name as it is, because string.Replace throws
            // on an empty old value; a null dest_string removes every match.
            Apply_ToName(main_window, name => string.IsNullOrEmpty(src_string) ? name : name.Replace(src_string, dest_string));
        }

        public void Add_Start_String(string add_string, MainWindow main_window)
        {
            // Every target gets the same prefix, and its extension is untouched: "cat" with "new_"
            // becomes "new_cat".
            Apply_ToName(main_window, name => add_string + name);
        }

        public void Add_Start_String_FromExcel(MainWindow main_window, string excel_pathfilename)
        {
            try
            {
                // 엑셀 k번째 줄 -> k번째 대상
                List<string> excel_string_list = Read_FirstColumn_FromExcel(excel_pathfilename);
                // k counts targets, not rows, so in selected mode the first selected row takes the
                // first Excel row. Targets beyond the last Excel row keep their names, and extra
                // Excel rows are ignored.
                Apply_ToName(main_window, (k, fileinfo, name) => k < excel_string_list.Count ? excel_string_list[k] + name : name);
            }
            catch (Exception ex)
            {
                // Catches errors from opening or reading the workbook; errors while renaming are
                // already handled inside Apply_ToTargets.
                Show_Error(ex);
            }
        }

        public void Add_Last_String(string add_string, MainWindow main_window)
        {
            Apply_ToName(main_window, name => name + add_string);
        }

        public void Add_Last_String_FromExcel(MainWindow main_window, string excel_pathfilename)
        {
            try
            {
                List<string> excel_string_list = Read_FirstColumn_FromExcel(excel_pathfilename);
                // Same row-to-target pairing as Add_Start_String_FromExcel, with the cell text
                // appended after the name and before the extension.
                Apply_ToName(main_window, (k, fileinfo, name) => k < excel_string_list.Count ? name + excel_string_list[k] : name);
            }
            catch (Exception ex)
            {
                Show_Error(ex);
            }
        }

        /// <summary>
        /// location is 1-based: the text is inserted before that character, or appended when the
        /// name is shorter.
        /// </summary>
        public void Insert_String_IntoLocation(string insert_string, int location, MainWindow main_window)
        {
            // The insert index is clamped to 0..length. With "abcd", location 3 gives index 2 and
            // "ab"+text+"cd"; location 0 or less puts the text first, and location 9 appends it.
            Apply_ToName(main_window, name => name.Insert(Math.Min(Math.Max(location - 1, 0), name.Length), insert_string));
        }

        /// <summary>
        /// 가운데 글자(짝수 길이면 뒤쪽 가운데 글자) 앞에 삽입.
        /// </summary>
        public void Insert_String_IntoBeforeMiddle(string insert_string, MainWindow main_window)
        {
            // Length / 2 rounds down: "abcd" gets the text before 'c' and "abc" before 'b'; an
            // empty name just becomes the text.
            Apply_ToName(main_window, name => name.Insert(name.Length / 2, insert_string));
        }

        /// <summary>
        /// 가운데 글자 뒤에 삽입.
        /// </summary>
        public void Insert_String_IntoAfterMiddle(string insert_string, MainWindow main_window)
        {
            // The index is one past the middle, clamped to the length so an empty name (index 1 >
            // length 0) does not throw: "abcd" gets the text after 'c', "abc" after 'b'.
            Apply_ToName(main_window, name => name.Insert(Math.Min(name.Length / 2 + 1, name.Length), insert_string));
        }

        /// <summary>
        /// Cuts characters start..end (1-based, inclusive) and inserts them so that they begin at
        /// position dest of the result.
        /// </summary>
        public void Move_String(int start_index, int end_index, int dest_index, MainWindow main_window)
        {
            Apply_ToName(main_window, name =>
            {
                string moving_string, rest_string;
                // Nothing to cut (start past the name or end before start) leaves the name
                // unchanged.
                if (!Cut_Range(name, start_index, end_index, out moving_string, out rest_string))
                    return name;

                // dest counts in the name after the cut: "abcdef" with start 2, end 3, dest 1 cuts
                // "bc" from "adef" and gives "bcadef"; a dest past the rest appends the cut text.
                return rest_string.Insert(Math.Min(Math.Max(dest_index - 1, 0), rest_string.Length), moving_string);
            });
        }

        /// <summary>
        /// Cuts characters start..end and inserts them before (StandardChar_Front) or after
        /// (StandardChar_Back) the first standard string of the rest; without it the name stays.
        /// </summary>
        public void Move_String_SatndardChar(int start_index, int end_index, string standard_string, MainWindow main_window)
        {
            Apply_ToName(main_window, name =>
            {
                string moving_string, rest_string;
                // An empty standard string would match at index 0, so it is treated as no standard
                // and the name stays.
                if (string.IsNullOrEmpty(standard_string) || !Cut_Range(name, start_index, end_index, out moving_string, out rest_string))
                    return name;

                // The standard string is searched in the rest, after the cut, so a standard inside
                // the cut range does not count; ordinal matching is case-sensitive.
                int standard_index = rest_string.IndexOf(standard_string, StringComparison.Ordinal);
                if (standard_index < 0)
                    return name;

                // Back moves the insert point past the standard string; any other location setting
                // inserts before it. Example: rest "a-b", standard "-", cut "X": Front gives
                // "aX-b", Back gives "a-Xb".
                if (Curr_State._MoveString_Location == MoveStirngLocation.StandardChar_Back)
                    standard_index += standard_string.Length;

                return rest_string.Insert(standard_index, moving_string);
            });
        }
        #endregion

        #region 문자 종류별 삭제 / 남기기
        /// <summary>
        /// Each of these one-liners runs Filter_Char with is_remain false, so the chosen class is
        /// removed and everything else stays.
        /// </summary>
        public void Delete_Hangul_Only(MainWindow main_window) { Apply_ToName(main_window, name => Filter_Char(name, CharKind.Hangul, false)); }

        public void Delete_English_Only(MainWindow main_window) { Apply_ToName(main_window, name => Filter_Char(name, CharKind.English, false)); }

        public void Delete_SpecialChar_Only(MainWindow main_window) { Apply_ToName(main_window, name => Filter_Char(name, CharKind.SpecialChar, false)); }

        public void Delete_Emoji_Only(MainWindow main_window) { Apply_ToName(main_window, name => Filter_Char(name, CharKind.Emoji, false)); }

        public void Delete_AllNumber(MainWindow main_window) { Apply_ToName(main_window, name => Filter_Char(name, CharKind.Number, false)); }

        public void Delete_UserString_Only(MainWindow main_window, string user_string)
        {
            // Deletes every occurrence; an empty user string is skipped because string.Replace
            // would throw on it.
            Apply_ToName(main_window, name => string.IsNullOrEmpty(user_string) ? name : name.Replace(user_string, ""));
        }

        public void Delete_AllSpace_Only(MainWindow main_window) { Apply_ToName(main_window, name => Filter_Char(name, CharKind.Space, false)); }

        /// <summary>
        /// Leaves only the extension, so "a.txt" becomes ".txt".
        /// </summary>
        public void Delete_AllName_WithoutExtension(MainWindow main_window) { Apply_ToName(main_window, name => ""); }

        /// <summary>
        /// The Remain_* variants call Filter_Char with is_remain true, so only the chosen class
        /// survives; a name with none of it becomes empty.
        /// </summary>
        public void Remain_Hangul_Only(MainWindow main_window) { Apply_ToName(main_window, name => Filter_Char(name, CharKind.Hangul, true)); }

        public void Remain_English_Only(MainWindow main_window) { Apply_ToName(main_window, name => Filter_Char(name, CharKind.English, true)); }

        public void Remain_SpecialChar_Only(MainWindow main_window) { Apply_ToName(main_window, name => Filter_Char(name, CharKind.SpecialChar, true)); }

        public void Remain_Emoji_Only(MainWindow main_window) { Apply_ToName(main_window, name => Filter_Char(name, CharKind.Emoji, true)); }

        /// <summary>
        /// Same result as Leave_Number; both keep only digits.
        /// </summary>
        public void Remain_Number_Only(MainWindow main_window) { Leave_Number(main_window); }

        public void Leave_Number(MainWindow main_window) { Apply_ToName(main_window, name => Filter_Char(name, CharKind.Number, true)); }

        /// <summary>
        /// The name becomes its occurrences of the user string, joined; a name without it stays.
        /// </summary>
        public void Remain_UserString_Only(MainWindow main_window, string user_string)
        {
            Apply_ToName(main_window, name =>
            {
                if (string.IsNullOrEmpty(user_string))
                    return name;

                // Counts non-overlapping matches from the length lost by removing them: "ab-ab-c"
                // with "ab" is (7 - 3) / 2 = 2, so the name becomes "abab".
                int count = (name.Length - name.Replace(user_string, "").Length) / user_string.Length;
                // StringBuilder.Insert with a count repeats the user string that many times.
                return count == 0 ? name : new StringBuilder().Insert(0, user_string, count).ToString();
            });
        }
        #endregion

        #region 구간 삭제 / 나누기
        /// <summary>
        /// 화면 기준: deletes characters start..end, 1-based and inclusive, counted from the left.
        /// </summary>
        public void Delete_Location_WithoutExtension_1(int start_index, int end_index, MainWindow main_window)
        {
            // Delete_Range clamps the range to the name: on "abcdef", 2..3 gives "adef", 0..2
            // gives "cdef", and 8..9 leaves the name.
            Apply_ToName(main_window, name => Delete_Range(name, start_index, end_index));
        }

        /// <summary>
        /// 반대로 기준: as _1, counted from the right (1 = last character).
        /// </summary>
        public void Delete_Location_WithoutExtension_2(int start_index, int end_index, MainWindow main_window)
        {
            // Mirrors the range onto left-based positions: on "abcdef" (length 6), start 1 and end
            // 2 become 5..6 and the result is "abcd".
            Apply_ToName(main_window, name => Delete_Range(name, name.Length - end_index + 1, name.Length - start_index + 1));
        }

        /// <summary>
        /// Deletes from the first start string through the next last string, both included.
        /// </summary>
        public void Delete_Sequence_WithoutExtension(string start_string, string last_string, MainWindow main_window)
        {
            Apply_ToName(main_window, name =>
            {
                if (string.IsNullOrEmpty(start_string) || string.IsNullOrEmpty(last_string))
                    return name;

                // Only the first start string counts; matching is ordinal and case-sensitive.
                int start_index = name.IndexOf(start_string, StringComparison.Ordinal);
                if (start_index < 0)
                    return name;

                // The end string is searched after the whole start string, so a start string that
                // also matches the end text is not taken as its own end. With start "[" and end
                // "]", "a[x]b[y]" becomes "ab[y]".
                int last_index = name.IndexOf(last_string, start_index + start_string.Length, StringComparison.Ordinal);
                if (last_index < 0)
                    return name;

                // The Remove length runs from start_index through the last character of the end
                // string, so both markers go with the text between.
                return name.Remove(start_index, last_index + last_string.Length - start_index);
            });
        }

        public void Split_String(MainWindow main_window, string standard_string, SplitKind split_kind)
        {
            Apply_ToName(main_window, name =>
            {
                // An empty standard is treated like one not found, leaving the name.
                int standard_index = string.IsNullOrEmpty(standard_string) ? -1 : name.IndexOf(standard_string, StringComparison.Ordinal);
                if (standard_index < 0)
                    return name;

                // Only the first match splits: "a_b_c" with "_" keeps "a" for Ramain_Front and
                // "b_c" for any other kind; the standard itself is dropped either way.
                if (split_kind == SplitKind.Ramain_Front)
                    return name.Substring(0, standard_index);
                else
                    return name.Substring(standard_index + standard_string.Length);
            });
        }
        #endregion

        #region 숫자 / 대소문자 / 위치 바꾸기
        /// <summary>
        /// Target k gets start_num + k * step (minus for the *_Minus kinds): step 1, 2 for odd and
        /// even, number_interval for Num_User. Settings come from Curr_State.
        /// </summary>
        public void Add_Number(int number_interval, int start_num, string prefix_string, int max_digit, MainWindow main_window)
        {
            // Step stays 1 for any kind not listed in the switch.
            int step = 1;
            switch (Curr_State._AddNumber_Kind)
            {
                case AddNumberKind.Num_Odd:
                case AddNumberKind.Num_Even:        step = 2; break;
                case AddNumberKind.Num_User:        step = number_interval; break;
                case AddNumberKind.Num_One_Minus:   step = -1; break;
                case AddNumberKind.Num_Odd_Minus:
                case AddNumberKind.Num_Even_Minus:  step = -2; break;
            }
            // 홀수/짝수: 시작 번호가 맞지 않으면 진행 방향으로 한 칸 옮겨 시작한다.
            bool odd_kind = Curr_State._AddNumber_Kind == AddNumberKind.Num_Odd || Curr_State._AddNumber_Kind == AddNumberKind.Num_Odd_Minus;
            bool even_kind = Curr_State._AddNumber_Kind == AddNumberKind.Num_Even || Curr_State._AddNumber_Kind == AddNumberKind.Num_Even_Minus;
            // C# % keeps the sign, so -3 % 2 is -1 and negative odd starts are still seen as odd.
            // Num_Even from 3 moves by 2 / 2 = 1 to 4, while Num_Even_Minus from 3 moves by -2 / 2
            // = -1 to 2, so the start moves the way the numbers run.
            if ((odd_kind && start_num % 2 == 0) || (even_kind && start_num % 2 != 0))
                start_num += step / 2;

            Apply_ToName(main_window, (k, fileinfo, name) =>
            {
                // k counts targets only, so the first target gets start_num. With step -2 and a
                // start of 10, later targets get 8, 6 and so on, and the numbers may go negative.
                int number = start_num + k * step;
                string number_string = number.ToString();

                if (Curr_State._AddNumber_Digit == AddNumberDigit.Fill_Zero)
                    number_string = (number < 0 ? "-" : "") + Math.Abs(number).ToString().PadLeft(max_digit, '0');

                // prefix_string sits between number and name on either side: number 5, prefix "_",
                // name "cat" gives "5_cat" or "cat_5".
                if (Curr_State._AddNumber_Location == AddNumberLocation.NameBefore)
                    return number_string + prefix_string + name;
                else
                    return name + prefix_string + number_string;
            });
        }

        public void Change_UpperLowerCase(MainWindow main_window)
        {
            Apply_ToName(main_window, name =>
            {
                switch (Curr_State._Change_UpperLower_Case)
                {
                    case ChangeUpperLowerCase.AllUpper:
                        return name.ToUpper();
                    case ChangeUpperLowerCase.AllLower:
                        return name.ToLower();
                    case ChangeUpperLowerCase.ExchangeUpperLower:
                        // Flips case per char; char.ToUpper returns non-letters unchanged, so
                        // "aB1" becomes "Ab1".
                        char[] chars = name.ToCharArray();
                        for (int i = 0; i < chars.Length; i++)
                            chars[i] = char.IsUpper(chars[i]) ? char.ToLower(chars[i]) : char.ToUpper(chars[i]);
                        return new string(chars);
                    case ChangeUpperLowerCase.FirstChangeUpper:
                        // The name is lowered first, so only the first letter ends up upper:
                        // "hELLO wORLD" gives "Hello world".
                        return Upper_FirstLetter(name.ToLower(), false);
                    case ChangeUpperLowerCase.Word_FirstChangeUpper:
                        return Upper_FirstLetter(name.ToLower(), true);
                    case ChangeUpperLowerCase.Word_FirstChangeUpper_EtcNot:
                        // Other letters keep their case here: "hELLO world" gives "HELLO World".
                        return Upper_FirstLetter(name, true);
                }
                // Any other case setting leaves the name as it is.
                return name;
            });
        }

        /// <summary>
        /// Swaps the parts before and after occurrence standard_index (0-based) of standard_char,
        /// which stays between them; with fewer occurrences the name stays.
        /// </summary>
        public void Exchange_Location(char standard_char, int standard_index, MainWindow main_window)
        {
            Apply_ToName(main_window, name =>
            {
                int char_index = -1;
                // Finds occurrence standard_index by repeated IndexOf starting one past the last
                // hit. A negative standard_index skips the loop and leaves char_index at -1, so
                // the name stays.
                for (int n = 0; n <= standard_index; n++)
                {
                    char_index = name.IndexOf(standard_char, char_index + 1);
                    if (char_index < 0)
                        break;
                }
                if (char_index < 0)
                    return name;

                // Example with '-': "ab-cd-ef" at index 0 gives "cd-ef-ab", at index 1 gives
                // "ef-ab-cd".
                return name.Substring(char_index + 1) + standard_char + name.Substring(0, char_index);
            });
        }

        /// <summary>
        /// Every run of digits is padded with '0' to digit_count; longer runs stay.
        /// </summary>
        public void Change_NormalNum_ToDigitNum(MainWindow main_window, int digit_count)
        {
            // Each maximal digit run is padded on its own: digit_count 3 turns "a7b12c1234" into
            // "a007b012c1234".
            Apply_ToName(main_window, name => Regex.Replace(name, @"\d+", match => match.Value.PadLeft(digit_count, '0')));
        }
        #endregion

        #region 메타데이터 / 파일 시간 -> 파일명
        /// <summary>
        /// The name becomes the Title property of the source file; a file without a title keeps
        /// its name.
        /// </summary>
        public void Set_Title_ToFilename(MainWindow main_window)
        {
            Apply_ToName(main_window, (k, fileinfo, name) =>
            {
                // The title is read from the original file (Ori_Path_Filename), not from the
                // current new name.
                string title = Title_Property.Get_Title(fileinfo.Ori_Path_Filename);
                if (string.IsNullOrEmpty(title))
                    return name;

                // 파일명에 쓸 수 없는 문자를 공백으로
                if (Curr_State._Title_ToFilename == TitleToFilename.Replace_ToSpace)
                {
                    // Each character that Windows file names forbid becomes a space; in any other
                    // mode the title is used as read.
                    foreach (char c in "\\/:*?\"<>|")
                        title = title.Replace(c, ' ');
                }
                // The title replaces the whole name; the extension of the current new name stays.
                return title;
            });
        }

        public void Translate_FileCreationTime_ToFilename(bool is_display_filename, string prefix_string_datetime, string prefix_string_index, MainWindow main_window, int output_format_index)
        {
            // true selects the creation time.
            Translate_FileTime_ToFilename(true, is_display_filename, prefix_string_datetime, prefix_string_index, main_window, output_format_index);
        }

        public void Translate_FileLastWriteTime_ToFilename(bool is_display_filename, string prefix_string_datetime, string prefix_string_index, MainWindow main_window, int output_format_index)
        {
            // false selects the last-write time.
            Translate_FileTime_ToFilename(false, is_display_filename, prefix_string_datetime, prefix_string_index, main_window, output_format_index);
        }

        /// <summary>
        /// Builds every target's new name first; names that come out equal then get
        /// prefix_string_index and a running count per name (1, 2, ...).
        /// </summary>
        void Translate_FileTime_ToFilename(bool is_creation_time, bool is_display_filename, string prefix_string_datetime, string prefix_string_index, MainWindow main_window, int output_format_index)
        {
            try
            {
                _Dest_FileTime_PureName_List.Clear();
                _Dest_FileTime_Extension_List.Clear();
                _DuplicateValue_FileTimeString_List.Clear();
                _DuplicateCount_FileTimeString_List.Clear();
                _Ori_Index_List.Clear();

                // Indexes 0..12 pick a built-in format, so 6 gives "yyyyMMdd"; any other index,
                // including 13 and -1, uses the custom format from Curr_State.
                string output_format = output_format_index >= 0 && output_format_index < _DateTime_OutputFormat.Length
                                       ? _DateTime_OutputFormat[output_format_index] : Curr_State._Custom_DateTime_OutputFormat;

                foreach (int i in Get_Target_Index(main_window))
                {
                    ALSADEX_FileInfo fileinfo = main_window._FileInfo_List._ALSADEX_FileInfo_List[i];
                    // The current new name is split the same way as in Apply_ToTargets, so an
                    // earlier edit is kept when is_display_filename is true.
                    string dest_path_filename = fileinfo.Dest_Path + "\\" + fileinfo.Dest_Filename_Extension;
                    string dest_filename = Path.GetFileNameWithoutExtension(dest_path_filename);
                    // The time comes from the original file values, formatted by DateTime.ToString
                    // with the current culture.
                    string datetime_string = (is_creation_time ? fileinfo.Ori_Create_Time : fileinfo.Ori_LastWrite_Time).ToString(output_format);

                    // Without is_display_filename the name is only the time. With it,
                    // prefix_string_datetime joins time and old name: "photo" with "_" gives time
                    // + "_photo" for Before, or "photo_" + time otherwise.
                    if (!is_display_filename)
                        dest_filename = datetime_string;
                    else if (Curr_State._FileTimeToFilename_Location == FileTimeToFilenameLocation.Before)
                        dest_filename = datetime_string + prefix_string_datetime + dest_filename;
                    else
                        dest_filename = dest_filename + prefix_string_datetime + datetime_string;

                    _Dest_FileTime_PureName_List.Add(dest_filename);
                    _Dest_FileTime_Extension_List.Add(Path.GetExtension(dest_path_filename));
                    _Ori_Index_List.Add(i);
                }

                // Second pass: each target's full name (with extension) is counted against all
                // targets. Only targets are compared, so a clash with a row outside the selection
                // is not numbered.
                for (int k = 0; k < _Ori_Index_List.Count; k++)
                {
                    string new_filename = _Dest_FileTime_PureName_List[k] + _Dest_FileTime_Extension_List[k];
                    int same_count = 0;
                    for (int j = 0; j < _Ori_Index_List.Count; j++)
                    {
                        // Compares name plus extension, so "T.jpg" and "T.png" do not count as the
                        // same.
                        if (_Dest_FileTime_PureName_List[j] + _Dest_FileTime_Extension_List[j] == new_filename)
                            same_count++;
                    }

                    string pure_filename = _Dest_FileTime_PureName_List[k];
                    // Every copy is numbered, the first included: three targets named "T.jpg" with
                    // prefix_string_index "_" become "T_1.jpg", "T_2.jpg" and "T_3.jpg" in list
                    // order. A unique name gets no number.
                    if (same_count > 1)
                    {
                        int duplicate_index = _DuplicateValue_FileTimeString_List.IndexOf(new_filename);
                        if (duplicate_index < 0)
                        {
                            _DuplicateValue_FileTimeString_List.Add(new_filename);
                            _DuplicateCount_FileTimeString_List.Add(0);
                            duplicate_index = _DuplicateValue_FileTimeString_List.Count - 1;
                        }
                        _DuplicateCount_FileTimeString_List[duplicate_index]++;
                        // The number goes after the pure name and before the extension.
                        pure_filename += prefix_string_index + _DuplicateCount_FileTimeString_List[duplicate_index];
                    }

                    // Writes the name for the row saved at _Ori_Index_List[k], which is its list
                    // index from the first pass.
                    Set_Dest_Filename(main_window._FileInfo_List._ALSADEX_FileInfo_List[_Ori_Index_List[k]], pure_filename, _Dest_FileTime_Extension_List[k]);
                }
            }
            catch (Exception ex)
            {
                Show_Error(ex);
            }
        }
        #endregion

        #region 폴더명 / 확장자
        public void Add_FolderName_ToStart(MainWindow main_window)
        {
            // Path.GetFileName of Ori_Path takes its last segment, so a path ending in "\trip"
            // adds "trip"; a path ending in a separator adds nothing.
            Apply_ToName(main_window, (k, fileinfo, name) => Path.GetFileName(fileinfo.Ori_Path) + name);
        }

        public void Add_FolderName_ToLast(MainWindow main_window)
        {
            Apply_ToName(main_window, (k, fileinfo, name) => name + Path.GetFileName(fileinfo.Ori_Path));
        }

        /// <summary>
        /// The old extension stays and the new one follows it ("a.txt" + "bak" -> "a.txt.bak").
        /// </summary>
        public void Add_Extension(string add_extension, MainWindow main_window)
        {
            // TrimStart removes any leading dots, so "bak", ".bak" and "..bak" all give ".bak";
            // the old extension moves into the pure name.
            Apply_ToTargets(main_window, (k, fileinfo, name, extension) => Set_Dest_Filename(fileinfo, name + extension, "." + add_extension.TrimStart('.')));
        }

        public void Modify_Extension(string new_extension, MainWindow main_window)
        {
            // Swaps only the extension: "a.txt" with "md" or ".md" becomes "a.md".
            Apply_ToTargets(main_window, (k, fileinfo, name, extension) => Set_Dest_Filename(fileinfo, name, "." + new_extension.TrimStart('.')));
        }

        public void Delete_Extension(MainWindow main_window)
        {
            // Keeps the name and drops the extension: "a.tar.gz" becomes "a.tar", as only the last
            // extension is split off.
            Apply_ToTargets(main_window, (k, fileinfo, name, extension) => Set_Dest_Filename(fileinfo, name, ""));
        }
        #endregion

        #region 직접 수정
        /// <summary>
        /// Row list_index gets modify_string (name with extension) as its new name; the
        /// all/selected mode does not apply.
        /// </summary>
        public void Modify_Directly(int list_index, string modify_string, FileInfo_List fileinfo_list)
        {
            try
            {
                // Splits at the last dot: "b.tar.gz" gives "b.tar" and ".gz"; a string without a
                // dot gets no extension. Dest_Path stays, so only the name part of the row
                // changes.
                Set_Dest_Filename(fileinfo_list._ALSADEX_FileInfo_List[list_index], Path.GetFileNameWithoutExtension(modify_string), Path.GetExtension(modify_string));
            }
            catch (Exception ex)
            {
                Show_Error(ex);
            }
        }

        public void Modify_Directly_All(MainWindow main_window, string modify_string)
        {
            // Every target gets the same name and extension; unlike the file-time edit, no running
            // number is added.
            Apply_ToTargets(main_window, (k, fileinfo, name, extension) => Set_Dest_Filename(fileinfo, Path.GetFileNameWithoutExtension(modify_string), Path.GetExtension(modify_string)));
        }
        #endregion

        #region 정렬
        /// <summary>
        /// Sorts the whole list (the all/selected mode does not apply); digit runs in names are
        /// compared as numbers, so "a2" comes before "a10". _Ori_ALSADEX_FileInfo_List gets the
        /// same order, as the two lists are paired by index.
        /// </summary>
        public void Sort_List_WithHumNum(SortKind sort_kind, FileInfo_List fileinfo_list)
        {
            Sort_List(sort_kind, fileinfo_list, true);
        }

        /// <summary>
        /// As Sort_List_WithHumNum, with names compared as plain text ("a10" before "a2").
        /// </summary>
        public void Sort_List_WithNotHumNum(SortKind sort_kind, FileInfo_List fileinfo_list)
        {
            Sort_List(sort_kind, fileinfo_list, false);
        }

        void Sort_List(SortKind sort_kind, FileInfo_List fileinfo_list, bool is_human_number)
        {
            try
            {
                // The sort runs over indexes rather than rows so that both lists can be reordered
                // by the same permutation.
                List<int> sorted_index_list = new List<int>();
                for (int i = 0; i < fileinfo_list._ALSADEX_FileInfo_List.Count; i++)
                    sorted_index_list.Add(i);

                // List.Sort is not stable, so the index tie-break in Compare is what keeps rows
                // with equal keys in their old order.
                sorted_index_list.Sort(new FileInfo_Comparer(fileinfo_list._ALSADEX_FileInfo_List, sort_kind, is_human_number));

                List<ALSADEX_FileInfo> sorted_list = new List<ALSADEX_FileInfo>();
                List<ALSADEX_FileInfo> sorted_ori_list = new List<ALSADEX_FileInfo>();
                // Rows and their Ori_* twins are collected in the new order before either list is
                // touched, since the comparer reads _ALSADEX_FileInfo_List by index while sorting.
                foreach (int i in sorted_index_list)
                {
                    sorted_list.Add(fileinfo_list._ALSADEX_FileInfo_List[i]);
                    sorted_ori_list.Add(fileinfo_list._Ori_ALSADEX_FileInfo_List[i]);
                }

                // 같은 리스트 객체를 유지 (lvName 바인딩)
                fileinfo_list._ALSADEX_FileInfo_List.Clear();
                fileinfo_list._ALSADEX_FileInfo_List.AddRange(sorted_list);
                // The original list is rebuilt with the same permutation, so entry i of both lists
                // still belongs to the same file.
                fileinfo_list._Ori_ALSADEX_FileInfo_List.Clear();
                fileinfo_list._Ori_ALSADEX_FileInfo_List.AddRange(sorted_ori_list);
            }
            catch (Exception ex)
            {
                Show_Error(ex);
            }
        }

        /// <summary>
        /// Compares list indexes by the key of sort_kind; equal keys keep their list order.
        /// </summary>
        class FileInfo_Comparer : IComparer<int>
        {
            List<ALSADEX_FileInfo> _FileInfo_List;
            SortKind _Sort_Kind;
            bool _Is_Human_Number;

            public FileInfo_Comparer(List<ALSADEX_FileInfo> fileinfo_list, SortKind sort_kind, bool is_human_number)
            {
                _FileInfo_List = fileinfo_list;
                _Sort_Kind = sort_kind;
                _Is_Human_Number = is_human_number;
            }

            /// <summary>
            /// Compares rows x and y of the list given to the constructor; that list must not
            /// change during the sort.
            /// </summary>
            public int Compare(int x, int y)
            {
                ALSADEX_FileInfo a = _FileInfo_List[x];
                ALSADEX_FileInfo b = _FileInfo_List[y];
                int result = 0;

                switch (_Sort_Kind)
                {
                    case SortKind.Asc_ByName:
                    case SortKind.Dsc_ByName:           result = Compare_String(a.Ori_Filename_Extension, b.Ori_Filename_Extension); break;
                    case SortKind.Asc_ByModifyName:
                    case SortKind.Dsc_ByModifyName:     result = Compare_String(a.Dest_Filename_Extension, b.Dest_Filename_Extension); break;
                    case SortKind.Asc_ByPath:
                    case SortKind.Dsc_ByPath:           result = Compare_String(a.Ori_Path, b.Ori_Path); break;
                    case SortKind.Asc_CreationTime:
                    case SortKind.Dsc_CreationTime:     result = a.Ori_Create_Time.CompareTo(b.Ori_Create_Time); break;
                    case SortKind.Asc_LastWriteTime:
                    case SortKind.Dsc_LastWriteTime:    result = a.Ori_LastWrite_Time.CompareTo(b.Ori_LastWrite_Time); break;
                    case SortKind.Asc_FileSize:
                    case SortKind.Dsc_FileSize:         result = a.Ori_FileSize_Num.CompareTo(b.Ori_FileSize_Num); break;
                }

                // Kinds at or after Dsc_ByName in the enum are taken as descending, and the key
                // result is negated. The index tie-break below is not negated, so equal keys keep
                // list order in both directions.
                if (_Sort_Kind >= SortKind.Dsc_ByName)
                    result = -result;

                // A kind not in the switch leaves result 0, so the list keeps its order.
                return result != 0 ? result : x.CompareTo(y);
            }

            int Compare_String(string a, string b)
            {
                // Null names compare as empty.
                a = a ?? "";
                b = b ?? "";

                if (!_Is_Human_Number)
                    return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);

                int i = 0, j = 0;
                while (i < a.Length && j < b.Length)
                {
                    // Digit runs are compared only when both sides are at one; a digit against a
                    // letter falls to the char comparison below.
                    if (char.IsDigit(a[i]) && char.IsDigit(b[j]))
                    {
                        // 숫자 구간은 숫자 크기로 비교
                        int start_i = i, start_j = j;
                        while (i < a.Length && char.IsDigit(a[i])) i++;
                        while (j < b.Length && char.IsDigit(b[j])) j++;
                        string number_a = a.Substring(start_i, i - start_i).TrimStart('0');
                        string number_b = b.Substring(start_j, j - start_j).TrimStart('0');

                        // Without leading zeros, a longer run is the larger number, and equal
                        // lengths compare digit by digit, so runs of any length work without
                        // parsing. "a2" vs "a10" is 1 digit against 2, so "a2" comes first; "007"
                        // and "7" are equal here.
                        int result = number_a.Length != number_b.Length ? number_a.Length.CompareTo(number_b.Length) : string.CompareOrdinal(number_a, number_b);
                        if (result != 0)
                            return result;
                    }
                    else
                    {
                        // Letters are compared upper-cased with invariant rules, so "B" and "b"
                        // are equal and the scan moves on.
                        int result = char.ToUpperInvariant(a[i]).CompareTo(char.ToUpperInvariant(b[j]));
                        if (result != 0)
                            return result;
                        i++;
                        j++;
                    }
                }
                // When one side runs out, the one with less left sorts first: "ab" before "abc".
                // Names equal by these rules return 0 and fall back to list order in Compare.
                return (a.Length - i).CompareTo(b.Length - j);
            }
        }
        #endregion

        #region 공통 함수
        /// <summary>
        /// Applies modify to the name (without extension) of every target; the extension stays.
        /// </summary>
        void Apply_ToName(MainWindow main_window, Func<string, string> modify)
        {
            // Wraps a name-only edit in the three-argument form.
            Apply_ToName(main_window, (k, fileinfo, name) => modify(name));
        }

        /// <summary>
        /// As above; modify also gets the target's running number k (0 = first target) and its row.
        /// </summary>
        void Apply_ToName(MainWindow main_window, Func<int, ALSADEX_FileInfo, string, string> modify)
        {
            // The result of modify becomes the new pure name, and the split-off extension is
            // written back unchanged.
            Apply_ToTargets(main_window, (k, fileinfo, name, extension) => Set_Dest_Filename(fileinfo, modify(k, fileinfo, name), extension));
        }

        /// <summary>
        /// Calls apply(k, row, name, extension) for every target in list order, k counting targets
        /// only. The current name is Dest_Filename_Extension, split as Process_FileInfo_2 does.
        /// </summary>
        void Apply_ToTargets(MainWindow main_window, Action<int, ALSADEX_FileInfo, string, string> apply)
        {
            try
            {
                // Targets are fixed before the loop, so edits within the loop do not change which
                // rows are visited.
                List<int> target_index_list = Get_Target_Index(main_window);

                for (int k = 0; k < target_index_list.Count; k++)
                {
                    ALSADEX_FileInfo fileinfo = main_window._FileInfo_List._ALSADEX_FileInfo_List[target_index_list[k]];
                    // Joining with Dest_Path and then splitting makes Path split at the last dot
                    // of the name: "a.b.txt" gives "a.b" and ".txt", and a name with no dot gets
                    // an empty extension.
                    string dest_path_filename = fileinfo.Dest_Path + "\\" + fileinfo.Dest_Filename_Extension;

                    apply(k, fileinfo, Path.GetFileNameWithoutExtension(dest_path_filename), Path.GetExtension(dest_path_filename));
                }
            }
            catch (Exception ex)
            {
                // The message box appears once; targets handled before the failure keep their new
                // names, and the rest stay unchanged.
                Show_Error(ex);
            }
        }

        /// <summary>
        /// 모든 파일, 또는 lvName 에서 선택된 파일의 인덱스 (Curr_State._Modify_Mode).
        /// </summary>
        internal List<int> Get_Target_Index(MainWindow main_window)
        {
            List<int> target_index_list = new List<int>();

            for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
            {
                // In any mode other than Modify_AllFile, a row is a target only when it matches a
                // selected lvName item.
                if (Curr_State._Modify_Mode == ModifyMode.Modify_AllFile || Is_Selected(i, main_window))
                    target_index_list.Add(i);
            }
            return target_index_list;
        }

        /// <summary>
        /// True when row idx is selected in lvName: same Ori_Filename_Extension,
        /// Dest_Filename_Extension and Ori_Path as a selected item (as in Process_FileInfo_2).
        /// </summary>
        bool Is_Selected(int idx, MainWindow main_window)
        {
            ALSADEX_FileInfo selectedItem;

            for (int i = 0; i < main_window.lvName.SelectedItems.Count; i++)
            {
                // Items are compared by value, not by reference, so a row that equals a selected
                // item in all three fields also counts as selected.
                selectedItem = (ALSADEX_FileInfo)main_window.lvName.SelectedItems[i];

                if (selectedItem.Ori_Filename_Extension == main_window._FileInfo_List._ALSADEX_FileInfo_List[idx].Ori_Filename_Extension &&
                    selectedItem.Dest_Filename_Extension == main_window._FileInfo_List._ALSADEX_FileInfo_List[idx].Dest_Filename_Extension &&
                    selectedItem.Ori_Path == main_window._FileInfo_List._ALSADEX_FileInfo_List[idx].Ori_Path)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the new name and keeps Dest_Pure_Filename and Dest_Path_Filename in step.
        /// </summary>
        internal void Set_Dest_Filename(ALSADEX_FileInfo fileinfo, string pure_filename, string extension)
        {
            // Dest_Path is not touched. The extension must start with '.' or be empty, as the
            // callers pass it.
            fileinfo.Dest_Pure_Filename = pure_filename;
            fileinfo.Dest_Filename_Extension = pure_filename + extension;
            fileinfo.Dest_Path_Filename = fileinfo.Dest_Path + "\\" + fileinfo.Dest_Filename_Extension;
        }

        /// <summary>
        /// Cuts characters start..end (1-based, inclusive; end clamped to the name). False when
        /// start lies past the name or end before start.
        /// </summary>
        bool Cut_Range(string name, int start_index, int end_index, out string cut_string, out string rest_string)
        {
            // Start is raised to 1 and end lowered to the length: on "abc", 0..2 cuts "ab" and
            // 2..9 cuts "bc".
            int start = Math.Max(start_index, 1);
            int end = Math.Min(end_index, name.Length);
            cut_string = "";
            rest_string = name;

            // Also false for an empty name, where end is at most 0.
            if (start > end)
                return false;

            cut_string = name.Substring(start - 1, end - start + 1);
            rest_string = name.Remove(start - 1, end - start + 1);
            return true;
        }

        string Delete_Range(string name, int start_index, int end_index)
        {
            string cut_string, rest_string;
            // A failed cut leaves rest_string as the whole name, so an out-of-range delete changes
            // nothing.
            Cut_Range(name, start_index, end_index, out cut_string, out rest_string);
            return rest_string;
        }

        /// <summary>
        /// Keeps (is_remain) or drops the characters of one kind; surrogate pairs count as one
        /// character.
        /// </summary>
        string Filter_Char(string name, CharKind char_kind, bool is_remain)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < name.Length; )
            {
                // A surrogate pair is read and tested as one code point, so characters outside the
                // basic plane are kept or dropped whole, never split into halves.
                int char_length = char.IsSurrogatePair(name, i) ? 2 : 1;
                string one_char = name.Substring(i, char_length);

                // is_remain true keeps matching characters; false keeps the others.
                if (Is_CharKind(one_char, char_kind) == is_remain)
                    sb.Append(one_char);

                i += char_length;
            }
            return sb.ToString();
        }

        bool Is_CharKind(string one_char, CharKind char_kind)
        {
            // A pair is combined into its code point; a single char, even a lone surrogate, uses
            // its own value.
            int code = one_char.Length == 2 ? char.ConvertToUtf32(one_char[0], one_char[1]) : one_char[0];
            // 이모지: 그림 문자 영역, 기타 기호/딩뱃, 이모지 표시 선택자와 결합 문자(ZWJ)
            bool is_emoji = (code >= 0x1F000 && code <= 0x1FAFF) || (code >= 0x2600 && code <= 0x27BF) || code == 0xFE0F || code == 0x200D;

            switch (char_kind)
            {
                case CharKind.Hangul:       return (code >= 0xAC00 && code <= 0xD7A3) || (code >= 0x1100 && code <= 0x11FF) || (code >= 0x3130 && code <= 0x318F);
                // ASCII letters only; accented Latin letters are not English here.
                case CharKind.English:      return (code >= 'a' && code <= 'z') || (code >= 'A' && code <= 'Z');
                // The emoji ranges include many symbol characters, so they are excluded here to
                // keep SpecialChar and Emoji apart.
                case CharKind.SpecialChar:  return !is_emoji && (char.IsPunctuation(one_char, 0) || char.IsSymbol(one_char, 0));
                case CharKind.Emoji:        return is_emoji;
                // Uses char.IsDigit, so decimal digits of other scripts count too, not only 0 to
                // 9.
                case CharKind.Number:       return char.IsDigit(one_char, 0);
                case CharKind.Space:        return char.IsWhiteSpace(one_char, 0);
            }
            return false;
        }

        /// <summary>
        /// Uppercases the first letter of each word (is_each_word) or of the whole name. A word
        /// starts after any character that is not a letter, digit or apostrophe.
        /// </summary>
        string Upper_FirstLetter(string name, bool is_each_word)
        {
            char[] chars = name.ToCharArray();
            bool is_word_start = true;

            for (int i = 0; i < chars.Length; i++)
            {
                // In whole-name mode the first letter found is raised and the loop stops; a
                // leading digit or symbol is skipped, so "3d model" gives "3D model".
                if (char.IsLetter(chars[i]) && (is_word_start || !is_each_word))
                {
                    chars[i] = char.ToUpper(chars[i]);
                    if (!is_each_word)
                        break;
                }
                // Set after the change, from the current char: a letter, digit or apostrophe
                // continues a word. In each-word mode, "it's 3d dog-cat" gives "It's 3d Dog-Cat".
                is_word_start = !char.IsLetterOrDigit(chars[i]) && chars[i] != '\'';
            }
            return new string(chars);
        }

        /// <summary>
        /// 엑셀 첫 시트의 첫 열 (read as wndLoadFromExcel does: no header row).
        /// </summary>
        List<string> Read_FirstColumn_FromExcel(string excel_pathfilename)
        {
            List<string> excel_string_list = new List<string>();

            // Opened read-only; the stream and reader are disposed when reading ends or throws.
            using (var stream = File.Open(excel_pathfilename, FileMode.Open, FileAccess.Read))
            {
                using (var reader = ExcelReaderFactory.CreateReader(stream))
                {
                    // UseHeaderRow false keeps the first row as data, so Excel row 1 pairs with
                    // the first target.
                    var conf = new ExcelDataSetConfiguration
                    {
                        ConfigureDataTable = _ => new ExcelDataTableConfiguration
                        {
                            UseHeaderRow = false
                        }
                    };

                    // Only the first sheet is read; a workbook with no sheets makes Tables[0]
                    // throw, which the caller catches.
                    DataTable dt = reader.AsDataSet(conf).Tables[0];
                    for (int i = 0; i < dt.Rows.Count; i++)
                        excel_string_list.Add(dt.Rows[i][0].ToString());
                }
            }
            return excel_string_list;
        }

        /// <summary>
        /// Kept out of the callers (and not inlined) so that the list-only methods name no WPF
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Show_Error(Exception ex)
        {
            // ex.ToString shows the type, message and stack trace.
            MessageBox.Show(ex.ToString());
        }
        #endregion
    }
}
