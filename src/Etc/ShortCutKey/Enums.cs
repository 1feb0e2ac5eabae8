namespace EasyNamer.Etc.ShortCutKey
{
    public enum CombinationKey
    {
        None,
        Ctrl,
        Alt,
        Shift
    }
}

namespace EasyNamer.Data
{
    /// <summary>
    /// Fill_Zero pads the added number with leading zeros up to the digit count; None leaves it
    /// unpadded.
    /// </summary>
    public enum AddNumberDigit
    {
        None,
        Fill_Zero,
    };

    /// <summary>
    /// The Minus members pair with the plain ones (one, odd, even) and count downward instead of
    /// upward.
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

    /// <summary>
    /// Folder positions put the number next to the parent folder name rather than the file name.
    /// </summary>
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
        /// <summary>
        /// Unlike Word_FirstChangeUpper, this variant leaves the letters after each word's first
        /// letter unchanged.
        /// </summary>
        Word_FirstChangeUpper_EtcNot,
    }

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
    /// Each member names one kind of recorded rename step; the order here is also the integer
    /// value, so reordering breaks any stored record that keeps the number.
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
    /// Asc and Dsc lists mirror each other in the same order, so a descending kind sits six places
    /// after its ascending counterpart.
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
        /// <summary>
        /// Remive_AtTheBack is misspelled but must stay as is, since code referring to it by name
        /// depends on that spelling.
        /// </summary>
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

    public enum WorkRecordOnOff
    {
        Off,
        On,
    }
}
