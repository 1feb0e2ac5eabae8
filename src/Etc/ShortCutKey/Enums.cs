/*
 * Declares the named values that hotkey bindings and the rename options are built from. A
 * CombinationKey modifier and a NormalKey form one binding, and ShortCutKeyType numbers the action
 * slots those bindings belong to. The enums in EasyNamer.Data choose between options for adding
 * numbers, deleting or keeping characters, sorting, case changes and the kinds of recorded work.
 * Every enum here uses implicit values counted from zero, so the order of members is part of what
 * each value means.
 */
namespace EasyNamer.Etc.ShortCutKey
{
    /// <summary>
    /// The modifier half of a binding; None is value 0, so it is what an unassigned field of this
    /// type holds.
    /// </summary>
    public enum CombinationKey
    {
        None,
        Ctrl,
        Alt,
        Shift
    }

    /// <summary>
    /// HotKey.txt stores these by name (Enum.Parse), so the spelling of a member must not change.
    /// </summary>
    public enum NormalKey
    {
        /// <summary>
        /// Digits carry a Number_ prefix because a C# enum member name cannot begin with a digit;
        /// Number_0 is value 0 and Number_9 is value 9, and A follows as 10.
        /// </summary>
        Number_0, Number_1, Number_2, Number_3, Number_4,
        Number_5, Number_6, Number_7, Number_8, Number_9,
        A, B, C, D, E, F, G, H, I, J, K, L, M,
        N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        Insert, Home, End, Delete,
    }

    /// <summary>
    /// One member per hotkey slot; the value is the slot index into Hot_Key's lists.
    /// </summary>
    public enum ShortCutKeyType
    {
        /// <summary>
        /// Shortcut_AddFile is slot 0 and each following line adds one, so
        /// Shortcut_BtModify_Direct_2 is slot 51 and there are 52 slots in all; inserting or
        /// reordering a member would shift every later slot index, so new members belong at the
        /// end.
        /// </summary>
        Shortcut_AddFile,
        Shortcut_AddFolder,
        Shortcut_Undo,
        Shortcut_Redo,
        Shortcut_Up,
        Shortcut_Down,
        Shortcut_SortList,
        Shortcut_SelectedDelete,
        Shortcut_AllDelete,
        Shortcut_OpenSavingFolder,
        Shortcut_Run,
        Shortcut_Exit,
        Shortcut_BtReplace_String,
        Shortcut_BtAdd_Start_String,
        Shortcut_BtAdd_Last_String,
        Shortcut_BtDelete_All_String,
        Shortcut_BtDelete_Range_String1,
        Shortcut_BtDelete_Range_String2,
        Shortcut_BtSplit_String,
        Shortcut_BtAdd_Number,
        Shortcut_BtChangeUpperLowerCase,
        Shortcut_BtChangeLocation,
        Shortcut_BtLanguage_Translate,
        Shortcut_BtTitleToFilename,
        Shortcut_BtAdd_Folder_Before,
        Shortcut_BtAdd_Folder_After,
        Shortcut_BtAdd_Extension,
        Shortcut_BtModify_Extension,
        Shortcut_BtDelete_Extension,
        Shortcut_BtModify_Direct,
        Shortcut_BtLoadFromExcel,
        Shortcut_BtLoadFromTxt,
        Shortcut_btInsert_String,
        Shortcut_btDateTime_ToFilename,
        Shortcut_AddFolder_2,
        Shortcut_AddFolder_3,
        Shortcut_btNum_ToDigitNum,
        Shortcut_btMove_String,
        /// <summary>
        /// The ten Shortcut_Faverite slots run in order from 38 for _1 to 47 for _10.
        /// </summary>
        Shortcut_Faverite_1,
        Shortcut_Faverite_2,
        Shortcut_Faverite_3,
        Shortcut_Faverite_4,
        Shortcut_Faverite_5,
        Shortcut_Faverite_6,
        Shortcut_Faverite_7,
        Shortcut_Faverite_8,
        Shortcut_Faverite_9,
        Shortcut_Faverite_10,
        Shortcut_btIncrease_Number,
        Shortcut_btProcess_Space,
        Shortcut_btRegular_Expression,
        Shortcut_BtModify_Direct_2,
    }
}

namespace EasyNamer.Data
{
    public enum AddNumberDigit
    {
        None,
        Fill_Zero,
    };

    /// <summary>
    /// The _Minus kinds come after the four plain kinds, so Num_One is 0 and Num_User is 3, while
    /// Num_One_Minus is 4 and Num_Even_Minus is 6.
    /// </summary>
    public enum AddNumberKind
    {
        Num_One,
        Num_Odd,
        Num_Even,
        Num_User,
        Num_One_Minus,
        Num_Odd_Minus,
        Num_Even_Minus
    }

    public enum AddNumberLocation
    {
        NameAfter,
        NameBefore,
        FolderAfter,
        FolderBefore
    }

    public enum AddStringMethod
    {
        Input_Direct,
        Load_FromExcel,
    }

    public enum ChangeUpperLowerCase
    {
        AllUpper, 
        AllLower, 
        ExchangeUpperLower, 
        FirstChangeUpper,
        Word_FirstChangeUpper,
        Word_FirstChangeUpper_EtcNot,
    }

    /// <summary>
    /// Shares its first four names and values with RemainKind (Hangul_Only 0 through Number_Only 3)
    /// and adds All as 4; they are separate types, so a value moves between them only by an
    /// explicit cast.
    /// </summary>
    public enum DeleteKind
    {
        Hangul_Only,
        English_Only,
        SpecialChar_Only,
        Number_Only,
        All,
    }

    public enum DigitCountMode
    {
        Auto, 
        User,
    };

    public enum FileTimeToFilenameLocation
    {
        Before,
        After,
    }

    public enum FileTimeToFilenameMode
    {
        Creation_DateTime,
        Modify_DateTime,
    }

    public enum InsertKind
    {
        Insert_Direct,
        Insert_BeforeAuto,
        Insert_AfterAuto,
    }

    /// <summary>
    /// Yes is value 0, so a field of this type that is never assigned reads as Yes.
    /// </summary>
    public enum IsRenameSrcFile
    {
        Yes,
        No,
    }

    public enum ModifyMode
    {
        Modify_AllFile, 
        Modify_RegionFile,
    }

    public enum MoveStirngLocation
    {
        StandardChar_Front,
        StandardChar_Back,
    }

    public enum MoveStringKind
    {
        Standard_Digit,
        Standard_Char,
    }

    public enum NumIncreaseLocation
    {
        First, Last,
    }

    public enum ProgressBarDataSource
    {
        FromCommon, FromExcel, FromTxt,
    }

    /// <summary>
    /// Has its own Delete_ and Remain_ members, including emoji, user-string and space variants
    /// that DeleteKind and RemainKind do not have, so it cannot be cast from those enums by value.
    /// </summary>
    public enum RecordKind
    {
        Add_Folder,
        Replace_FileName_String,

        Add_StartString,
        Add_LastString,
        Insert_String,
        Move_String,

        Delete_Hangul_Only,
        Delete_English_Only,
        Delete_SpecialChar_Only,
        Delete_Emoji_Only,
        Delete_Number_Only,
        Delete_UserString_Only,
        Delete_AllSpace,
        Delete_All,

        Remain_Hangul_Only,
        Remain_English_Only,
        Remain_SpecialChar_Only,
        Remain_Emoji_Only,
        Remain_Number_Only,
        Remain_UserString_Only,

        Split_String,
        Process_Space,
        Delete_Location,
        Delete_Sequence,
        Delete_Number,
        Remain_OnlyNumber,
        Add_Number,
        Increase_Number,
        ChangeUpperLowerCase,
        Change_Location,
        TitleToFilename,
        FileTime_ToFilename,
        Change_ToDigitNum,
        AddFolder_Before,
        AddFolder_After,
        /// <summary>
        /// These three members share one line but still take consecutive values in the order
        /// written.
        /// </summary>
        Add_Extension, Modify_Extension, Delete_Extension,

        Translate_String,
        Regular_Expression,
    }

    public enum RemainKind
    {
        Hangul_Only,
        English_Only,
        SpecialChar_Only,
        Number_Only,
    };

    /// <summary>
    /// The six ascending kinds take 0 to 5 and the descending kinds take 6 to 11 in the same order,
    /// so each Dsc_ value equals its Asc_ partner plus 6; for example, Asc_FileSize is 5 and
    /// Dsc_FileSize is 11.
    /// </summary>
    public enum SortKind
    {
        Asc_ByName,
        Asc_ByModifyName,
        Asc_ByPath, 
        Asc_CreationTime,
        Asc_LastWriteTime,
        Asc_FileSize,
        
        Dsc_ByName,
        Dsc_ByModifyName,
        Dsc_ByPath,
        Dsc_CreationTime,
        Dsc_LastWriteTime,
        Dsc_FileSize,
    }

    public enum SpaceProcess
    {
        Remove_ForeFront,
        Remive_AtTheBack,
        Remove_All,
    }

    public enum SplitKind
    {
        Ramain_Front,
        Remain_Back,
    }

    public enum StandardCount
    {
        Right, 
        Reverse,
    }

    public enum TitleToFilename
    {
        Replace_ToSpace, Replace_No,
    }

    /// <summary>
    /// Off is 0 and On is 1, so the default value is Off.
    /// </summary>
    public enum WorkRecordOnOff
    {
        Off,
        On,
    }

    public enum ERROR_CAUSE
    {
        NO_FILE,
        READONLY,
        OTHERS,
    }

    /// <summary>
    /// NotReady is 0, so an InitState field starts as NotReady until something sets Ready.
    /// </summary>
    public enum InitState
    {
        NotReady,
        Ready,
    }
}
