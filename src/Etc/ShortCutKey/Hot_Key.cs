using EasyNamer.Etc.ShortCutKey;
using System.Collections.Generic;


namespace EasyNamer.Etc.ShortCutKey
{
    public class Hot_Key 
    {
        /// <summary>
        /// The path is relative, so the file is resolved against the process's current working
        /// directory, not the executable's folder. The doubled backslash is one Windows path
        /// separator in a regular string literal.
        /// </summary>
        public static string _HotKey_Saving_PathFilename = "setting\\_Hot_Key.txt";

        //설정창, 비율 설정창과 같은 특별한 기능들과는 별개로, --------
        //메인윈도우에서 항상 사용되는 핫키들
        //사용자가 수정할 수 있으며, 목록으로 정리된 이름값을 불러와서 설정창, 비율 조절 창 에서 보여줘야 한다.
        //메인윈도우에서 항상 핫키 입력을 확인해야 하므로 이 클래스는 메인윈도우 생성자에서 
        // 핫키 파일을 불러온 뒤, 그 데이터만을 이곳에 넣어주고 세팅화면에선 이 데이터만을 바탕으로 화면에 출력 및 수정해야한다.
        public static List<bool> _Enable_List = new List<bool>();
        /// <summary>
        /// Each of these lists is read by the same position. Entry i of every list describes the
        /// same function, so an entry added, removed or moved in one list must be matched in all
        /// the others. If not, names, flags and keys drift apart without any error.
        /// </summary>
        public static List<int> _Index_List = new List<int>();
        public static List<string> _Name_List = new List<string>();
        public static List<bool> _CombiKey_Ctrl_List = new List<bool>();
        public static List<bool> _CombiKey_Shift_List = new List<bool>();
        public static List<bool> _CombiKey_Alt_List = new List<bool>();
        /// <summary>
        /// The main key alone does not identify a shortcut. The main key together with the three
        /// modifier flags does, so one main key can serve several functions. For example, Insert is
        /// Ctrl+Insert at entry 0 and Ctrl+Shft+Insert at entry 1.
        /// </summary>
        public static List<NormalKey> _NormalKey_List = new List<NormalKey>();
        
        /// 각 기능별로 키값 개별설정 가능 : 리스트 형으로 정리

        //기본 단축키/기능활성화 설정 확인 용
        //--------------------------------------------------
        public static readonly int _Total_Hotkey_Count = 52;

        //최초 사용시 아무것도 없을때 사용 : 단축키 기능 모두 체크돼있음
        //위 테이블 내용 적용
        public static void Set_DefaultEnable()
        {
            // The first Add lands at position 0. This method, like the other Set_Default methods,
            // only appends, so it assumes the list starts empty. Calling it a second time would
            // double the list and shift nothing back into line.
            _Enable_List.Add(true);  //_TYPE_1_ExtensionFixName = a
            _Enable_List.Add(true);   //_TYPE_1_ExtensionRemove = b
            _Enable_List.Add(true);    //_TYPE_2_Extract = c
            _Enable_List.Add(true);     //_TYPE_2_Remove = d
            _Enable_List.Add(true);      //_TYPE_2_EmptyFixEdge =e
            _Enable_List.Add(true);       //_TYPE_2_EmptyFixAll = f
            _Enable_List.Add(true);        //_TYPE_2_Trim = g
            _Enable_List.Add(true);        //_TYPE_2_RemoveAll = 
            _Enable_List.Add(true);       //_TYPE_2_RemoveAll_ForArt = 
            _Enable_List.Add(true);      //_TYPE_2_RemoveDups = 
            _Enable_List.Add(true);      //_TYPE_3_OutMode_ToTop =
            _Enable_List.Add(true);     //_TYPE_3_OutMode_ToBottom =
            _Enable_List.Add(true);    //_TYPE_3_OutMode_ToSplitter = h
            _Enable_List.Add(true);     //_TYPE_3_OutMode_EraseToSplitter = 
            _Enable_List.Add(true);    //_TYPE_3_OutMode_RemoveToSplitter =
            _Enable_List.Add(true);   //_TYPE_3_OutMode_Replace = i
            _Enable_List.Add(true);  //_TYPE_3_OutMode_ReplaceToSplitter = j
            _Enable_List.Add(true); //_TYPE_3_OutMode_Set = k
            _Enable_List.Add(true);  //_DUPFRE_1_Set = l
            _Enable_List.Add(true);   //_DUPFRE_2_Create = m
            _Enable_List.Add(true);    //_DUPFRE_2_Include_Original_Selector = n
            _Enable_List.Add(true);     //_DUPFRE_2_Start_Number_Selector = o
            _Enable_List.Add(true);      //_DUPFRE_2_Seperator_Selector = p
            _Enable_List.Add(true);       //_DUPFRE_2_Digit_Selector =
            _Enable_List.Add(true);       //_DUPFRE_2_Include_Original = 
            _Enable_List.Add(true);        //_DUPFRE_2_Remove = q
            _Enable_List.Add(true);       //_DUPFRE_2_Keep_All = r
            _Enable_List.Add(true);      //_DUPFRE_2_Keep_Latest = s
            _Enable_List.Add(true);       //_MEDIA_Artist_Title_Editor = t
            _Enable_List.Add(true);        //_MEDIA_Artist_Title_Extract = 
            _Enable_List.Add(true);        //_MEDIA_Name_Size_File = 
            _Enable_List.Add(true);        //_MEDIA_File_Move = 
            _Enable_List.Add(true);        //_BTOP_1_Product_Artist = u
            _Enable_List.Add(true);       //_BTOP_1_Product_Title = v
            _Enable_List.Add(true);      //_BTOP_1_Size = w
            _Enable_List.Add(true);      //_BTOP_2_Selector =
            _Enable_List.Add(true);      //_BTOP_3_Remove_after_Convert =
            _Enable_List.Add(true);      //_BTOP_3_Add_Link = x
            _Enable_List.Add(true);     //_BTOP_3_Translate_Size = y
            _Enable_List.Add(true);    //_BTOP_3_Add_Folder =
            _Enable_List.Add(true);   //SETTING_WINDOW_OPEN = z
            _Enable_List.Add(true);    //Ratio_WINDOW_OPEN = 0
            _Enable_List.Add(true);       //SELECT_FILES_2 = 1
            _Enable_List.Add(true);       //SELECT_FOLDERS_2 = 2
            _Enable_List.Add(true);       //CLOSE_WINDOW = 3
            _Enable_List.Add(true);       //WINDOW_RESET = 4
            _Enable_List.Add(true);       //TAB_PREV = 5
            _Enable_List.Add(true);       //TAB_NEXT_2 = 6
            _Enable_List.Add(true);       //TAB_AUTOMATIC = 7
            _Enable_List.Add(true);       //TAB_AUTOMATIC_EXTEND = 8
            _Enable_List.Add(true);       //TAB_REMOVE = 9
            // This is position 51, the last entry. Any new function must be appended in the same
            // place in every default table and counted in _Total_Hotkey_Count.
            _Enable_List.Add(true);       //TAB_REMOVE_ALL = 
        }

        
        //메인 윈도우에서 리스트 순서대로 상수값 부여방식이라 완전 바껴버린다.
        //즉 작성자의 멘탈에 의존한 상수값 부여가 필요하다.
        public static void Set_Index()
        {
            // The index of a function is its position in the lists, from 0 to _Total_Hotkey_Count
            // - 1. Inserting a function in the middle renumbers every later one. Any fixed number
            // the main window uses for a function then points at a different function.
            for (int i = 0; i < _Total_Hotkey_Count; i++)
            {
                // This appends like the other setters, so calling it on a list that already holds
                // indices adds a second run starting again from 0.
                _Index_List.Add(i);
            }
        }

   


        //최초 사용시 한글로 출력될 이름값
        public static void Set_DefaultName()
        {
            // These are internal identifiers, not translated text. The order here must match the
            // other default tables line for line, because Get_Hotkey_WithKeyNum looks all of them
            // up by the same number.
            _Name_List.Add("_TYPE_1_ExtensionFixName");  //_TYPE_1_ExtensionFixName = a
            _Name_List.Add("_TYPE_1_ExtensionRemove"); //_TYPE_1_ExtensionRemove = b
            _Name_List.Add("_TYPE_2_Extract");  //_TYPE_2_Extract = c
            _Name_List.Add("_TYPE_2_Remove"); //_TYPE_2_Remove = d
            _Name_List.Add("_TYPE_2_EmptyFixEdge"); //_TYPE_2_EmptyFixEdge =e
            _Name_List.Add("_TYPE_2_EmptyFixAll"); //_TYPE_2_EmptyFixAll = f
            _Name_List.Add("_TYPE_2_Trim");  //_TYPE_2_Trim = g
            _Name_List.Add("_TYPE_2_RemoveAll"); //_TYPE_2_RemoveAll = 
            _Name_List.Add("_TYPE_2_RemoveAll_ForArt"); //_TYPE_2_RemoveAll_ForArt = 
            _Name_List.Add("_TYPE_2_RemoveDups"); //_TYPE_2_RemoveDups = 
            _Name_List.Add("_TYPE_3_OutMode_ToTop"); //_TYPE_3_OutMode_ToTop =
            _Name_List.Add("_TYPE_3_OutMode_ToBottom"); //_TYPE_3_OutMode_ToBottom =
            _Name_List.Add("_TYPE_3_OutMode_ToSplitter"); //_TYPE_3_OutMode_ToSplitter = h
            _Name_List.Add("_TYPE_3_OutMode_EraseToSplitter"); //_TYPE_3_OutMode_EraseToSplitter = 
            _Name_List.Add("_TYPE_3_OutMode_RemoveToSplitter"); //_TYPE_3_OutMode_RemoveToSplitter =
            _Name_List.Add("_TYPE_3_OutMode_Replace");  //_TYPE_3_OutMode_Replace = i
            _Name_List.Add("_TYPE_3_OutMode_ReplaceToSplitter");  //_TYPE_3_OutMode_ReplaceToSplitter = j
            _Name_List.Add("_TYPE_3_OutMode_Set"); //_TYPE_3_OutMode_Set = k
            _Name_List.Add("_DUPFRE_1_Set");  //_DUPFRE_1_Set = l
            _Name_List.Add("_DUPFRE_2_Create"); //_DUPFRE_2_Create = m
            _Name_List.Add("_DUPFRE_2_Include_Original_Selector");  //_DUPFRE_2_Include_Original_Selector = n
            _Name_List.Add("_DUPFRE_2_Start_Number_Selector"); //_DUPFRE_2_Start_Number_Selector = o
            _Name_List.Add("_DUPFRE_2_Seperator_Selector"); //_DUPFRE_2_Seperator_Selector = p
            _Name_List.Add("_DUPFRE_2_Digit_Selector"); //_DUPFRE_2_Digit_Selector =
            _Name_List.Add("_DUPFRE_2_Include_Original"); //_DUPFRE_2_Include_Original = 
            _Name_List.Add("_DUPFRE_2_Remove"); //_DUPFRE_2_Remove = q
            _Name_List.Add("_DUPFRE_2_Keep_All"); //_DUPFRE_2_Keep_All = r
            _Name_List.Add("_DUPFRE_2_Keep_Latest"); //_DUPFRE_2_Keep_Latest = s
            _Name_List.Add("_MEDIA_Artist_Title_Editor");  //_MEDIA_Artist_Title_Editor = t
            _Name_List.Add("_MEDIA_Artist_Title_Extract"); //_MEDIA_Artist_Title_Extract = 
            _Name_List.Add("_MEDIA_Name_Size_File");  //_MEDIA_Name_Size_File = 
            _Name_List.Add("_MEDIA_File_Move");  //_MEDIA_File_Move = 
            _Name_List.Add("_BTOP_1_Product_Artist");  //_BTOP_1_Product_Artist = u
            _Name_List.Add("_BTOP_1_Product_Title"); //_BTOP_1_Product_Title = v
            _Name_List.Add("_BTOP_1_Size"); //_BTOP_1_Size = w
            _Name_List.Add("_BTOP_2_Selector"); //_BTOP_2_Selector =
            _Name_List.Add("_BTOP_3_Remove_after_Convert"); //_BTOP_3_Remove_after_Convert =
            _Name_List.Add("_BTOP_3_Add_Link"); //_BTOP_3_Add_Link = x
            _Name_List.Add("_BTOP_3_Translate_Size"); //_BTOP_3_Translate_Size = y
            _Name_List.Add("_BTOP_3_Add_Folder"); //_BTOP_3_Add_Folder =
            _Name_List.Add("SETTING_WINDOW_OPEN"); //SETTING_WINDOW_OPEN = z
            _Name_List.Add("Ratio_WINDOW_OPEN"); //Ratio_WINDOW_OPEN = 0
            _Name_List.Add("SELECT_FILES_2"); //SELECT_FILES_2 = 1
            _Name_List.Add("SELECT_FOLDERS_2"); //SELECT_FOLDERS_2 = 2
            _Name_List.Add("CLOSE_WINDOW"); //CLOSE_WINDOW = 3
            _Name_List.Add("WINDOW_RESET"); //WINDOW_RESET = 4
            _Name_List.Add("TAB_PREV"); //TAB_PREV = 5
            _Name_List.Add("TAB_NEXT_2"); //TAB_NEXT_2 = 6
            _Name_List.Add("TAB_AUTOMATIC"); //TAB_AUTOMATIC = 7
            _Name_List.Add("TAB_AUTOMATIC_EXTEND"); //TAB_AUTOMATIC_EXTEND = 8
            _Name_List.Add("TAB_REMOVE"); //TAB_REMOVE = 9
            _Name_List.Add("TAB_REMOVE_ALL"); //TAB_REMOVE_ALL = 
        }
        

        //최초 사용시 단축키의 Ctrl 부분 체크여부
        //위 테이블 내용 적용
        public static void Set_DefaultCtrl()
        {
            // A true value puts "Ctrl+" at the front of the displayed text for that position. The
            // modifier text is always built in the order Ctrl, Shift, Alt, whatever order the keys
            // are pressed in.
            _CombiKey_Ctrl_List.Add(true);  //_TYPE_1_ExtensionFixName = a
            _CombiKey_Ctrl_List.Add(true); //_TYPE_1_ExtensionRemove = b
            _CombiKey_Ctrl_List.Add(true);  //_TYPE_2_Extract = c
            _CombiKey_Ctrl_List.Add(true); //_TYPE_2_Remove = d
            _CombiKey_Ctrl_List.Add(true); //_TYPE_2_EmptyFixEdge =e
            _CombiKey_Ctrl_List.Add(true); //_TYPE_2_EmptyFixAll = f
            _CombiKey_Ctrl_List.Add(true);  //_TYPE_2_Trim = g
            // Position 7 has no modifier in any of the three tables, so its default shortcut is
            // plain Delete. Position 8 combines Delete with Ctrl and Shift.
            _CombiKey_Ctrl_List.Add(false); //_TYPE_2_RemoveAll = 
            _CombiKey_Ctrl_List.Add(true); //_TYPE_2_RemoveAll_ForArt = 
            _CombiKey_Ctrl_List.Add(true); //_TYPE_2_RemoveDups = 
            _CombiKey_Ctrl_List.Add(true); //_TYPE_3_OutMode_ToTop =
            _CombiKey_Ctrl_List.Add(false); //_TYPE_3_OutMode_ToBottom =
            _CombiKey_Ctrl_List.Add(false); //_TYPE_3_OutMode_ToSplitter = h
            _CombiKey_Ctrl_List.Add(false); //_TYPE_3_OutMode_EraseToSplitter = 
            _CombiKey_Ctrl_List.Add(false); //_TYPE_3_OutMode_RemoveToSplitter =
            _CombiKey_Ctrl_List.Add(false);  //_TYPE_3_OutMode_Replace = i
            _CombiKey_Ctrl_List.Add(false);  //_TYPE_3_OutMode_ReplaceToSplitter = j
            _CombiKey_Ctrl_List.Add(false); //_TYPE_3_OutMode_Set = k
            _CombiKey_Ctrl_List.Add(false);  //_DUPFRE_1_Set = l
            _CombiKey_Ctrl_List.Add(false); //_DUPFRE_2_Create = m
            _CombiKey_Ctrl_List.Add(false);  //_DUPFRE_2_Include_Original_Selector = n
            _CombiKey_Ctrl_List.Add(false); //_DUPFRE_2_Start_Number_Selector = o
            _CombiKey_Ctrl_List.Add(true); //_DUPFRE_2_Seperator_Selector = p
            _CombiKey_Ctrl_List.Add(false); //_DUPFRE_2_Digit_Selector =
            _CombiKey_Ctrl_List.Add(false); //_DUPFRE_2_Include_Original = 
            _CombiKey_Ctrl_List.Add(false); //_DUPFRE_2_Remove = q
            _CombiKey_Ctrl_List.Add(false); //_DUPFRE_2_Keep_All = r
            _CombiKey_Ctrl_List.Add(false); //_DUPFRE_2_Keep_Latest = s
            _CombiKey_Ctrl_List.Add(false);  //_MEDIA_Artist_Title_Editor = t
            _CombiKey_Ctrl_List.Add(false); //_MEDIA_Artist_Title_Extract = 
            _CombiKey_Ctrl_List.Add(false); //_MEDIA_Name_Size_File = 
            _CombiKey_Ctrl_List.Add(false); //_MEDIA_File_Move = 
            _CombiKey_Ctrl_List.Add(false);  //_BTOP_1_Product_Artist = u
            _CombiKey_Ctrl_List.Add(false); //_BTOP_1_Product_Title = v
            _CombiKey_Ctrl_List.Add(true); //_BTOP_1_Size = w
            _CombiKey_Ctrl_List.Add(true); //_BTOP_2_Selector =
            _CombiKey_Ctrl_List.Add(false); //_BTOP_3_Remove_after_Convert =
            _CombiKey_Ctrl_List.Add(false); //_BTOP_3_Add_Link = x
            _CombiKey_Ctrl_List.Add(true); //_BTOP_3_Translate_Size = y
            _CombiKey_Ctrl_List.Add(true); //_BTOP_3_Add_Folder =
            _CombiKey_Ctrl_List.Add(true); //SETTING_WINDOW_OPEN = z
            _CombiKey_Ctrl_List.Add(true); //Ratio_WINDOW_OPEN = 0
            _CombiKey_Ctrl_List.Add(true); //SELECT_FILES_2 = 1
            _CombiKey_Ctrl_List.Add(true); //SELECT_FOLDERS_2 = 2
            _CombiKey_Ctrl_List.Add(true); //CLOSE_WINDOW = 3
            _CombiKey_Ctrl_List.Add(true); //WINDOW_RESET = 4
            _CombiKey_Ctrl_List.Add(true); //TAB_PREV = 5
            _CombiKey_Ctrl_List.Add(true); //TAB_NEXT_2 = 6
            _CombiKey_Ctrl_List.Add(false); //TAB_AUTOMATIC = 7
            _CombiKey_Ctrl_List.Add(false); //TAB_AUTOMATIC_EXTEND = 8
            _CombiKey_Ctrl_List.Add(false); //TAB_REMOVE = 9
            _CombiKey_Ctrl_List.Add(false); //TAB_REMOVE_ALL = 
        }



        //최초 사용시 단축키의 Shift 부분 체크여부
        //위 테이블 내용 적용
        public static void Set_DefaultShift()
        {
            // A true value adds "Shft+" after any "Ctrl+". For example, position 1 is Ctrl with
            // Shift and Insert, which gives "Ctrl+Shft+Insert".
            _CombiKey_Shift_List.Add(false);  //_TYPE_1_ExtensionFixName = a
            _CombiKey_Shift_List.Add(true); //_TYPE_1_ExtensionRemove = b
            _CombiKey_Shift_List.Add(false);  //_TYPE_2_Extract = c
            _CombiKey_Shift_List.Add(false); //_TYPE_2_Remove = d
            _CombiKey_Shift_List.Add(false); //_TYPE_2_EmptyFixEdge =e
            _CombiKey_Shift_List.Add(false); //_TYPE_2_EmptyFixAll = f
            _CombiKey_Shift_List.Add(false);  //_TYPE_2_Trim = g
            _CombiKey_Shift_List.Add(false); //_TYPE_2_RemoveAll = 
            _CombiKey_Shift_List.Add(true); //_TYPE_2_RemoveAll_ForArt = 
            _CombiKey_Shift_List.Add(false); //_TYPE_2_RemoveDups = 
            _CombiKey_Shift_List.Add(true); //_TYPE_3_OutMode_ToTop =
            _CombiKey_Shift_List.Add(false); //_TYPE_3_OutMode_ToBottom =
            _CombiKey_Shift_List.Add(false); //_TYPE_3_OutMode_ToSplitter = h
            _CombiKey_Shift_List.Add(false); //_TYPE_3_OutMode_EraseToSplitter = 
            _CombiKey_Shift_List.Add(false); //_TYPE_3_OutMode_RemoveToSplitter =
            _CombiKey_Shift_List.Add(true);  //_TYPE_3_OutMode_Replace = i
            _CombiKey_Shift_List.Add(false);  //_TYPE_3_OutMode_ReplaceToSplitter = j
            _CombiKey_Shift_List.Add(false); //_TYPE_3_OutMode_Set = k
            _CombiKey_Shift_List.Add(false);  //_DUPFRE_1_Set = l
            _CombiKey_Shift_List.Add(false); //_DUPFRE_2_Create = m
            _CombiKey_Shift_List.Add(false);  //_DUPFRE_2_Include_Original_Selector = n
            _CombiKey_Shift_List.Add(false); //_DUPFRE_2_Start_Number_Selector = o
            _CombiKey_Shift_List.Add(false); //_DUPFRE_2_Seperator_Selector = p
            _CombiKey_Shift_List.Add(false); //_DUPFRE_2_Digit_Selector =
            _CombiKey_Shift_List.Add(false); //_DUPFRE_2_Include_Original = 
            _CombiKey_Shift_List.Add(false); //_DUPFRE_2_Remove = q
            _CombiKey_Shift_List.Add(false); //_DUPFRE_2_Keep_All = r
            _CombiKey_Shift_List.Add(false); //_DUPFRE_2_Keep_Latest = s
            _CombiKey_Shift_List.Add(false);  //_MEDIA_Artist_Title_Editor = t
            _CombiKey_Shift_List.Add(false); //_MEDIA_Artist_Title_Extract = 
            _CombiKey_Shift_List.Add(false); //_MEDIA_Name_Size_File = 
            _CombiKey_Shift_List.Add(false); //_MEDIA_File_Move = 
            _CombiKey_Shift_List.Add(false);  //_BTOP_1_Product_Artist = u
            _CombiKey_Shift_List.Add(false); //_BTOP_1_Product_Title = v
            _CombiKey_Shift_List.Add(false); //_BTOP_1_Size = w
            _CombiKey_Shift_List.Add(false); //_BTOP_2_Selector =
            _CombiKey_Shift_List.Add(false); //_BTOP_3_Remove_after_Convert =
            _CombiKey_Shift_List.Add(false); //_BTOP_3_Add_Link = x
            _CombiKey_Shift_List.Add(false); //_BTOP_3_Translate_Size = y
            _CombiKey_Shift_List.Add(false); //_BTOP_3_Add_Folder =
            _CombiKey_Shift_List.Add(false); //SETTING_WINDOW_OPEN = z
            _CombiKey_Shift_List.Add(false); //Ratio_WINDOW_OPEN = 0
            _CombiKey_Shift_List.Add(false); //SELECT_FILES_2 = 1
            _CombiKey_Shift_List.Add(false); //SELECT_FOLDERS_2 = 2
            _CombiKey_Shift_List.Add(false); //CLOSE_WINDOW = 3
            _CombiKey_Shift_List.Add(false); //WINDOW_RESET = 4
            _CombiKey_Shift_List.Add(false); //TAB_PREV = 5
            _CombiKey_Shift_List.Add(false); //TAB_NEXT_2 = 6
            _CombiKey_Shift_List.Add(false); //TAB_AUTOMATIC = 7
            _CombiKey_Shift_List.Add(false); //TAB_AUTOMATIC_EXTEND = 8
            // Positions 50 and 51 use Shift together with Alt and no Ctrl. With their main keys R
            // and Number_7 they read "Shft+Alt+R" and "Shft+Alt+NumPad7".
            _CombiKey_Shift_List.Add(true);      //TAB_REMOVE = 9
            _CombiKey_Shift_List.Add(true); //TAB_REMOVE_ALL = 
        }


        //최초 사용시 단축키의 Alt 부분 체크여부
        //위 테이블 내용 적용
        public static void Set_DefaultAlt()
        {
            // A true value adds "Alt+" after any Ctrl and Shift text.
            _CombiKey_Alt_List.Add(false);  //_TYPE_1_ExtensionFixName = a
            _CombiKey_Alt_List.Add(false); //_TYPE_1_ExtensionRemove = b
            _CombiKey_Alt_List.Add(false);  //_TYPE_2_Extract = c
            _CombiKey_Alt_List.Add(false); //_TYPE_2_Remove = d
            _CombiKey_Alt_List.Add(false); //_TYPE_2_EmptyFixEdge =e
            _CombiKey_Alt_List.Add(false); //_TYPE_2_EmptyFixAll = f
            _CombiKey_Alt_List.Add(false);  //_TYPE_2_Trim = g
            _CombiKey_Alt_List.Add(false); //_TYPE_2_RemoveAll = 
            _CombiKey_Alt_List.Add(false); //_TYPE_2_RemoveAll_ForArt = 
            _CombiKey_Alt_List.Add(false); //_TYPE_2_RemoveDups = 
            _CombiKey_Alt_List.Add(false); //_TYPE_3_OutMode_ToTop =
            // From position 11 through 33, Alt is on. Most of these entries have Ctrl off, so they
            // read as Alt plus a main key. For example, position 16 is Alt with Number_1, which
            // gives "Alt+NumPad1".
            _CombiKey_Alt_List.Add(true); //_TYPE_3_OutMode_ToBottom =
            _CombiKey_Alt_List.Add(true); //_TYPE_3_OutMode_ToSplitter = h
            _CombiKey_Alt_List.Add(true); //_TYPE_3_OutMode_EraseToSplitter = 
            _CombiKey_Alt_List.Add(true); //_TYPE_3_OutMode_RemoveToSplitter =
            _CombiKey_Alt_List.Add(true);  //_TYPE_3_OutMode_Replace = i
            _CombiKey_Alt_List.Add(true);  //_TYPE_3_OutMode_ReplaceToSplitter = j
            _CombiKey_Alt_List.Add(true); //_TYPE_3_OutMode_Set = k
            _CombiKey_Alt_List.Add(true);  //_DUPFRE_1_Set = l
            _CombiKey_Alt_List.Add(true); //_DUPFRE_2_Create = m
            _CombiKey_Alt_List.Add(true);  //_DUPFRE_2_Include_Original_Selector = n
            _CombiKey_Alt_List.Add(true); //_DUPFRE_2_Start_Number_Selector = o
            _CombiKey_Alt_List.Add(true); //_DUPFRE_2_Seperator_Selector = p
            _CombiKey_Alt_List.Add(true); //_DUPFRE_2_Digit_Selector =
            _CombiKey_Alt_List.Add(true); //_DUPFRE_2_Include_Original = 
            _CombiKey_Alt_List.Add(true); //_DUPFRE_2_Remove = q
            _CombiKey_Alt_List.Add(true); //_DUPFRE_2_Keep_All = r
            _CombiKey_Alt_List.Add(true); //_DUPFRE_2_Keep_Latest = s
            _CombiKey_Alt_List.Add(true);  //_MEDIA_Artist_Title_Editor = t
            _CombiKey_Alt_List.Add(true); //_MEDIA_Artist_Title_Extract = 
            _CombiKey_Alt_List.Add(true); //_MEDIA_Name_Size_File = 
            _CombiKey_Alt_List.Add(true); //_MEDIA_File_Move = 
            _CombiKey_Alt_List.Add(true);  //_BTOP_1_Product_Artist = u
            _CombiKey_Alt_List.Add(true); //_BTOP_1_Product_Title = v
            _CombiKey_Alt_List.Add(false); //_BTOP_1_Size = w
            _CombiKey_Alt_List.Add(false); //_BTOP_2_Selector =
            _CombiKey_Alt_List.Add(true); //_BTOP_3_Remove_after_Convert =
            _CombiKey_Alt_List.Add(true); //_BTOP_3_Add_Link = x
            _CombiKey_Alt_List.Add(false); //_BTOP_3_Translate_Size = y
            _CombiKey_Alt_List.Add(false); //_BTOP_3_Add_Folder =
            _CombiKey_Alt_List.Add(false); //SETTING_WINDOW_OPEN = z
            _CombiKey_Alt_List.Add(false); //Ratio_WINDOW_OPEN = 0
            _CombiKey_Alt_List.Add(false); //SELECT_FILES_2 = 1
            _CombiKey_Alt_List.Add(false); //SELECT_FOLDERS_2 = 2
            _CombiKey_Alt_List.Add(false); //CLOSE_WINDOW = 3
            _CombiKey_Alt_List.Add(false); //WINDOW_RESET = 4
            _CombiKey_Alt_List.Add(false); //TAB_PREV = 5
            _CombiKey_Alt_List.Add(false); //TAB_NEXT_2 = 6
            _CombiKey_Alt_List.Add(true); //TAB_AUTOMATIC = 7
            _CombiKey_Alt_List.Add(true); //TAB_AUTOMATIC_EXTEND = 8
            _CombiKey_Alt_List.Add(true);      //TAB_REMOVE = 9
            _CombiKey_Alt_List.Add(true); //TAB_REMOVE_ALL = 
        }


        //최초 사용시 단축키의 일반키 부분
        //위 테이블 내용 적용
        public static void Set_DefaultNormalkey()
        {
            // Values come from NormalKey. Get_Hotkey_WithKeyNum shows any member other than
            // Number_0 to Number_9 by its enum name, so renaming a NormalKey member also changes
            // the text shown on screen.
            _NormalKey_List.Add(NormalKey.Insert); //_TYPE_1_ExtensionFixName = a 
            _NormalKey_List.Add(NormalKey.Insert);  //_TYPE_1_ExtensionRemove = b
            _NormalKey_List.Add(NormalKey.Z); //_TYPE_2_Extract = c
            _NormalKey_List.Add(NormalKey.Y);  //_TYPE_2_Remove = d
            _NormalKey_List.Add(NormalKey.I); //_TYPE_2_EmptyFixEdge =e
            _NormalKey_List.Add(NormalKey.K); //_TYPE_2_EmptyFixAll = f
            _NormalKey_List.Add(NormalKey.L);  //_TYPE_2_Trim = g
            _NormalKey_List.Add(NormalKey.Delete);  //_TYPE_2_RemoveAll = 
            _NormalKey_List.Add(NormalKey.Delete);  //_TYPE_2_RemoveAll_ForArt = 
            _NormalKey_List.Add(NormalKey.O);  //_TYPE_2_RemoveDups = 
            _NormalKey_List.Add(NormalKey.R);  //_TYPE_3_OutMode_ToTop = 
            _NormalKey_List.Add(NormalKey.X);  //_TYPE_3_OutMode_ToBottom =
            _NormalKey_List.Add(NormalKey.R);  //_TYPE_3_OutMode_ToSplitter = h
            _NormalKey_List.Add(NormalKey.A); //_TYPE_3_OutMode_EraseToSplitter =
            _NormalKey_List.Add(NormalKey.L); //_TYPE_3_OutMode_RemoveToSplitter = 
            _NormalKey_List.Add(NormalKey.D); //_TYPE_3_OutMode_Replace = i
            // Number_n members are shown as "NumPad" plus the digit, not by their enum name.
            _NormalKey_List.Add(NormalKey.Number_1); //_TYPE_3_OutMode_ReplaceToSplitter = j
            _NormalKey_List.Add(NormalKey.Number_2); //_TYPE_3_OutMode_Set = k
            _NormalKey_List.Add(NormalKey.P); //_DUPFRE_1_Set = l
            _NormalKey_List.Add(NormalKey.N); //_DUPFRE_2_Create = m
            _NormalKey_List.Add(NormalKey.C); //_DUPFRE_2_Include_Original_Selector = n
            _NormalKey_List.Add(NormalKey.G); //_DUPFRE_2_Start_Number_Selector = o
            _NormalKey_List.Add(NormalKey.T); //_DUPFRE_2_Seperator_Selector = p
            _NormalKey_List.Add(NormalKey.T); //_DUPFRE_2_Digit_Selector =
            _NormalKey_List.Add(NormalKey.S); //_DUPFRE_2_Include_Original = 
            _NormalKey_List.Add(NormalKey.U); //_DUPFRE_2_Remove = q
            _NormalKey_List.Add(NormalKey.V); //_DUPFRE_2_Keep_All = r
            _NormalKey_List.Add(NormalKey.W); //_DUPFRE_2_Keep_Latest = s
            _NormalKey_List.Add(NormalKey.Number_6); //_MEDIA_Artist_Title_Editor = t
            _NormalKey_List.Add(NormalKey.Number_7); //_MEDIA_Artist_Title_Extract = 
            _NormalKey_List.Add(NormalKey.Number_8); //_MEDIA_Name_Size_File = 
            _NormalKey_List.Add(NormalKey.Number_9); //_MEDIA_File_Move = 
            _NormalKey_List.Add(NormalKey.Number_3); //_BTOP_1_Product_Artist = u
            _NormalKey_List.Add(NormalKey.Number_4); //_BTOP_1_Product_Title = v
            _NormalKey_List.Add(NormalKey.Number_2); //_BTOP_1_Size = w
            _NormalKey_List.Add(NormalKey.Number_3); //_BTOP_2_Selector =
            _NormalKey_List.Add(NormalKey.Number_5); //_BTOP_3_Remove_after_Convert =
            _NormalKey_List.Add(NormalKey.M); //_BTOP_3_Add_Link = x
            // F1 through F10 fall through to the enum name, so they display as "F1" to "F10" after
            // any modifiers.
            _NormalKey_List.Add(NormalKey.F1); //_BTOP_3_Translate_Size = y
            _NormalKey_List.Add(NormalKey.F2); //_BTOP_3_Add_Folder =
            _NormalKey_List.Add(NormalKey.F3); //SETTING_WINDOW_OPEN = z
            _NormalKey_List.Add(NormalKey.F4); //Ratio_WINDOW_OPEN = 0
            _NormalKey_List.Add(NormalKey.F5); //SELECT_FILES_2 = 1
            _NormalKey_List.Add(NormalKey.F6); //SELECT_FOLDERS_2 = 2
            _NormalKey_List.Add(NormalKey.F7); //CLOSE_WINDOW = 3
            _NormalKey_List.Add(NormalKey.F8); //WINDOW_RESET = 4
            _NormalKey_List.Add(NormalKey.F9); //TAB_PREV =5
            _NormalKey_List.Add(NormalKey.F10); //TAB_NEXT_2 = 6
            _NormalKey_List.Add(NormalKey.I); //TAB_AUTOMATIC = 7
            _NormalKey_List.Add(NormalKey.Q); //TAB_AUTOMATIC_EXTEND = 8
            _NormalKey_List.Add(NormalKey.R);      //TAB_REMOVE = 9
            _NormalKey_List.Add(NormalKey.Number_7); //TAB_REMOVE_ALL = 
        }


        //주어진 기능번호(리스트 기준)의 key 조합을 내보낸다. -> 메인화면, 설정화면 모두 Text 갱신할때 활용가능
        //단, 배열이 바뀌었으므로 잘 확인해서 쓸것
        public static string Get_Hotkey_WithKeyNum(int key_num)
        {
            // Each part starts as an empty string, so a modifier that is off adds nothing and
            // leaves no stray "+". If no modifier is set, the result is only the main key text,
            // for example "Delete" for position 7.
            string hot_key_content_c = "";
            string hot_key_content_s = "";
            string hot_key_content_a = "";
            string hot_key_content_n = "";

            // key_num must be from 0 to Count - 1 of every list. Otherwise the List indexer throws
            // ArgumentOutOfRangeException. This lookup runs first, so _Name_List must be filled as
            // well, even though only the key lists affect the returned text.
            string name_= _Name_List[key_num];


            // All four lists must already be filled, by the Set_Default methods or by loading the
            // saved file, before this is called. An empty list throws here rather than returning
            // an empty string.
            bool hot_key_use_ctrl = _CombiKey_Ctrl_List[key_num];
            bool hot_key_use_shift = _CombiKey_Shift_List[key_num];
            bool hot_key_use_alt = _CombiKey_Alt_List[key_num];
            NormalKey hot_key_keyenum = _NormalKey_List[key_num];

            //조합키 명칭 세팅 : 엔터는 이 단계에서 원래 명칭에서 바꿀 수 없음 
            if (hot_key_use_ctrl == true) { hot_key_content_c = "Ctrl+"; }
            // The abbreviation "Shft+" is what the screens display, not "Shift+". Text compared
            // against this result has to use the same spelling.
            if (hot_key_use_shift == true) { hot_key_content_s = "Shft+"; }
            if (hot_key_use_alt == true) { hot_key_content_a = "Alt+"; }
            //일부 문자를 명칭변경
            switch (hot_key_keyenum)
            {
                // Number_0 to Number_9 are displayed as "NumPad0" to "NumPad9", so the screens
                // show which digit key is meant. For example, position 17, Alt with Number_2,
                // comes out as "Alt+NumPad2".
                case NormalKey.Number_0: { hot_key_content_n = "NumPad0"; break; }
                case NormalKey.Number_1: { hot_key_content_n = "NumPad1"; break; }
                case NormalKey.Number_2: { hot_key_content_n = "NumPad2"; break; }
                case NormalKey.Number_3: { hot_key_content_n = "NumPad3"; break; }
                case NormalKey.Number_4: { hot_key_content_n = "NumPad4"; break; }
                case NormalKey.Number_5: { hot_key_content_n = "NumPad5"; break; }
                case NormalKey.Number_6: { hot_key_content_n = "NumPad6"; break; }
                case NormalKey.Number_7: { hot_key_content_n = "NumPad7"; break; }
                case NormalKey.Number_8: { hot_key_content_n = "NumPad8"; break; }
                case NormalKey.Number_9: { hot_key_content_n = "NumPad9"; break; }

                // Every other key uses the enum name exactly as written, including case, for
                // example "Insert", "Z" or "F10".
                default: { hot_key_content_n = hot_key_keyenum.ToString(); break; }
            }

            // The pieces are joined in a fixed order: Ctrl, Shift, Alt, then the main key. A
            // shortcut with all three modifiers and F3 would read "Ctrl+Shft+Alt+F3". Position 0
            // gives "Ctrl+Insert".
            return hot_key_content_c + hot_key_content_s + hot_key_content_a + hot_key_content_n;
        }
    }

}
