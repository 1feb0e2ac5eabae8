/*
 * Holds recorded steps as a list of OneRecord entries and keeps TextBlock items for recently used
 * record files. Each OneRecord carries the enum settings for one step, along with its integer and
 * string argument lists. Output_RecentFile_ToMenuCombobox hands the TextBlock items to the main
 * window's recent-record menu.
 */
using EasyNamer.Data;
using System.Collections.Generic;
using System.Windows.Controls;

namespace EasyNamer.Etc.Record
{
    public class OneRecord
    {
        public RecordKind _Record_Kind;
        public List<int> _Int_List;
        public List<string> _String_List;
        //選択肢レコードに挿入する自身のタイプ
        public InsertKind _Insert_Kind;
        public MoveStringKind _MoveStrinf_Kind;
        public MoveStirngLocation _MoveString_Location;
        public AddStringMethod _Add_String_Method;
        public StandardCount _Standard_Count;
        public SplitKind _Split_Kind;
        public SpaceProcess _Process_Space_Kind;

        public AddNumberDigit _Add_Number_Digit;
        public DigitCountMode _Digit_Count_Mode;
        public AddNumberLocation _AddNumber_Location;
        public AddNumberKind _AddNumber_Kind;
        public NumIncreaseLocation _Num_Increase_Location;
        public ChangeUpperLowerCase _Change_UpperLower_Case;



        public TitleToFilename _Title_To_Filename;
        public bool Is_Display_Filename;
        public FileTimeToFilenameMode _FileTime_ToFilename_Mode;
        public FileTimeToFilenameLocation _FileTime_ToFilename_Location;
        /// <summary>
        /// Only the two lists are created here; every enum field keeps its zero value until a
        /// caller sets it.
        /// </summary>
        public OneRecord()
        {
            _Int_List = new List<int>();
            _String_List = new List<string>();
        }
    }
    /// <summary>
    /// レコードをセットしていく場所
    /// </summary>
    public class Record_Data
    {
        public List<OneRecord> _Record_List;
        public List<TextBlock> _RecentRecordFile_List;
        /// <summary>
        /// Appends each TextBlock to the menu in list order without clearing the items already
        /// there, so the caller decides whether the menu needs emptying first.
        /// </summary>
        public void Output_RecentFile_ToMenuCombobox(MainWindow main_window)
        {
            for (int i = 0; i < _RecentRecordFile_List.Count; i++)
            {
                main_window.mnuRecentRecord_PathFilename.Items.Add(_RecentRecordFile_List[i]);
            }
        }
        /// <summary>
        /// Both lists start empty, so callers can add to them without a null check.
        /// </summary>
        public Record_Data()
        {
            _Record_List = new List<OneRecord>();
            _RecentRecordFile_List = new List<TextBlock>();
        }
    }
}
