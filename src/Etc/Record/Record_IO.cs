/*
 * Saves the recorded renaming steps and a list of recent record-file names as line-based text
 * files, and reads them back into a Record_Data. A record file starts with one header line. Then,
 * for each record, it has a separator line, the record's kind name, and a set of value lines that
 * depends on the kind. Write_OneRecord and Read_OneRecord must produce and consume exactly the
 * same lines in the same order, because nothing else in the file marks where one record ends and
 * the next begins. The recent-file list uses a different header line followed by one name per
 * line. Each public method catches its own exceptions, shows them in a message box and reports
 * success as a bool.
 */
namespace EasyNamer.Etc.Record
{
    using EasyNamer.Data;
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Keeps no state of its own: every method works only on the Record_Data, path, reader or
    /// writer passed to it, so one instance can serve any number of files.
    /// </summary>
    public class Record_IO
    {
        /// <summary>
        /// Returns true only when the file exists and its first line equals the header string that
        /// Save_Record_ToFile writes. A missing file gives false. So does an empty file, because
        /// ReadLine then gives null, which never equals the header. A different first line also
        /// gives false. An I/O error gives false as well, and only that case shows a message box
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Check_Version_OfRecordFile(string saving_path_filename)
        {
            string str = "";
            try
            {
                if (File.Exists(saving_path_filename))
                {
                    // Only the first line is read, and the reader is disposed before the
                    // comparison, so the file is not held open while the caller acts on the
                    // result.
                    using (StreamReader reader = new StreamReader(saving_path_filename))
                    {
                        str = reader.ReadLine();
                    }
                    // This key must stay the same as the one Save_Record_ToFile writes as its
                    // first line, or every newly saved file fails this check.
                    if (str == EasyNamer.Runtime.Hidden_Strings.Get(56062))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception exception)
            {
                // The message joins a prefix string with the full exception text, and the method
                // reports false instead of rethrowing.
                MessageBox.Show(EasyNamer.Runtime.Hidden_Strings.Get(56072) + exception.ToString());
                return false;
            }
        }

        /// <summary>
        /// Writes the whole _Record_List and replaces any existing file, because append is false.
        /// Example: two records, Delete_All and then Replace_FileName_String, produce the header, a
        /// separator, "Delete_All", a separator, "Replace_FileName_String" and that record's two
        /// strings, which is seven lines in all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Save_Record_ToFile(Record_Data record_data, string saving_path_filename)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(saving_path_filename, false))
                {
                    // Check_Version_OfRecordFile compares against this header line, while
                    // Load_Record_FromFile skips it without looking at it.
                    writer.WriteLine(EasyNamer.Runtime.Hidden_Strings.Get(56062));
                    for (int j = 0; j < record_data._Record_List.Count; j++)
                    {
                        // The separator is never parsed. Load_Record_FromFile discards exactly one
                        // line before each record, so exactly one line must be written here.
                        writer.WriteLine(EasyNamer.Runtime.Hidden_Strings.Get(56134));
                        this.Write_OneRecord(record_data, j, writer);
                    }
                    // Returning inside the using block still disposes the writer, which flushes
                    // the buffered lines. If that flush fails, the exception reaches the catch and
                    // the result becomes false.
                    return true;
                }
            }
            catch (Exception exception)
            {
                // On failure the target may already be truncated or only partly written, since the
                // writer opened it for overwrite before the error happened.
                MessageBox.Show(EasyNamer.Runtime.Hidden_Strings.Get(56166) + exception.ToString());
                return false;
            }
        }

        /// <summary>
        /// Appends the records it reads to record_data._Record_List without clearing the list
        /// first, so loading the same file twice doubles the records. It returns false with no
        /// message when the file does not exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Load_Record_FromFile(Record_Data record_data, string loading_path_filename, MainWindow main_window)
        {
            if (File.Exists(loading_path_filename))
            {
                try
                {
                    using (StreamReader reader = new StreamReader(loading_path_filename))
                    {
                        OneRecord record;
                        // Discards the header line without comparing it.
                        // Check_Version_OfRecordFile is the method that does the comparison.
                        reader.ReadLine();
                        // Every loop pass assumes a separator line comes next. The file must
                        // therefore end right after the last line of the last record: a trailing
                        // blank line starts another pass, the kind read then gets null, and
                        // Enum.Parse throws.
                        while (!reader.EndOfStream)
                        {
                            record = new OneRecord();
                            // Discards the separator line written before each record by
                            // Save_Record_ToFile.
                            reader.ReadLine();
                            this.Read_OneRecord(record, record_data, reader, main_window);
                            // A record is added only after Read_OneRecord returns, so a record
                            // that fails to parse is left out. Records read before it stay in the
                            // list even though the method then returns false.
                            record_data._Record_List.Add(record);
                        }
                    }
                    return true;
                }
                catch (Exception exception)
                {
                    // Any parse or I/O failure partway through the file ends the load here.
                    MessageBox.Show(EasyNamer.Runtime.Hidden_Strings.Get(56214) + exception.ToString());
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Works the same way as Check_Version_OfRecordFile but compares the first line against the
        /// recent-list header written by Save_RecentRecord_ToFile, which uses a different key from
        /// the record-file header. A record file therefore does not pass this check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Check_Version_OfRecentRecordFile(string saving_path_filename)
        {
            string str = "";
            try
            {
                if (File.Exists(saving_path_filename))
                {
                    using (StreamReader reader = new StreamReader(saving_path_filename))
                    {
                        str = reader.ReadLine();
                    }
                    if (str == EasyNamer.Runtime.Hidden_Strings.Get(56270))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception exception)
            {
                MessageBox.Show(EasyNamer.Runtime.Hidden_Strings.Get(56278) + exception.ToString());
                return false;
            }
        }

        /// <summary>
        /// Overwrites the file with the recent-list header followed by the Text of each TextBlock
        /// in _RecentRecordFile_List, one per line and in list order. Load_RecentRecord_FromFile
        /// then restores the entries in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Save_RecentRecord_ToFile(Record_Data record_data, string saving_path_filename)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(saving_path_filename, false))
                {
                    writer.WriteLine(EasyNamer.Runtime.Hidden_Strings.Get(56270));
                    for (int j = 0; j < record_data._RecentRecordFile_List.Count; j++)
                    {
                        // Each Text is read back by a single ReadLine, so it must hold no line
                        // break. A name with a line break would come back as two entries.
                        writer.WriteLine(record_data._RecentRecordFile_List[j].Text);
                    }
                    return true;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(EasyNamer.Runtime.Hidden_Strings.Get(56354) + exception.ToString());
                return false;
            }
        }

        /// <summary>
        /// Discards the header line without checking it, then appends one new TextBlock for each
        /// remaining line. Blank lines become entries with empty Text. Existing entries are kept,
        /// so the caller must clear the list first to avoid duplicates. Returns false with no
        /// message when the file is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Load_RecentRecord_FromFile(Record_Data record_data, string loading_path_filename)
        {
            TextBlock block;
            if (File.Exists(loading_path_filename))
            {
                try
                {
                    using (StreamReader reader = new StreamReader(loading_path_filename))
                    {
                        reader.ReadLine();
                        while (!reader.EndOfStream)
                        {
                            // TextBlock is a WPF element, so this load must run on a thread that
                            // is allowed to create WPF elements.
                            block = new TextBlock();
                            block.Text = reader.ReadLine();
                            record_data._RecentRecordFile_List.Add(block);
                        }
                    }
                    return true;
                }
                catch (Exception exception)
                {
                    MessageBox.Show(EasyNamer.Runtime.Hidden_Strings.Get(56414) + exception.ToString());
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes one record, starting with the kind name and followed by the fields that kind
        /// uses. Enum values go out as their member names through ToString, and numbers and strings
        /// go out as plain lines. Kinds without data write only the kind line. Renaming a member of
        /// any of these enums makes older files fail Enum.Parse when they are loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Write_OneRecord(Record_Data record_data, int index, StreamWriter writer)
        {
            // Every case reads the same element of _Record_List. The case chosen fixes how many
            // lines follow the kind, and Read_OneRecord relies on that count.
            switch (record_data._Record_List[index]._Record_Kind)
            {
                case RecordKind.Add_Folder:
                    // _Int_List[0] holds the number of folder strings and is written before them,
                    // so the reader knows how many lines to take. Example: a count of 3 gives the
                    // kind line, "3" and then three string lines. _String_List must hold at least
                    // that many entries, or the indexing throws and Save_Record_ToFile reports a
                    // failure.
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._Int_List[0]);
                    for (int i = 0; i < record_data._Record_List[index]._Int_List[0]; i++)
                    {
                        writer.WriteLine(record_data._Record_List[index]._String_List[i]);
                    }
                    break;

                case RecordKind.Replace_FileName_String:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._String_List[0]);
                    writer.WriteLine(record_data._Record_List[index]._String_List[1]);
                    break;

                case RecordKind.Add_StartString:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    // Add_StartString and Add_LastString share one layout: the method name and
                    // then two strings.
                    writer.WriteLine(record_data._Record_List[index]._Add_String_Method.ToString());
                    writer.WriteLine(record_data._Record_List[index]._String_List[0]);
                    writer.WriteLine(record_data._Record_List[index]._String_List[1]);
                    break;

                case RecordKind.Add_LastString:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._Add_String_Method.ToString());
                    writer.WriteLine(record_data._Record_List[index]._String_List[0]);
                    writer.WriteLine(record_data._Record_List[index]._String_List[1]);
                    break;

                case RecordKind.Insert_String:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    // Layout: insert kind, one integer, one string, which Read_OneRecord parses in
                    // that same order.
                    writer.WriteLine(record_data._Record_List[index]._Insert_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._Int_List[0]);
                    writer.WriteLine(record_data._Record_List[index]._String_List[0]);
                    break;

                // Move_String has the longest fixed layout: two enum lines, three integers and one
                // string, so seven lines follow the kind line.
                case RecordKind.Move_String:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._MoveStrinf_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._MoveString_Location.ToString());
                    writer.WriteLine(record_data._Record_List[index]._Int_List[0]);
                    writer.WriteLine(record_data._Record_List[index]._Int_List[1]);
                    writer.WriteLine(record_data._Record_List[index]._Int_List[2]);
                    writer.WriteLine(record_data._Record_List[index]._String_List[0]);
                    break;

                case RecordKind.Delete_Hangul_Only:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.Delete_English_Only:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.Delete_SpecialChar_Only:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.Delete_Emoji_Only:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.Delete_Number_Only:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.Delete_UserString_Only:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._String_List[0]);
                    break;

                case RecordKind.Delete_AllSpace:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.Delete_All:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.Remain_Hangul_Only:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.Remain_English_Only:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.Remain_SpecialChar_Only:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.Remain_Emoji_Only:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.Remain_Number_Only:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.Remain_UserString_Only:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._String_List[0]);
                    break;

                case RecordKind.Delete_Location:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    // Layout: the StandardCount name and then two integers.
                    writer.WriteLine(record_data._Record_List[index]._Standard_Count.ToString());
                    writer.WriteLine(record_data._Record_List[index]._Int_List[0]);
                    writer.WriteLine(record_data._Record_List[index]._Int_List[1]);
                    break;

                case RecordKind.Delete_Sequence:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._String_List[0]);
                    writer.WriteLine(record_data._Record_List[index]._String_List[1]);
                    break;

                case RecordKind.Delete_Number:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.Remain_OnlyNumber:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.Split_String:
                    // Unlike most kinds, Split_String writes its string before its enum, and
                    // Read_OneRecord reads them in that same order.
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._String_List[0]);
                    writer.WriteLine(record_data._Record_List[index]._Split_Kind.ToString());
                    break;

                case RecordKind.Process_Space:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._Process_Space_Kind.ToString());
                    break;

                case RecordKind.Add_Number:
                    // Add_Number writes four enum names, then three integers, then one string:
                    // eight lines after the kind.
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._Add_Number_Digit.ToString());
                    writer.WriteLine(record_data._Record_List[index]._Digit_Count_Mode.ToString());
                    writer.WriteLine(record_data._Record_List[index]._AddNumber_Location.ToString());
                    writer.WriteLine(record_data._Record_List[index]._AddNumber_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._Int_List[0]);
                    writer.WriteLine(record_data._Record_List[index]._Int_List[1]);
                    writer.WriteLine(record_data._Record_List[index]._Int_List[2]);
                    writer.WriteLine(record_data._Record_List[index]._String_List[0]);
                    break;

                case RecordKind.Increase_Number:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._Num_Increase_Location.ToString());
                    writer.WriteLine(record_data._Record_List[index]._Int_List[0]);
                    break;

                case RecordKind.ChangeUpperLowerCase:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._Change_UpperLower_Case.ToString());
                    break;

                case RecordKind.Change_Location:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._String_List[0]);
                    writer.WriteLine(record_data._Record_List[index]._Int_List[0]);
                    break;

                case RecordKind.Translate_String:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._String_List[0]);
                    writer.WriteLine(record_data._Record_List[index]._String_List[1]);
                    writer.WriteLine(record_data._Record_List[index]._String_List[2]);
                    writer.WriteLine(record_data._Record_List[index]._String_List[3]);
                    break;

                case RecordKind.TitleToFilename:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._Title_To_Filename.ToString());
                    break;

                case RecordKind.FileTime_ToFilename:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    // The bool is written as "True" or "False", which Convert.ToBoolean parses
                    // when the file is loaded.
                    writer.WriteLine(record_data._Record_List[index].Is_Display_Filename.ToString());
                    writer.WriteLine(record_data._Record_List[index]._FileTime_ToFilename_Mode.ToString());
                    writer.WriteLine(record_data._Record_List[index]._FileTime_ToFilename_Location.ToString());
                    writer.WriteLine(record_data._Record_List[index]._String_List[0]);
                    writer.WriteLine(record_data._Record_List[index]._String_List[1]);
                    writer.WriteLine(record_data._Record_List[index]._Int_List[0]);
                    break;

                case RecordKind.Change_ToDigitNum:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._Int_List[0]);
                    break;

                case RecordKind.AddFolder_Before:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.AddFolder_After:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.Add_Extension:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._String_List[0]);
                    break;

                case RecordKind.Modify_Extension:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._String_List[0]);
                    break;

                case RecordKind.Delete_Extension:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    break;

                case RecordKind.Regular_Expression:
                    writer.WriteLine(record_data._Record_List[index]._Record_Kind.ToString());
                    writer.WriteLine(record_data._Record_List[index]._String_List[0]);
                    break;
            }
        }

        /// <summary>
        /// Reads one record after its separator line has already been consumed, starting with the
        /// kind name. Each case reads the lines of the matching Write_OneRecord case in the same
        /// order. Every kind that Write_OneRecord writes with the kind line alone has either no
        /// case here or the shared empty case, so nothing more is read for it. Text that does not
        /// parse as a kind, enum member or number throws, and Load_Record_FromFile catches the
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Read_OneRecord(OneRecord record, Record_Data record_data, StreamReader reader, MainWindow main_window)
        {
            // Enum.Parse takes the member name that ToString wrote. It throws on unknown text, and
            // on null when the file ends early.
            record._Record_Kind = (RecordKind) Enum.Parse(typeof(RecordKind), reader.ReadLine());
            switch (record._Record_Kind)
            {
                case RecordKind.Add_Folder:
                    // The count is read first, then exactly that many lines, so _Int_List[0] ends
                    // up equal to the number of strings added. A count of zero or below reads no
                    // strings.
                    record._Int_List.Add(Convert.ToInt32(reader.ReadLine()));
                    for (int i = 0; i < record._Int_List[0]; i++)
                    {
                        record._String_List.Add(reader.ReadLine());
                    }
                    return;

                case RecordKind.Replace_FileName_String:
                    record._String_List.Add(reader.ReadLine());
                    record._String_List.Add(reader.ReadLine());
                    return;

                case RecordKind.Add_StartString:
                    record._Add_String_Method = (AddStringMethod) Enum.Parse(typeof(AddStringMethod), reader.ReadLine());
                    record._String_List.Add(reader.ReadLine());
                    record._String_List.Add(reader.ReadLine());
                    return;

                case RecordKind.Add_LastString:
                    record._Add_String_Method = (AddStringMethod) Enum.Parse(typeof(AddStringMethod), reader.ReadLine());
                    record._String_List.Add(reader.ReadLine());
                    record._String_List.Add(reader.ReadLine());
                    return;

                case RecordKind.Insert_String:
                    record._Insert_Kind = (InsertKind) Enum.Parse(typeof(InsertKind), reader.ReadLine());
                    record._Int_List.Add(Convert.ToInt32(reader.ReadLine()));
                    record._String_List.Add(reader.ReadLine());
                    return;

                case RecordKind.Move_String:
                    // Reads both enums and then three integers and a string, the same seven lines
                    // Write_OneRecord writes for Move_String.
                    record._MoveStrinf_Kind = (MoveStringKind) Enum.Parse(typeof(MoveStringKind), reader.ReadLine());
                    record._MoveString_Location = (MoveStirngLocation) Enum.Parse(typeof(MoveStirngLocation), reader.ReadLine());
                    record._Int_List.Add(Convert.ToInt32(reader.ReadLine()));
                    record._Int_List.Add(Convert.ToInt32(reader.ReadLine()));
                    record._Int_List.Add(Convert.ToInt32(reader.ReadLine()));
                    record._String_List.Add(reader.ReadLine());
                    return;

                // These kinds were written with no data lines, so nothing more is read. The next
                // line is left for the separator skip in Load_Record_FromFile.
                case RecordKind.Delete_Hangul_Only:
                case RecordKind.Delete_English_Only:
                case RecordKind.Delete_SpecialChar_Only:
                case RecordKind.Delete_Emoji_Only:
                case RecordKind.Delete_Number_Only:
                    return;

                case RecordKind.Delete_UserString_Only:
                    record._String_List.Add(reader.ReadLine());
                    return;

                case RecordKind.Remain_UserString_Only:
                    record._String_List.Add(reader.ReadLine());
                    return;

                case RecordKind.Delete_Location:
                    record._Standard_Count = (StandardCount) Enum.Parse(typeof(StandardCount), reader.ReadLine());
                    record._Int_List.Add(Convert.ToInt32(reader.ReadLine()));
                    record._Int_List.Add(Convert.ToInt32(reader.ReadLine()));
                    return;

                case RecordKind.Delete_Sequence:
                    record._String_List.Add(reader.ReadLine());
                    record._String_List.Add(reader.ReadLine());
                    return;

                case RecordKind.Split_String:
                    record._String_List.Add(reader.ReadLine());
                    record._Split_Kind = (SplitKind) Enum.Parse(typeof(SplitKind), reader.ReadLine());
                    return;

                case RecordKind.Process_Space:
                    record._Process_Space_Kind = (SpaceProcess) Enum.Parse(typeof(SpaceProcess), reader.ReadLine());
                    return;

                case RecordKind.Add_Number:
                    // Reads the four enum names first and then three integers and a string,
                    // matching the eight lines written for Add_Number.
                    record._Add_Number_Digit = (AddNumberDigit) Enum.Parse(typeof(AddNumberDigit), reader.ReadLine());
                    record._Digit_Count_Mode = (DigitCountMode) Enum.Parse(typeof(DigitCountMode), reader.ReadLine());
                    record._AddNumber_Location = (AddNumberLocation) Enum.Parse(typeof(AddNumberLocation), reader.ReadLine());
                    record._AddNumber_Kind = (AddNumberKind) Enum.Parse(typeof(AddNumberKind), reader.ReadLine());
                    record._Int_List.Add(Convert.ToInt32(reader.ReadLine()));
                    record._Int_List.Add(Convert.ToInt32(reader.ReadLine()));
                    record._Int_List.Add(Convert.ToInt32(reader.ReadLine()));
                    record._String_List.Add(reader.ReadLine());
                    return;

                case RecordKind.Increase_Number:
                    record._Num_Increase_Location = (NumIncreaseLocation) Enum.Parse(typeof(NumIncreaseLocation), reader.ReadLine());
                    record._Int_List.Add(Convert.ToInt32(reader.ReadLine()));
                    return;

                case RecordKind.ChangeUpperLowerCase:
                    record._Change_UpperLower_Case = (ChangeUpperLowerCase) Enum.Parse(typeof(ChangeUpperLowerCase), reader.ReadLine());
                    return;

                case RecordKind.Change_Location:
                    record._String_List.Add(reader.ReadLine());
                    record._Int_List.Add(Convert.ToInt32(reader.ReadLine()));
                    return;

                case RecordKind.Translate_String:
                    record._String_List.Add(reader.ReadLine());
                    record._String_List.Add(reader.ReadLine());
                    record._String_List.Add(reader.ReadLine());
                    record._String_List.Add(reader.ReadLine());
                    return;

                case RecordKind.TitleToFilename:
                    record._Title_To_Filename = (TitleToFilename) Enum.Parse(typeof(TitleToFilename), reader.ReadLine());
                    return;

                case RecordKind.FileTime_ToFilename:
                    // The bool comes first for this kind, ahead of both enums, two strings and one
                    // integer, matching Write_OneRecord.
                    record.Is_Display_Filename = Convert.ToBoolean(reader.ReadLine());
                    record._FileTime_ToFilename_Mode = (FileTimeToFilenameMode) Enum.Parse(typeof(FileTimeToFilenameMode), reader.ReadLine());
                    record._FileTime_ToFilename_Location = (FileTimeToFilenameLocation) Enum.Parse(typeof(FileTimeToFilenameLocation), reader.ReadLine());
                    record._String_List.Add(reader.ReadLine());
                    record._String_List.Add(reader.ReadLine());
                    record._Int_List.Add(Convert.ToInt32(reader.ReadLine()));
                    return;

                case RecordKind.Change_ToDigitNum:
                    record._Int_List.Add(Convert.ToInt32(reader.ReadLine()));
                    return;

                case RecordKind.Add_Extension:
                    record._String_List.Add(reader.ReadLine());
                    return;

                case RecordKind.Modify_Extension:
                    record._String_List.Add(reader.ReadLine());
                    return;

                case RecordKind.Regular_Expression:
                    record._String_List.Add(reader.ReadLine());
                    return;
            }
        }
    }
}
