/*
 * Gives the window configurable keyboard shortcuts. Each action has one static RoutedCommand; for
 * every enabled slot in the Hot_Key settings, that command gets a key gesture, and this window
 * gets a CommandBinding that sends the command to a handler, which is mostly a small _Executed
 * method. Those forwarders pass their sender and args on to a click handler or a Playback_Faverite
 * method. Connect_HotKey_With_Command is the entry point after the settings change: it clears the
 * old gestures and bindings with Release_HotKeys, rebuilds them with Register_HotKeys, and then
 * refreshes the tooltips. The slot index ties these together, pairing an enum member, an enable
 * flag, a key string and a modifier setting.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using EasyNamer.Etc.ShortCutKey;

namespace EasyNamer
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// These commands are static, so their InputGestures are shared by every MainWindow
        /// instance. A gesture added here stays on the command even after the window that added it
        /// is closed, until Release_HotKeys clears it.
        /// </summary>
        public static RoutedCommand Shortcut_AddFile = new RoutedCommand();

        /// <summary>
        /// Its slot binds it to AddFolder_Executed, which calls btAddFolder1_Click. The _2 and _3
        /// variants further down reach btAddFolder2_Click and btAddFolder3_Click through slots of
        /// their own.
        /// </summary>
        public static RoutedCommand Shortcut_AddFolder = new RoutedCommand();

        /// <summary>
        /// Starts with an empty gesture list and is a different object from
        /// ApplicationCommands.Undo. Register_HotKeys gives it the key held in the Undo slot and
        /// routes it through Undo_Executed to btUndo_Click.
        /// </summary>
        public static RoutedCommand Shortcut_Undo = new RoutedCommand();

        /// <summary>
        /// Bound independently of Undo, so either one can be enabled while the other is off. It
        /// reaches btRedo_Click through Redo_Executed.
        /// </summary>
        public static RoutedCommand Shortcut_Redo = new RoutedCommand();

        /// <summary>
        /// Up and Down are separate slots with separate keys, reaching btUp_Click and btDown_Click
        /// respectively.
        /// </summary>
        public static RoutedCommand Shortcut_Up = new RoutedCommand();

        public static RoutedCommand Shortcut_Down = new RoutedCommand();

        /// <summary>
        /// Reaches btSort_Click through SortList_Executed. The field name and the click handler
        /// name differ, so trace it by the command field rather than by a shared stem.
        /// </summary>
        public static RoutedCommand Shortcut_SortList = new RoutedCommand();

        /// <summary>
        /// 선택된 항목 삭제
        /// </summary>
        public static RoutedCommand Shortcut_SelectedDelete = new RoutedCommand();

        /// <summary>
        /// Bound to the delete-list button's click handler, not to a separate _Executed method.
        /// </summary>
        public static RoutedCommand Shortcut_AllDelete = new RoutedCommand();

        /// <summary>
        /// Routed through OpenSavingFolder_Executed to btOpen_SavingFolder_Click.
        /// </summary>
        public static RoutedCommand Shortcut_OpenSavingFolder = new RoutedCommand();

        /// <summary>
        /// Bound to the run button's click handler, so the shortcut and the button behave the same.
        /// </summary>
        public static RoutedCommand Shortcut_Run = new RoutedCommand();

        /// <summary>
        /// Routed through Exit_Executed to btExit_Click, so its key has the same effect as calling
        /// btExit_Click directly with the window as sender.
        /// </summary>
        public static RoutedCommand Shortcut_Exit = new RoutedCommand();

        /// <summary>
        /// Most Bt-prefixed commands below forward to a click handler with the same stem and a
        /// lower-case bt. For example, this one reaches btReplace_String_Click through
        /// BtReplace_String_Executed.
        /// </summary>
        public static RoutedCommand Shortcut_BtReplace_String = new RoutedCommand();

        public static RoutedCommand Shortcut_BtAdd_Start_String = new RoutedCommand();

        public static RoutedCommand Shortcut_BtAdd_Last_String = new RoutedCommand();

        /// <summary>
        /// An exception to the matching stems: its forwarder BtDelete_All_String_Executed calls
        /// btDelete_String_Click, whose name drops the All.
        /// </summary>
        public static RoutedCommand Shortcut_BtDelete_All_String = new RoutedCommand();

        /// <summary>
        /// Range_String1 and Range_String2 are two slots with two keys, going to
        /// btDelete_Range_String1_Click and btDelete_Range_String2_Click.
        /// </summary>
        public static RoutedCommand Shortcut_BtDelete_Range_String1 = new RoutedCommand();

        public static RoutedCommand Shortcut_BtDelete_Range_String2 = new RoutedCommand();

        public static RoutedCommand Shortcut_BtSplit_String = new RoutedCommand();

        /// <summary>
        /// Distinct from Shortcut_btIncrease_Number further down: this one reaches
        /// btAdd_Number_Click, and that one reaches btIncrease_Number_Click.
        /// </summary>
        public static RoutedCommand Shortcut_BtAdd_Number = new RoutedCommand();

        public static RoutedCommand Shortcut_BtChangeUpperLowerCase = new RoutedCommand();

        public static RoutedCommand Shortcut_BtChangeLocation = new RoutedCommand();

        /// <summary>
        /// Its forwarder calls btLnaguage_Translatie_Click, spelled that way, so a search for this
        /// field's stem will not find the click handler.
        /// </summary>
        public static RoutedCommand Shortcut_BtLanguage_Translate = new RoutedCommand();

        public static RoutedCommand Shortcut_BtTitleToFilename = new RoutedCommand();

        /// <summary>
        /// Before and After are separate slots, reaching btAdd_Folder_Before_Click and
        /// btAdd_Folder_After_Click.
        /// </summary>
        public static RoutedCommand Shortcut_BtAdd_Folder_Before = new RoutedCommand();

        public static RoutedCommand Shortcut_BtAdd_Folder_After = new RoutedCommand();

        /// <summary>
        /// The add, modify and delete extension commands each have their own slot, forwarder and
        /// click handler.
        /// </summary>
        public static RoutedCommand Shortcut_BtAdd_Extension = new RoutedCommand();

        public static RoutedCommand Shortcut_BtModify_Extension = new RoutedCommand();

        public static RoutedCommand Shortcut_BtDelete_Extension = new RoutedCommand();

        /// <summary>
        /// Goes to btModify_Direct_Click. Shortcut_BtModify_Direct_2 near the end is a separate
        /// slot that goes to btModify_Direct_2_Click.
        /// </summary>
        public static RoutedCommand Shortcut_BtModify_Direct = new RoutedCommand();

        /// <summary>
        /// Loading from Excel and loading from text have separate slots, reaching
        /// btLoadFromExcel_Click and btLoadFromTxt_Click.
        /// </summary>
        public static RoutedCommand Shortcut_BtLoadFromExcel = new RoutedCommand();

        public static RoutedCommand Shortcut_BtLoadFromTxt = new RoutedCommand();

        /// <summary>
        /// Several fields from here on start with a lower-case bt, and the enum members in the case
        /// labels use the same spelling. A rename therefore has to change the field, the
        /// ShortCutKeyType member and both switch statements together.
        /// </summary>
        public static RoutedCommand Shortcut_btInsert_String = new RoutedCommand();

        /// <summary>
        /// Routed through btDateTime_ToFilename_Executed to btDateTime_ToFilename_Click.
        /// </summary>
        public static RoutedCommand Shortcut_btDateTime_ToFilename = new RoutedCommand();

        /// <summary>
        /// A separate command from Shortcut_AddFolder, with its own slot, key and handler
        /// AddFolder_2_Executed.
        /// </summary>
        public static RoutedCommand Shortcut_AddFolder_2 = new RoutedCommand();

        /// <summary>
        /// A separate command from Shortcut_AddFolder and Shortcut_AddFolder_2, with its own slot
        /// and handler AddFolder_3_Executed.
        /// </summary>
        public static RoutedCommand Shortcut_AddFolder_3 = new RoutedCommand();

        /// <summary>
        /// Field order here does not have to follow the enum order, because each case in the
        /// switches compares against its enum value by name. This one reaches
        /// btNum_ToDigitNum_Click.
        /// </summary>
        public static RoutedCommand Shortcut_btNum_ToDigitNum = new RoutedCommand();

        /// <summary>
        /// Routed through btMove_String_Executed to btMove_String_Click.
        /// </summary>
        public static RoutedCommand Shortcut_btMove_String = new RoutedCommand();

        /// <summary>
        /// Favourite commands 1 to 10 each have their own slot in ShortCutKeyType and their own
        /// handler.
        /// </summary>
        public static RoutedCommand Shortcut_Faverite_1 = new RoutedCommand();

        /// <summary>
        /// Faverite_2 to Faverite_10 follow the Faverite_1 pattern. Each reaches the
        /// Playback_Faverite method with the same number rather than a click handler.
        /// </summary>
        public static RoutedCommand Shortcut_Faverite_2 = new RoutedCommand();

        public static RoutedCommand Shortcut_Faverite_3 = new RoutedCommand();

        public static RoutedCommand Shortcut_Faverite_4 = new RoutedCommand();

        public static RoutedCommand Shortcut_Faverite_5 = new RoutedCommand();

        public static RoutedCommand Shortcut_Faverite_6 = new RoutedCommand();

        public static RoutedCommand Shortcut_Faverite_7 = new RoutedCommand();

        public static RoutedCommand Shortcut_Faverite_8 = new RoutedCommand();

        public static RoutedCommand Shortcut_Faverite_9 = new RoutedCommand();

        public static RoutedCommand Shortcut_Faverite_10 = new RoutedCommand();

        /// <summary>
        /// Reaches btIncrease_Number_Click, not the btAdd_Number_Click used by
        /// Shortcut_BtAdd_Number.
        /// </summary>
        public static RoutedCommand Shortcut_btIncrease_Number = new RoutedCommand();

        /// <summary>
        /// Routed through btProcess_Space_Executed to btProcess_Space_Click.
        /// </summary>
        public static RoutedCommand Shortcut_btProcess_Space = new RoutedCommand();

        /// <summary>
        /// Its forwarder calls btRegularExpression_Click, which has no underscore between the two
        /// words, unlike this field name.
        /// </summary>
        public static RoutedCommand Shortcut_btRegular_Expression = new RoutedCommand();

        /// <summary>
        /// A separate command from Shortcut_BtModify_Direct, bound to BtModify_Direct_2_Executed.
        /// </summary>
        public static RoutedCommand Shortcut_BtModify_Direct_2 = new RoutedCommand();

        /// <summary>
        /// 사용할 HotKey(ShorCut) 설정
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Register_HotKeys()
        {
            // The loop index i is used three ways: as the index into the Hot_Key lists, as the
            // value compared against ShortCutKeyType, and as the argument to
            // Get_ModifierKey_Combi. _Enable_List and _NormalKey_List must therefore have
            // at least _Total_Hotkey_Count entries, in the same order as the enum values. If the
            // enum and the lists get out of step, a key is bound to the wrong action rather than
            // failing.
            for (int i = 0; i < Hot_Key._Total_Hotkey_Count; i++)
            {
                // Disabled slots get neither a gesture nor a binding. Their command then has no
                // CommandBinding on this window, so any menu item or button that uses that command
                // will appear disabled.
                if (Hot_Key._Enable_List[i] == true)
                {
                    // The key string is converted before the switch, so every enabled index pays
                    // for the conversion, including indices that fall through to default.
                    var keyUsed = Get_Key_Of_NormalKey(Hot_Key._NormalKey_List[i]);
                    // The modifier is looked up by slot index, not by key string. The modifier
                    // setting for slot i must stay paired with key string i.
                    var modifierKey = Get_ModifierKey_Combi(i);
                    // The casts on each case label turn the enum into plain ints. Adding an enum
                    // member without a matching case here lets that slot fall into default, so it
                    // is silently never bound.
                    switch (i)
                    {
                        // Every case below repeats two steps with the same keyUsed and
                        // modifierKey: it adds one gesture to the static command, then adds one
                        // CommandBinding to this window. The binding has no CanExecute handler, so
                        // WPF treats the command as able to run whenever it reaches this binding.
                        // Any check for an empty list or a busy state therefore has to live in the
                        // handler it forwards to.
                        case (int)ShortCutKeyType.Shortcut_AddFile:
                            // The KeyGesture constructor throws NotSupportedException for
                            // combinations WPF does not accept, such as a letter key with no
                            // modifier. An exception here stops the loop, so the slots before i
                            // stay registered and the rest are skipped.
                            Shortcut_AddFile.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            // Gestures alone do nothing. The command only runs when a
                            // CommandBinding on this window, or on an element up the tree, handles
                            // it.
                            this.CommandBindings.Add(new CommandBinding(Shortcut_AddFile, AddFile_Executed));
                            break;

                        // Example: with this slot enabled, a key string that converts to Key.F and
                        // a modifier lookup that returns ModifierKeys.Control, this case gives
                        // Shortcut_AddFolder a Ctrl+F gesture and binds it to AddFolder_Executed.
                        // Ctrl+F pressed while focus is inside this window then reaches
                        // btAddFolder1_Click.
                        case (int)ShortCutKeyType.Shortcut_AddFolder:
                            Shortcut_AddFolder.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_AddFolder, AddFolder_Executed));
                            break;

                        // Undo and Redo are bound independently. If only one slot is enabled, the
                        // other command has no binding here and its key does nothing in this
                        // window.
                        case (int)ShortCutKeyType.Shortcut_Undo:
                            Shortcut_Undo.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_Undo, Undo_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_Redo:
                            Shortcut_Redo.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_Redo, Redo_Executed));
                            break;

                        // Up and Down are also bound per slot. Nothing here checks whether two
                        // enabled slots carry the same key and modifier pair; each command simply
                        // gets its own gesture for it.
                        case (int)ShortCutKeyType.Shortcut_Up:
                            Shortcut_Up.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_Up, Up_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_Down:
                            Shortcut_Down.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_Down, Down_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_SortList:
                            Shortcut_SortList.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_SortList, SortList_Executed));
                            break;

                        // SelectedDelete goes through SelectedDelete_Executed to
                        // btDeleteOne_Click, while the AllDelete case below skips the _Executed
                        // layer and binds the click handler directly.
                        case (int)ShortCutKeyType.Shortcut_SelectedDelete:
                            Shortcut_SelectedDelete.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_SelectedDelete, SelectedDelete_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_AllDelete:
                            Shortcut_AllDelete.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            // The handler is a click handler, not an _Executed method. It binds
                            // because an ExecutedRoutedEventHandler may point to a method whose
                            // second parameter is the base RoutedEventArgs. Any code in that
                            // handler that reads the sender or the args must work whether the call
                            // came from the button or from this command.
                            this.CommandBindings.Add(new CommandBinding(Shortcut_AllDelete, BtDeleteList_Click));
                            break;

                        case (int)ShortCutKeyType.Shortcut_OpenSavingFolder:
                            Shortcut_OpenSavingFolder.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_OpenSavingFolder, OpenSavingFolder_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_Run:
                            Shortcut_Run.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            // Like AllDelete, Run reuses the button's click handler, so the
                            // shortcut and the button share one code path.
                            this.CommandBindings.Add(new CommandBinding(Shortcut_Run, BtExecuteModify_Click));
                            break;

                        // Exit is bound like any other slot. When its slot is disabled, this code
                        // gives btExit_Click no keyboard route.
                        case (int)ShortCutKeyType.Shortcut_Exit:
                            Shortcut_Exit.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_Exit, Exit_Executed));
                            break;

                        // The cases from here through btMove_String bind each Bt and bt command to
                        // its _Executed forwarder in the same way.
                        case (int)ShortCutKeyType.Shortcut_BtReplace_String:
                            Shortcut_BtReplace_String.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtReplace_String, BtReplace_String_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_BtAdd_Start_String:
                            Shortcut_BtAdd_Start_String.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtAdd_Start_String, BtAdd_Start_String_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_BtAdd_Last_String:
                            Shortcut_BtAdd_Last_String.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtAdd_Last_String, BtAdd_Last_String_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_BtDelete_All_String:
                            Shortcut_BtDelete_All_String.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtDelete_All_String, BtDelete_All_String_Executed));
                            break;

                        // Range_String1 and Range_String2 are separate slots, each with its own
                        // key read by index, so they can be given different keys or have one of
                        // them disabled.
                        case (int)ShortCutKeyType.Shortcut_BtDelete_Range_String1:
                            Shortcut_BtDelete_Range_String1.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtDelete_Range_String1, BtDelete_Range_String1_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_BtDelete_Range_String2:
                            Shortcut_BtDelete_Range_String2.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtDelete_Range_String2, BtDelete_Range_String2_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_BtSplit_String:
                            Shortcut_BtSplit_String.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtSplit_String, BtSplit_String_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_BtAdd_Number:
                            Shortcut_BtAdd_Number.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtAdd_Number, BtAdd_Number_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_BtChangeUpperLowerCase:
                            Shortcut_BtChangeUpperLowerCase.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtChangeUpperLowerCase, BtChangeUpperLowerCase_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_BtChangeLocation:
                            Shortcut_BtChangeLocation.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtChangeLocation, BtChangeLocation_Executed));
                            break;

                        // The handler named here, BtLanguage_Translate_Executed, is the forwarder
                        // that reaches btLnaguage_Translatie_Click.
                        case (int)ShortCutKeyType.Shortcut_BtLanguage_Translate:
                            Shortcut_BtLanguage_Translate.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtLanguage_Translate, BtLanguage_Translate_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_BtTitleToFilename:
                            Shortcut_BtTitleToFilename.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtTitleToFilename, BtTitleToFilename_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_BtAdd_Folder_Before:
                            Shortcut_BtAdd_Folder_Before.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtAdd_Folder_Before, BtAdd_Folder_Before_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_BtAdd_Folder_After:
                            Shortcut_BtAdd_Folder_After.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtAdd_Folder_After, BtAdd_Folder_After_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_BtAdd_Extension:
                            Shortcut_BtAdd_Extension.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtAdd_Extension, BtAdd_Extension_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_BtModify_Extension:
                            Shortcut_BtModify_Extension.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtModify_Extension, BtModify_Extension_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_BtDelete_Extension:
                            Shortcut_BtDelete_Extension.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtDelete_Extension, BtDelete_Extension_Executed));
                            break;

                        // ModifyDirect and ModifyDirect_2 are bound in different cases to
                        // different handlers, so enabling one slot does not bind the other.
                        case (int)ShortCutKeyType.Shortcut_BtModify_Direct:
                            Shortcut_BtModify_Direct.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtModify_Direct, BtModify_Direct_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_BtLoadFromExcel:
                            Shortcut_BtLoadFromExcel.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtLoadFromExcel, BtLoadFromExcel_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_BtLoadFromTxt:
                            Shortcut_BtLoadFromTxt.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtLoadFromTxt, BtLoadFromTxt_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_btInsert_String:
                            Shortcut_btInsert_String.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_btInsert_String, btInsert_String_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_btDateTime_ToFilename:
                            Shortcut_btDateTime_ToFilename.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_btDateTime_ToFilename, btDateTime_ToFilename_Executed));
                            break;

                        // AddFolder_2 and AddFolder_3 have slot numbers of their own. A key on
                        // either of them does not trigger the AddFolder command, and a key on
                        // AddFolder does not trigger them.
                        case (int)ShortCutKeyType.Shortcut_AddFolder_2:
                            Shortcut_AddFolder_2.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_AddFolder_2, AddFolder_2_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_AddFolder_3:
                            Shortcut_AddFolder_3.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_AddFolder_3, AddFolder_3_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_btNum_ToDigitNum:
                            Shortcut_btNum_ToDigitNum.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_btNum_ToDigitNum, btNum_ToDigitNum_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_btMove_String:
                            Shortcut_btMove_String.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_btMove_String, btMove_String_Executed));
                            break;

                        // The ten favourite slots are bound one by one, each to its own handler.
                        // Slot n on the enum maps to Faverite_n_Executed, and adding an eleventh
                        // needs a new command field, enum member, case and handler.
                        case (int)ShortCutKeyType.Shortcut_Faverite_1:
                            Shortcut_Faverite_1.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_Faverite_1, Faverite_1_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_Faverite_2:
                            Shortcut_Faverite_2.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_Faverite_2, Faverite_2_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_Faverite_3:
                            Shortcut_Faverite_3.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_Faverite_3, Faverite_3_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_Faverite_4:
                            Shortcut_Faverite_4.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_Faverite_4, Faverite_4_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_Faverite_5:
                            Shortcut_Faverite_5.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_Faverite_5, Faverite_5_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_Faverite_6:
                            Shortcut_Faverite_6.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_Faverite_6, Faverite_6_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_Faverite_7:
                            Shortcut_Faverite_7.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_Faverite_7, Faverite_7_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_Faverite_8:
                            Shortcut_Faverite_8.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_Faverite_8, Faverite_8_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_Faverite_9:
                            Shortcut_Faverite_9.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_Faverite_9, Faverite_9_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_Faverite_10:
                            Shortcut_Faverite_10.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_Faverite_10, Faverite_10_Executed));
                            break;

                        // The last four cases come after the favourites in the switch, but their
                        // position has no effect, since each matches only its own enum value.
                        case (int)ShortCutKeyType.Shortcut_btIncrease_Number:
                            Shortcut_btIncrease_Number.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_btIncrease_Number, btIncrease_Number_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_btProcess_Space:
                            Shortcut_btProcess_Space.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_btProcess_Space, btProcess_Space_Executed));
                            break;

                        case (int)ShortCutKeyType.Shortcut_btRegular_Expression:
                            Shortcut_btRegular_Expression.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_btRegular_Expression, btRegular_Expression_Executed));
                            break;

                        // ModifyDirect_2 goes through BtModify_Direct_2_Executed to
                        // btModify_Direct_2_Click.
                        case (int)ShortCutKeyType.Shortcut_BtModify_Direct_2:
                            Shortcut_BtModify_Direct_2.InputGestures.Add(new KeyGesture(keyUsed, modifierKey));
                            this.CommandBindings.Add(new CommandBinding(Shortcut_BtModify_Direct_2, BtModify_Direct_2_Executed));
                            break;

                        // Indices with no matching case, including values at or past the last enum
                        // member, are ignored without error.
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 사용할 HotKey(ShorCut) 해제
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Release_HotKeys()
        {
            // The loop runs over the same slot count as Register_HotKeys, so a command whose enum
            // value is at or above _Total_Hotkey_Count is never cleared here.
            for (int i = 0; i < Hot_Key._Total_Hotkey_Count; i++)
            {
                // CommandBindings.Clear removes every binding on this window, not only the
                // shortcut bindings added by Register_HotKeys. Bindings declared in markup or
                // added elsewhere are dropped too and are not restored by Register_HotKeys.
                // Because this line runs on every pass, the window always ends with no bindings
                // once the loop has run at least once. With a count of zero it never runs and the
                // existing bindings stay.
                this.CommandBindings.Clear();
                // Gestures are cleared per command because the static commands keep them across
                // windows. Clearing only the window bindings would leave the old keys attached,
                // and the next registration would add the new keys on top of them.
                switch (i)
                {
                    // Release does not consult _Enable_List, so a slot switched off since the last
                    // registration still has its old gesture removed.
                    case (int)ShortCutKeyType.Shortcut_AddFile:
                        // Clear removes all gestures on the command, including any not added by
                        // Register_HotKeys, such as gestures from markup or defaults.
                        Shortcut_AddFile.InputGestures.Clear();
                        break;
                        
                    // Clearing AddFolder leaves AddFolder_2 and AddFolder_3 alone; each has its
                    // own case further down.
                    case (int)ShortCutKeyType.Shortcut_AddFolder:
                        Shortcut_AddFolder.InputGestures.Clear();
                        break;

                    // Undo and Redo are cleared by separate cases, matching their separate
                    // registration.
                    case (int)ShortCutKeyType.Shortcut_Undo:
                        Shortcut_Undo.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_Redo:
                        Shortcut_Redo.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_Up:
                        Shortcut_Up.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_Down:
                        Shortcut_Down.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_SortList:
                        Shortcut_SortList.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_SelectedDelete:
                        Shortcut_SelectedDelete.InputGestures.Clear();
                        break;

                    // The gesture for AllDelete is cleared here, and its binding to
                    // BtDeleteList_Click goes with the CommandBindings.Clear above. After release,
                    // its key no longer reaches the click handler through this window until the
                    // slot is registered again.
                    case (int)ShortCutKeyType.Shortcut_AllDelete:
                        Shortcut_AllDelete.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_OpenSavingFolder:
                        Shortcut_OpenSavingFolder.InputGestures.Clear();
                        break;

                    // The same holds for Run: once cleared, its key has to be registered again
                    // before it reaches BtExecuteModify_Click.
                    case (int)ShortCutKeyType.Shortcut_Run:
                        Shortcut_Run.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_Exit:
                        Shortcut_Exit.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtReplace_String:
                        Shortcut_BtReplace_String.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtAdd_Start_String:
                        Shortcut_BtAdd_Start_String.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtAdd_Last_String:
                        Shortcut_BtAdd_Last_String.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtDelete_All_String:
                        Shortcut_BtDelete_All_String.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtDelete_Range_String1:
                        Shortcut_BtDelete_Range_String1.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtDelete_Range_String2:
                        Shortcut_BtDelete_Range_String2.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtSplit_String:
                        Shortcut_BtSplit_String.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtAdd_Number:
                        Shortcut_BtAdd_Number.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtChangeUpperLowerCase:
                        Shortcut_BtChangeUpperLowerCase.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtChangeLocation:
                        Shortcut_BtChangeLocation.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtLanguage_Translate:
                        Shortcut_BtLanguage_Translate.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtTitleToFilename:
                        Shortcut_BtTitleToFilename.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtAdd_Folder_Before:
                        Shortcut_BtAdd_Folder_Before.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtAdd_Folder_After:
                        Shortcut_BtAdd_Folder_After.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtAdd_Extension:
                        Shortcut_BtAdd_Extension.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtModify_Extension:
                        Shortcut_BtModify_Extension.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtDelete_Extension:
                        Shortcut_BtDelete_Extension.InputGestures.Clear();
                        break;

                    // Clearing BtModify_Direct does not affect BtModify_Direct_2, which has its
                    // own case near the end.
                    case (int)ShortCutKeyType.Shortcut_BtModify_Direct:
                        Shortcut_BtModify_Direct.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtLoadFromExcel:
                        Shortcut_BtLoadFromExcel.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_BtLoadFromTxt:
                        Shortcut_BtLoadFromTxt.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_btInsert_String:
                        Shortcut_btInsert_String.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_btDateTime_ToFilename:
                        Shortcut_btDateTime_ToFilename.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_AddFolder_2:
                        Shortcut_AddFolder_2.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_AddFolder_3:
                        Shortcut_AddFolder_3.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_btNum_ToDigitNum:
                        Shortcut_btNum_ToDigitNum.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_btMove_String:
                        Shortcut_btMove_String.InputGestures.Clear();
                        break;

                    // The favourite slots are cleared the same way as the others. The favourites'
                    // contents are untouched; only their keys are released.
                    case (int)ShortCutKeyType.Shortcut_Faverite_1:
                        // Faverite_2 to Faverite_10 below follow this same one-line pattern.
                        Shortcut_Faverite_1.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_Faverite_2:
                        Shortcut_Faverite_2.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_Faverite_3:
                        Shortcut_Faverite_3.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_Faverite_4:
                        Shortcut_Faverite_4.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_Faverite_5:
                        Shortcut_Faverite_5.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_Faverite_6:
                        Shortcut_Faverite_6.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_Faverite_7:
                        Shortcut_Faverite_7.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_Faverite_8:
                        Shortcut_Faverite_8.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_Faverite_9:
                        Shortcut_Faverite_9.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_Faverite_10:
                        Shortcut_Faverite_10.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_btIncrease_Number:
                        Shortcut_btIncrease_Number.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_btProcess_Space:
                        Shortcut_btProcess_Space.InputGestures.Clear();
                        break;

                    case (int)ShortCutKeyType.Shortcut_btRegular_Expression:
                        Shortcut_btRegular_Expression.InputGestures.Clear();
                        break;

                    // Last case. An enum value added later needs its own case here as well as in
                    // Register_HotKeys; otherwise its gesture is never cleared, and each new
                    // registration adds another gesture on top.
                    case (int)ShortCutKeyType.Shortcut_BtModify_Direct_2:
                        Shortcut_BtModify_Direct_2.InputGestures.Clear();
                        break;

                    // Indices with no matching case are skipped, matching the default branch in
                    // Register_HotKeys.
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 핫키를 바꾼 뒤 다시 연결: 기존 연결을 풀고 현재 Hot_Key 목록으로 다시 등록한다.
        /// </summary>
        private void Connect_HotKey_With_Command()
        {
            // Release has to come first because Register_HotKeys only adds. Without the release,
            // each enabled command would hold both its old and its new gesture, and this window
            // would carry a second binding per command from the earlier run.
            Release_HotKeys();
            // Reads the enable flags, key strings and modifiers held in Hot_Key at the moment of
            // the call, so changes to those settings must be stored before this method runs. An
            // exception from a KeyGesture inside it ends this method, and the tooltip refresh
            // below does not run.
            Register_HotKeys();
            // Runs last, after the gestures for the current settings are in place.
            Output_Hotkey_Info_To_ToolTip();
        }

        /// <summary>
        /// Register_HotKeys (via Connect_HotKey_With_Command) already adds the key gestures and
        /// their CommandBindings, so nothing is left to do for the keys here.
        /// </summary>
        private void Load_CommandRoutedEvent_ForKey()
        {
        }

        /// <summary>
        /// No hotkey slot has a mouse gesture, so there is nothing to bind for the mouse.
        /// </summary>
        private void Load_CommandRoutedEvent_ForMouse()
        {
        }

        /// <summary>
        /// 핫키 명령 처리: 각 슬롯은 같은 기능의 버튼 클릭 처리기를 그대로 부른다.
        /// </summary>
        private void AddFile_Executed(object sender, ExecutedRoutedEventArgs e) { btAddFile_Click(sender, e); }
        /// <summary>
        /// Like the other forwarders, this passes sender and args on unchanged. For a binding on
        /// this window the sender is the window rather than a button, and the args are
        /// ExecutedRoutedEventArgs, which the click handler receives as its event args. AddFolder
        /// goes to btAddFolder1_Click.
        /// </summary>
        private void AddFolder_Executed(object sender, ExecutedRoutedEventArgs e) { btAddFolder1_Click(sender, e); }
        /// <summary>
        /// Whether there is anything to undo is left to btUndo_Click; the binding itself performs
        /// no check.
        /// </summary>
        private void Undo_Executed(object sender, ExecutedRoutedEventArgs e) { btUndo_Click(sender, e); }
        private void Redo_Executed(object sender, ExecutedRoutedEventArgs e) { btRedo_Click(sender, e); }
        private void Up_Executed(object sender, ExecutedRoutedEventArgs e) { btUp_Click(sender, e); }
        private void Down_Executed(object sender, ExecutedRoutedEventArgs e) { btDown_Click(sender, e); }
        /// <summary>
        /// SortList forwards to btSort_Click, a shorter name than the command's.
        /// </summary>
        private void SortList_Executed(object sender, ExecutedRoutedEventArgs e) { btSort_Click(sender, e); }
        /// <summary>
        /// SelectedDelete forwards to btDeleteOne_Click.
        /// </summary>
        private void SelectedDelete_Executed(object sender, ExecutedRoutedEventArgs e) { btDeleteOne_Click(sender, e); }
        private void OpenSavingFolder_Executed(object sender, ExecutedRoutedEventArgs e) { btOpen_SavingFolder_Click(sender, e); }
        /// <summary>
        /// Exit forwards to btExit_Click with the window as sender.
        /// </summary>
        private void Exit_Executed(object sender, ExecutedRoutedEventArgs e) { btExit_Click(sender, e); }
        private void BtReplace_String_Executed(object sender, ExecutedRoutedEventArgs e) { btReplace_String_Click(sender, e); }
        private void BtAdd_Start_String_Executed(object sender, ExecutedRoutedEventArgs e) { btAdd_Start_String_Click(sender, e); }
        private void BtAdd_Last_String_Executed(object sender, ExecutedRoutedEventArgs e) { btAdd_Last_String_Click(sender, e); }
        /// <summary>
        /// Forwards to btDelete_String_Click; the handler name drops the All from the command name.
        /// </summary>
        private void BtDelete_All_String_Executed(object sender, ExecutedRoutedEventArgs e) { btDelete_String_Click(sender, e); }
        private void BtDelete_Range_String1_Executed(object sender, ExecutedRoutedEventArgs e) { btDelete_Range_String1_Click(sender, e); }
        private void BtDelete_Range_String2_Executed(object sender, ExecutedRoutedEventArgs e) { btDelete_Range_String2_Click(sender, e); }
        private void BtSplit_String_Executed(object sender, ExecutedRoutedEventArgs e) { btSplit_String_Click(sender, e); }
        private void BtAdd_Number_Executed(object sender, ExecutedRoutedEventArgs e) { btAdd_Number_Click(sender, e); }
        private void BtChangeUpperLowerCase_Executed(object sender, ExecutedRoutedEventArgs e) { btChangeUpperLowerCase_Click(sender, e); }
        private void BtChangeLocation_Executed(object sender, ExecutedRoutedEventArgs e) { btChangeLocation_Click(sender, e); }
        /// <summary>
        /// Forwards to btLnaguage_Translatie_Click as spelled, so a rename of that click handler
        /// must also update this call.
        /// </summary>
        private void BtLanguage_Translate_Executed(object sender, ExecutedRoutedEventArgs e) { btLnaguage_Translatie_Click(sender, e); }
        private void BtTitleToFilename_Executed(object sender, ExecutedRoutedEventArgs e) { btTitleToFilename_Click(sender, e); }
        private void BtAdd_Folder_Before_Executed(object sender, ExecutedRoutedEventArgs e) { btAdd_Folder_Before_Click(sender, e); }
        private void BtAdd_Folder_After_Executed(object sender, ExecutedRoutedEventArgs e) { btAdd_Folder_After_Click(sender, e); }
        private void BtAdd_Extension_Executed(object sender, ExecutedRoutedEventArgs e) { btAdd_Extension_Click(sender, e); }
        private void BtModify_Extension_Executed(object sender, ExecutedRoutedEventArgs e) { btModify_Extension_Click(sender, e); }
        private void BtDelete_Extension_Executed(object sender, ExecutedRoutedEventArgs e) { btDelete_Extension_Click(sender, e); }
        /// <summary>
        /// Serves the BtModify_Direct slot; the _2 variant has its own forwarder at the end.
        /// </summary>
        private void BtModify_Direct_Executed(object sender, ExecutedRoutedEventArgs e) { btModify_Direct_Click(sender, e); }
        private void BtLoadFromExcel_Executed(object sender, ExecutedRoutedEventArgs e) { btLoadFromExcel_Click(sender, e); }
        private void BtLoadFromTxt_Executed(object sender, ExecutedRoutedEventArgs e) { btLoadFromTxt_Click(sender, e); }
        private void btInsert_String_Executed(object sender, ExecutedRoutedEventArgs e) { btInsert_String_Click(sender, e); }
        private void btDateTime_ToFilename_Executed(object sender, ExecutedRoutedEventArgs e) { btDateTime_ToFilename_Click(sender, e); }
        /// <summary>
        /// AddFolder_2 and AddFolder_3 forward to btAddFolder2_Click and btAddFolder3_Click, in
        /// parallel with AddFolder and btAddFolder1_Click.
        /// </summary>
        private void AddFolder_2_Executed(object sender, ExecutedRoutedEventArgs e) { btAddFolder2_Click(sender, e); }
        private void AddFolder_3_Executed(object sender, ExecutedRoutedEventArgs e) { btAddFolder3_Click(sender, e); }
        private void btNum_ToDigitNum_Executed(object sender, ExecutedRoutedEventArgs e) { btNum_ToDigitNum_Click(sender, e); }
        private void btMove_String_Executed(object sender, ExecutedRoutedEventArgs e) { btMove_String_Click(sender, e); }
        /// <summary>
        /// The favourite forwarders call Playback_Faverite_n rather than a click handler, passing
        /// the window and the command args. The number in each name has to match, since slot n is
        /// bound to Faverite_n_Executed.
        /// </summary>
        private void Faverite_1_Executed(object sender, ExecutedRoutedEventArgs e) { Playback_Faverite_1(sender, e); }
        private void Faverite_2_Executed(object sender, ExecutedRoutedEventArgs e) { Playback_Faverite_2(sender, e); }
        private void Faverite_3_Executed(object sender, ExecutedRoutedEventArgs e) { Playback_Faverite_3(sender, e); }
        private void Faverite_4_Executed(object sender, ExecutedRoutedEventArgs e) { Playback_Faverite_4(sender, e); }
        private void Faverite_5_Executed(object sender, ExecutedRoutedEventArgs e) { Playback_Faverite_5(sender, e); }
        private void Faverite_6_Executed(object sender, ExecutedRoutedEventArgs e) { Playback_Faverite_6(sender, e); }
        private void Faverite_7_Executed(object sender, ExecutedRoutedEventArgs e) { Playback_Faverite_7(sender, e); }
        private void Faverite_8_Executed(object sender, ExecutedRoutedEventArgs e) { Playback_Faverite_8(sender, e); }
        private void Faverite_9_Executed(object sender, ExecutedRoutedEventArgs e) { Playback_Faverite_9(sender, e); }
        private void Faverite_10_Executed(object sender, ExecutedRoutedEventArgs e) { Playback_Faverite_10(sender, e); }
        /// <summary>
        /// Forwards to btIncrease_Number_Click, not btAdd_Number_Click.
        /// </summary>
        private void btIncrease_Number_Executed(object sender, ExecutedRoutedEventArgs e) { btIncrease_Number_Click(sender, e); }
        private void btProcess_Space_Executed(object sender, ExecutedRoutedEventArgs e) { btProcess_Space_Click(sender, e); }
        /// <summary>
        /// Forwards to btRegularExpression_Click; the handler name has no underscore between
        /// Regular and Expression.
        /// </summary>
        private void btRegular_Expression_Executed(object sender, ExecutedRoutedEventArgs e) { btRegularExpression_Click(sender, e); }
        /// <summary>
        /// Last forwarder: ModifyDirect_2 reaches btModify_Direct_2_Click. Any new command added to
        /// the switches needs a forwarder like these, or a click handler with a compatible
        /// signature.
        /// </summary>
        private void BtModify_Direct_2_Executed(object sender, ExecutedRoutedEventArgs e) { btModify_Direct_2_Click(sender, e); }
    }
}
