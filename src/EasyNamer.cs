namespace EasyNamer {
    using System;
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {



        #pragma warning disable 1591

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
                ((EasyNamer.MainWindow)(target)).Loaded += new System.Windows.RoutedEventHandler(this.Window_Loaded);
                ((EasyNamer.MainWindow)(target)).Closing += new System.ComponentModel.CancelEventHandler(this.Window_Closing);
                ((EasyNamer.MainWindow)(target)).ContentRendered += new System.EventHandler(this.Window_ContentRendered);
                return;
            case 2:
            this.rowTopMenu = ((System.Windows.Controls.RowDefinition)(target));
            return;
            case 3:
            this.panelTopMenu = ((System.Windows.Controls.DockPanel)(target));
            return;
            case 4:
            this.rbnTab1 = ((System.Windows.Controls.Ribbon.RibbonTab)(target));
            return;
            case 5:
            this.rbnGr1 = ((System.Windows.Controls.Ribbon.RibbonGroup)(target));
            return;
            case 6:
            this.btAddFile = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 55 "..\..\EasyNamer.xaml"
            this.btAddFile.Click += new System.Windows.RoutedEventHandler(this.btAddFile_Click);
            
            #line default
            #line hidden
            return;
            case 7:
            this.btAddFolder1 = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 56 "..\..\EasyNamer.xaml"
            this.btAddFolder1.Click += new System.Windows.RoutedEventHandler(this.btAddFolder1_Click);
            
            #line default
            #line hidden
            return;
            case 8:
            this.btAddFolder2 = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 57 "..\..\EasyNamer.xaml"
            this.btAddFolder2.Click += new System.Windows.RoutedEventHandler(this.btAddFolder2_Click);
            
            #line default
            #line hidden
            return;
            case 9:
            this.btAddFolder3 = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 58 "..\..\EasyNamer.xaml"
            this.btAddFolder3.Click += new System.Windows.RoutedEventHandler(this.btAddFolder3_Click);
            
            #line default
            #line hidden
            return;
            case 10:
            this.btOriginally = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 60 "..\..\EasyNamer.xaml"
            this.btOriginally.Click += new System.Windows.RoutedEventHandler(this.btOriginally_Click);
            
            #line default
            #line hidden
            return;
            case 11:
            this.btUndo = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 61 "..\..\EasyNamer.xaml"
            this.btUndo.Click += new System.Windows.RoutedEventHandler(this.btUndo_Click);
            
            #line default
            #line hidden
            return;
            case 12:
            this.btRedo = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 62 "..\..\EasyNamer.xaml"
            this.btRedo.Click += new System.Windows.RoutedEventHandler(this.btRedo_Click);
            
            #line default
            #line hidden
            return;
            case 13:
            this.btUp = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 63 "..\..\EasyNamer.xaml"
            this.btUp.Click += new System.Windows.RoutedEventHandler(this.btUp_Click);
            
            #line default
            #line hidden
            return;
            case 14:
            this.btDown = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 64 "..\..\EasyNamer.xaml"
            this.btDown.Click += new System.Windows.RoutedEventHandler(this.btDown_Click);
            
            #line default
            #line hidden
            return;
            case 15:
            this.btSort = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 66 "..\..\EasyNamer.xaml"
            this.btSort.Click += new System.Windows.RoutedEventHandler(this.btSort_Click);
            
            #line default
            #line hidden
            return;
            case 16:
            this.btDeleteOne = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 67 "..\..\EasyNamer.xaml"
            this.btDeleteOne.Click += new System.Windows.RoutedEventHandler(this.btDeleteOne_Click);
            
            #line default
            #line hidden
            return;
            case 17:
            this.btDeleteAll = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 68 "..\..\EasyNamer.xaml"
            this.btDeleteAll.Click += new System.Windows.RoutedEventHandler(this.BtDeleteList_Click);
            
            #line default
            #line hidden
            return;
            case 18:
            this.btOpen_SavingFolder = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 70 "..\..\EasyNamer.xaml"
            this.btOpen_SavingFolder.Click += new System.Windows.RoutedEventHandler(this.btOpen_SavingFolder_Click);
            
            #line default
            #line hidden
            return;
            case 19:
            this.btExecuteModify = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 71 "..\..\EasyNamer.xaml"
            this.btExecuteModify.Click += new System.Windows.RoutedEventHandler(this.BtExecuteModify_Click);
            
            #line default
            #line hidden
            return;
            case 20:
            this.rbnGr2 = ((System.Windows.Controls.Ribbon.RibbonGroup)(target));
            return;
            case 21:
            this.btRenameFolder = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 74 "..\..\EasyNamer.xaml"
            this.btRenameFolder.Click += new System.Windows.RoutedEventHandler(this.btRenameFolder_Click);
            
            #line default
            #line hidden
            return;
            case 22:
            this.btCreate_Folder = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 75 "..\..\EasyNamer.xaml"
            this.btCreate_Folder.Click += new System.Windows.RoutedEventHandler(this.btCreate_Folder_Click);
            
            #line default
            #line hidden
            return;
            case 23:
            this.btRename_MP3 = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 77 "..\..\EasyNamer.xaml"
            this.btRename_MP3.Click += new System.Windows.RoutedEventHandler(this.btRename_MP3_Click);
            
            #line default
            #line hidden
            return;
            case 24:
            this.btRename_Photo = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 78 "..\..\EasyNamer.xaml"
            this.btRename_Photo.Click += new System.Windows.RoutedEventHandler(this.btRename_Photo_Click);
            
            #line default
            #line hidden
            return;
            case 25:
            this.btRealtime_File_Rename = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 80 "..\..\EasyNamer.xaml"
            this.btRealtime_File_Rename.Click += new System.Windows.RoutedEventHandler(this.btRealtime_File_Rename_Click);
            
            #line default
            #line hidden
            return;
            case 26:
            this.btExportExcel_Modify = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 82 "..\..\EasyNamer.xaml"
            this.btExportExcel_Modify.Click += new System.Windows.RoutedEventHandler(this.BtExportExcel_Modify_Click);
            
            #line default
            #line hidden
            return;
            case 27:
            this.rbnGr7 = ((System.Windows.Controls.Ribbon.RibbonGroup)(target));
            return;
            case 28:
            this.btExit = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 86 "..\..\EasyNamer.xaml"
            this.btExit.Click += new System.Windows.RoutedEventHandler(this.btExit_Click);
            
            #line default
            #line hidden
            return;
            case 29:
            this.rbnTab6 = ((System.Windows.Controls.Ribbon.RibbonTab)(target));
            return;
            case 30:
            this.rbnGr6 = ((System.Windows.Controls.Ribbon.RibbonGroup)(target));
            return;
            case 31:
            this.btCopy_SrcFilename_ToClipboard_ = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 91 "..\..\EasyNamer.xaml"
            this.btCopy_SrcFilename_ToClipboard_.Click += new System.Windows.RoutedEventHandler(this.btCopy_SrcFilename_ToClipboard__Click);
            
            #line default
            #line hidden
            return;
            case 32:
            this.btZip_Rename = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 92 "..\..\EasyNamer.xaml"
            this.btZip_Rename.Click += new System.Windows.RoutedEventHandler(this.btZip_Rename_Click);
            
            #line default
            #line hidden
            return;
            case 33:
            this.btMoveFile_ToFolder = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 94 "..\..\EasyNamer.xaml"
            this.btMoveFile_ToFolder.Click += new System.Windows.RoutedEventHandler(this.btMoveFile_ToFolder_Click);
            
            #line default
            #line hidden
            return;
            case 34:
            this.btMoveFile_ToSameFolder = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 95 "..\..\EasyNamer.xaml"
            this.btMoveFile_ToSameFolder.Click += new System.Windows.RoutedEventHandler(this.btMoveFile_ToSameFolder_Click);
            
            #line default
            #line hidden
            return;
            case 35:
            this.btMoveFile_ToFolder2 = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 96 "..\..\EasyNamer.xaml"
            this.btMoveFile_ToFolder2.Click += new System.Windows.RoutedEventHandler(this.btMoveFile_ToFolder2_Click);
            
            #line default
            #line hidden
            return;
            case 36:
            this.rbnTab5 = ((System.Windows.Controls.Ribbon.RibbonTab)(target));
            return;
            case 37:
            this.rbnGr5 = ((System.Windows.Controls.Ribbon.RibbonGroup)(target));
            return;
            case 38:
            this.btCalculateStringNum = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 100 "..\..\EasyNamer.xaml"
            this.btCalculateStringNum.Click += new System.Windows.RoutedEventHandler(this.btCalculateStringNum_Click);
            
            #line default
            #line hidden
            return;
            case 39:
            this.btModifyHistory = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 101 "..\..\EasyNamer.xaml"
            this.btModifyHistory.Click += new System.Windows.RoutedEventHandler(this.btModifyHistory_Click);
            
            #line default
            #line hidden
            return;
            case 40:
            this.btRecord_Work = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 103 "..\..\EasyNamer.xaml"
            this.btRecord_Work.Click += new System.Windows.RoutedEventHandler(this.btRecord_Work_Click);
            
            #line default
            #line hidden
            return;
            case 41:
            this.btPlayback_Work = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 104 "..\..\EasyNamer.xaml"
            this.btPlayback_Work.Click += new System.Windows.RoutedEventHandler(this.btPlayback_Work_Click);
            
            #line default
            #line hidden
            return;
            case 42:
            this.mnuRecentRecord = ((System.Windows.Controls.Ribbon.RibbonComboBox)(target));
            return;
            case 43:
            this.mnuRecentRecord_2 = ((System.Windows.Controls.Ribbon.RibbonGallery)(target));
            
            #line 108 "..\..\EasyNamer.xaml"
            this.mnuRecentRecord_2.SelectionChanged += new System.Windows.RoutedPropertyChangedEventHandler<object>(this.mnuRecentRecord_2_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 44:
            this.mnuRecentRecord_PathFilename = ((System.Windows.Controls.Ribbon.RibbonGalleryCategory)(target));
            return;
            case 45:
            this.rbnTab3 = ((System.Windows.Controls.Ribbon.RibbonTab)(target));
            return;
            case 46:
            this.rbnGr4 = ((System.Windows.Controls.Ribbon.RibbonGroup)(target));
            return;
            case 47:
            this.btOption = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 113 "..\..\EasyNamer.xaml"
            this.btOption.Click += new System.Windows.RoutedEventHandler(this.btOption_Click);
            
            #line default
            #line hidden
            return;
            case 48:
            this.btShortcut_MainMenu = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 114 "..\..\EasyNamer.xaml"
            this.btShortcut_MainMenu.Click += new System.Windows.RoutedEventHandler(this.btShortcut_MainMenu_Click);
            
            #line default
            #line hidden
            return;
            case 49:
            this.btOpen_SettingFolder = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 116 "..\..\EasyNamer.xaml"
            this.btOpen_SettingFolder.Click += new System.Windows.RoutedEventHandler(this.btOpen_SettingFolder_Click);
            
            #line default
            #line hidden
            return;
            case 50:
            this.btInitialize_AllSettings = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 117 "..\..\EasyNamer.xaml"
            this.btInitialize_AllSettings.Click += new System.Windows.RoutedEventHandler(this.btInitialize_AllSettings_Click);
            
            #line default
            #line hidden
            return;
            case 51:
            this.rbnTab7 = ((System.Windows.Controls.Ribbon.RibbonTab)(target));
            return;
            case 52:
            this.rbnGr8 = ((System.Windows.Controls.Ribbon.RibbonGroup)(target));
            return;
            case 53:
            this.btExport_ToTextFile = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 122 "..\..\EasyNamer.xaml"
            this.btExport_ToTextFile.Click += new System.Windows.RoutedEventHandler(this.btExport_ToTextFile_Click);
            
            #line default
            #line hidden
            return;
            case 54:
            this.btExport_Filename_ToReport = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 123 "..\..\EasyNamer.xaml"
            this.btExport_Filename_ToReport.Click += new System.Windows.RoutedEventHandler(this.btExport_Filename_ToReport_Click);
            
            #line default
            #line hidden
            return;
            case 55:
            this.rbnTab2 = ((System.Windows.Controls.Ribbon.RibbonTab)(target));
            return;
            case 56:
            this.rbnGr3 = ((System.Windows.Controls.Ribbon.RibbonGroup)(target));
            return;
            case 57:
            this.btHowTo = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 126 "..\..\EasyNamer.xaml"
            this.btHowTo.Click += new System.Windows.RoutedEventHandler(this.btHowTo_Click);
            
            #line default
            #line hidden
            return;
            case 58:
            this.btBugReport = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 127 "..\..\EasyNamer.xaml"
            this.btBugReport.Click += new System.Windows.RoutedEventHandler(this.btBugReport_Click);
            
            #line default
            #line hidden
            return;
            case 59:
            this.btUpdateInfo = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 128 "..\..\EasyNamer.xaml"
            this.btUpdateInfo.Click += new System.Windows.RoutedEventHandler(this.btUpdateInfo_Click);
            
            #line default
            #line hidden
            return;
            case 60:
            this.btHomepage = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 129 "..\..\EasyNamer.xaml"
            this.btHomepage.Click += new System.Windows.RoutedEventHandler(this.btHomepage_Click);
            
            #line default
            #line hidden
            return;
            case 61:
            this.btProgramInfo = ((System.Windows.Controls.Ribbon.RibbonButton)(target));
            
            #line 130 "..\..\EasyNamer.xaml"
            this.btProgramInfo.Click += new System.Windows.RoutedEventHandler(this.btProgramInfo_Click);
            
            #line default
            #line hidden
            return;
            case 62:
            this.colMiddleLeft = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 63:
            this.colMiddleRight = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 64:
            this.btReplace_String = ((System.Windows.Controls.Button)(target));
            
            #line 147 "..\..\EasyNamer.xaml"
            this.btReplace_String.Click += new System.Windows.RoutedEventHandler(this.btReplace_String_Click);
            
            #line default
            #line hidden
            return;
            case 65:
            this.btAdd_Start_String = ((System.Windows.Controls.Button)(target));
            
            #line 148 "..\..\EasyNamer.xaml"
            this.btAdd_Start_String.Click += new System.Windows.RoutedEventHandler(this.btAdd_Start_String_Click);
            
            #line default
            #line hidden
            return;
            case 66:
            this.btAdd_Last_String = ((System.Windows.Controls.Button)(target));
            
            #line 149 "..\..\EasyNamer.xaml"
            this.btAdd_Last_String.Click += new System.Windows.RoutedEventHandler(this.btAdd_Last_String_Click);
            
            #line default
            #line hidden
            return;
            case 67:
            this.btInsert_String = ((System.Windows.Controls.Button)(target));
            
            #line 150 "..\..\EasyNamer.xaml"
            this.btInsert_String.Click += new System.Windows.RoutedEventHandler(this.btInsert_String_Click);
            
            #line default
            #line hidden
            return;
            case 68:
            this.btMove_String = ((System.Windows.Controls.Button)(target));
            
            #line 151 "..\..\EasyNamer.xaml"
            this.btMove_String.Click += new System.Windows.RoutedEventHandler(this.btMove_String_Click);
            
            #line default
            #line hidden
            return;
            case 69:
            this.btDelete_String = ((System.Windows.Controls.Button)(target));
            
            #line 153 "..\..\EasyNamer.xaml"
            this.btDelete_String.Click += new System.Windows.RoutedEventHandler(this.btDelete_String_Click);
            
            #line default
            #line hidden
            return;
            case 70:
            this.btDelete_Range_String1 = ((System.Windows.Controls.Button)(target));
            
            #line 154 "..\..\EasyNamer.xaml"
            this.btDelete_Range_String1.Click += new System.Windows.RoutedEventHandler(this.btDelete_Range_String1_Click);
            
            #line default
            #line hidden
            return;
            case 71:
            this.btDelete_Range_String2 = ((System.Windows.Controls.Button)(target));
            
            #line 155 "..\..\EasyNamer.xaml"
            this.btDelete_Range_String2.Click += new System.Windows.RoutedEventHandler(this.btDelete_Range_String2_Click);
            
            #line default
            #line hidden
            return;
            case 72:
            this.btSplit_String = ((System.Windows.Controls.Button)(target));
            
            #line 157 "..\..\EasyNamer.xaml"
            this.btSplit_String.Click += new System.Windows.RoutedEventHandler(this.btSplit_String_Click);
            
            #line default
            #line hidden
            return;
            case 73:
            this.btProcess_Space = ((System.Windows.Controls.Button)(target));
            
            #line 158 "..\..\EasyNamer.xaml"
            this.btProcess_Space.Click += new System.Windows.RoutedEventHandler(this.btProcess_Space_Click);
            
            #line default
            #line hidden
            return;
            case 74:
            this.btAdd_Number = ((System.Windows.Controls.Button)(target));
            
            #line 163 "..\..\EasyNamer.xaml"
            this.btAdd_Number.Click += new System.Windows.RoutedEventHandler(this.btAdd_Number_Click);
            
            #line default
            #line hidden
            return;
            case 75:
            this.btIncrease_Number = ((System.Windows.Controls.Button)(target));
            
            #line 164 "..\..\EasyNamer.xaml"
            this.btIncrease_Number.Click += new System.Windows.RoutedEventHandler(this.btIncrease_Number_Click);
            
            #line default
            #line hidden
            return;
            case 76:
            this.btChangeUpperLowerCase = ((System.Windows.Controls.Button)(target));
            
            #line 166 "..\..\EasyNamer.xaml"
            this.btChangeUpperLowerCase.Click += new System.Windows.RoutedEventHandler(this.btChangeUpperLowerCase_Click);
            
            #line default
            #line hidden
            return;
            case 77:
            this.btChangeLocation = ((System.Windows.Controls.Button)(target));
            
            #line 167 "..\..\EasyNamer.xaml"
            this.btChangeLocation.Click += new System.Windows.RoutedEventHandler(this.btChangeLocation_Click);
            
            #line default
            #line hidden
            return;
            case 78:
            this.btTitleToFilename = ((System.Windows.Controls.Button)(target));
            
            #line 169 "..\..\EasyNamer.xaml"
            this.btTitleToFilename.Click += new System.Windows.RoutedEventHandler(this.btTitleToFilename_Click);
            
            #line default
            #line hidden
            return;
            case 79:
            this.btFilenameToTitle = ((System.Windows.Controls.Button)(target));
            
            #line 170 "..\..\EasyNamer.xaml"
            this.btFilenameToTitle.Click += new System.Windows.RoutedEventHandler(this.btFilenameToTitle_Click);
            
            #line default
            #line hidden
            return;
            case 80:
            this.btDateTime_ToFilename = ((System.Windows.Controls.Button)(target));
            
            #line 171 "..\..\EasyNamer.xaml"
            this.btDateTime_ToFilename.Click += new System.Windows.RoutedEventHandler(this.btDateTime_ToFilename_Click);
            
            #line default
            #line hidden
            return;
            case 81:
            this.btPhotoTakenDateTime_ToFilename = ((System.Windows.Controls.Button)(target));
            
            #line 172 "..\..\EasyNamer.xaml"
            this.btPhotoTakenDateTime_ToFilename.Click += new System.Windows.RoutedEventHandler(this.btPhotoTakenDateTime_ToFilename_Click);
            
            #line default
            #line hidden
            return;
            case 82:
            this.tbSavingPath = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 83:
            this.txtSavingPath = ((System.Windows.Controls.TextBox)(target));
            return;
            case 84:
            this.btDetermine_SavingFolder = ((System.Windows.Controls.Button)(target));
            
            #line 188 "..\..\EasyNamer.xaml"
            this.btDetermine_SavingFolder.Click += new System.Windows.RoutedEventHandler(this.btDetermine_SavingFolder_Click);
            
            #line default
            #line hidden
            return;
            case 85:
            this.tbMessage1 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 86:
            this.rbModify_AllFile = ((System.Windows.Controls.RadioButton)(target));
            
            #line 200 "..\..\EasyNamer.xaml"
            this.rbModify_AllFile.Checked += new System.Windows.RoutedEventHandler(this.rbModify_AllFile_Checked);
            
            #line default
            #line hidden
            return;
            case 87:
            this.rbModify_RegionFile = ((System.Windows.Controls.RadioButton)(target));
            
            #line 201 "..\..\EasyNamer.xaml"
            this.rbModify_RegionFile.Checked += new System.Windows.RoutedEventHandler(this.rbModify_RegionFile_Checked);
            
            #line default
            #line hidden
            return;
            case 88:
            this.lvName = ((System.Windows.Controls.ListView)(target));
            
            #line 206 "..\..\EasyNamer.xaml"
            this.lvName.DragEnter += new System.Windows.DragEventHandler(this.lvName_DragEnter);
            
            #line default
            #line hidden
            
            #line 206 "..\..\EasyNamer.xaml"
            this.lvName.Drop += new System.Windows.DragEventHandler(this.lvName_Drop);
            
            #line default
            #line hidden
            
            #line 207 "..\..\EasyNamer.xaml"
            this.lvName.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.lvName_MouseDoubleClick);
            
            #line default
            #line hidden
            
            #line 213 "..\..\EasyNamer.xaml"
            this.lvName.AddHandler(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new System.Windows.RoutedEventHandler(this.GridViewColumnHeader_Click));
            
            #line default
            #line hidden
            return;
            case 89:
            this.gvcColumn1 = ((System.Windows.Controls.GridViewColumn)(target));
            return;
            case 90:
            this.gvcColumn2 = ((System.Windows.Controls.GridViewColumn)(target));
            return;
            case 91:
            this.gvcColumn3 = ((System.Windows.Controls.GridViewColumn)(target));
            return;
            case 92:
            this.gvcColumn4 = ((System.Windows.Controls.GridViewColumn)(target));
            return;
            case 93:
            this.gvcColumn5 = ((System.Windows.Controls.GridViewColumn)(target));
            return;
            case 94:
            this.gvcColumn6 = ((System.Windows.Controls.GridViewColumn)(target));
            return;
            case 95:
            this.btNum_ToDigitNum = ((System.Windows.Controls.Button)(target));
            
            #line 251 "..\..\EasyNamer.xaml"
            this.btNum_ToDigitNum.Click += new System.Windows.RoutedEventHandler(this.btNum_ToDigitNum_Click);
            
            #line default
            #line hidden
            return;
            case 96:
            this.btAdd_Folder_Before = ((System.Windows.Controls.Button)(target));
            
            #line 258 "..\..\EasyNamer.xaml"
            this.btAdd_Folder_Before.Click += new System.Windows.RoutedEventHandler(this.btAdd_Folder_Before_Click);
            
            #line default
            #line hidden
            return;
            case 97:
            this.btAdd_Folder_After = ((System.Windows.Controls.Button)(target));
            
            #line 259 "..\..\EasyNamer.xaml"
            this.btAdd_Folder_After.Click += new System.Windows.RoutedEventHandler(this.btAdd_Folder_After_Click);
            
            #line default
            #line hidden
            return;
            case 98:
            this.btAdd_Extension = ((System.Windows.Controls.Button)(target));
            
            #line 261 "..\..\EasyNamer.xaml"
            this.btAdd_Extension.Click += new System.Windows.RoutedEventHandler(this.btAdd_Extension_Click);
            
            #line default
            #line hidden
            return;
            case 99:
            this.btModify_Extension = ((System.Windows.Controls.Button)(target));
            
            #line 262 "..\..\EasyNamer.xaml"
            this.btModify_Extension.Click += new System.Windows.RoutedEventHandler(this.btModify_Extension_Click);
            
            #line default
            #line hidden
            return;
            case 100:
            this.btDelete_Extension = ((System.Windows.Controls.Button)(target));
            
            #line 263 "..\..\EasyNamer.xaml"
            this.btDelete_Extension.Click += new System.Windows.RoutedEventHandler(this.btDelete_Extension_Click);
            
            #line default
            #line hidden
            return;
            case 101:
            this.btModify_Direct = ((System.Windows.Controls.Button)(target));
            
            #line 265 "..\..\EasyNamer.xaml"
            this.btModify_Direct.Click += new System.Windows.RoutedEventHandler(this.btModify_Direct_Click);
            
            #line default
            #line hidden
            return;
            case 102:
            this.btModify_Direct_2 = ((System.Windows.Controls.Button)(target));
            
            #line 266 "..\..\EasyNamer.xaml"
            this.btModify_Direct_2.Click += new System.Windows.RoutedEventHandler(this.btModify_Direct_2_Click);
            
            #line default
            #line hidden
            return;
            case 103:
            this.btLoadFromExcel = ((System.Windows.Controls.Button)(target));
            
            #line 268 "..\..\EasyNamer.xaml"
            this.btLoadFromExcel.Click += new System.Windows.RoutedEventHandler(this.btLoadFromExcel_Click);
            
            #line default
            #line hidden
            return;
            case 104:
            this.btLoadFromTxt = ((System.Windows.Controls.Button)(target));
            
            #line 269 "..\..\EasyNamer.xaml"
            this.btLoadFromTxt.Click += new System.Windows.RoutedEventHandler(this.btLoadFromTxt_Click);
            
            #line default
            #line hidden
            return;
            case 105:
            this.btLnaguage_Translatie = ((System.Windows.Controls.Button)(target));
            
            #line 271 "..\..\EasyNamer.xaml"
            this.btLnaguage_Translatie.Click += new System.Windows.RoutedEventHandler(this.btLnaguage_Translatie_Click);
            
            #line default
            #line hidden
            return;
            case 106:
            this.btRegularExpression = ((System.Windows.Controls.Button)(target));
            
            #line 272 "..\..\EasyNamer.xaml"
            this.btRegularExpression.Click += new System.Windows.RoutedEventHandler(this.btRegularExpression_Click);
            
            #line default
            #line hidden
            return;
            case 107:
            this.chkSavingFolder_Open = ((System.Windows.Controls.CheckBox)(target));
            
            #line 278 "..\..\EasyNamer.xaml"
            this.chkSavingFolder_Open.Checked += new System.Windows.RoutedEventHandler(this.chkSavingFolder_Open_Checked);
            
            #line default
            #line hidden
            
            #line 278 "..\..\EasyNamer.xaml"
            this.chkSavingFolder_Open.Unchecked += new System.Windows.RoutedEventHandler(this.chkSavingFolder_Open_Unchecked);
            
            #line default
            #line hidden
            return;
            case 108:
            this.chkRenameSrcFile_Directly = ((System.Windows.Controls.CheckBox)(target));
            
            #line 279 "..\..\EasyNamer.xaml"
            this.chkRenameSrcFile_Directly.Checked += new System.Windows.RoutedEventHandler(this.chkRenameSrcFile_Directly_Checked);
            
            #line default
            #line hidden
            
            #line 279 "..\..\EasyNamer.xaml"
            this.chkRenameSrcFile_Directly.Unchecked += new System.Windows.RoutedEventHandler(this.chkRenameSrcFile_Directly_Unchecked);
            
            #line default
            #line hidden
            return;
            case 109:
            this.btExecuteModify2 = ((System.Windows.Controls.Button)(target));
            
            #line 281 "..\..\EasyNamer.xaml"
            this.btExecuteModify2.Click += new System.Windows.RoutedEventHandler(this.BtExecuteModify2_Click);
            
            #line default
            #line hidden
            return;
            case 110:
            this.tbFileCount = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 111:
            this.chkSideMenu_Visible = ((System.Windows.Controls.CheckBox)(target));
            
            #line 291 "..\..\EasyNamer.xaml"
            this.chkSideMenu_Visible.Checked += new System.Windows.RoutedEventHandler(this.chkSideMenu_Visible_Checked);
            
            #line default
            #line hidden
            
            #line 291 "..\..\EasyNamer.xaml"
            this.chkSideMenu_Visible.Unchecked += new System.Windows.RoutedEventHandler(this.chkSideMenu_Visible_Unchecked);
            
            #line default
            #line hidden
            return;
            case 112:
            this.chkTopMenu_Visibile = ((System.Windows.Controls.CheckBox)(target));
            
            #line 292 "..\..\EasyNamer.xaml"
            this.chkTopMenu_Visibile.Checked += new System.Windows.RoutedEventHandler(this.chkTopMenu_Visibile_Checked);
            
            #line default
            #line hidden
            
            #line 292 "..\..\EasyNamer.xaml"
            this.chkTopMenu_Visibile.Unchecked += new System.Windows.RoutedEventHandler(this.chkTopMenu_Visibile_Unchecked);
            
            #line default
            #line hidden
            return;
            case 113:
            this.popMenu1 = ((System.Windows.Controls.Primitives.Popup)(target));
            
            #line 435 "..\..\EasyNamer.xaml"
            this.popMenu1.MouseLeave += new System.Windows.Input.MouseEventHandler(this.popMenu1_MouseLeave);
            
            #line default
            #line hidden
            return;
            case 114:
            
            #line 440 "..\..\EasyNamer.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.MenuItemMouseLeave);
            
            #line default
            #line hidden
            return;
            case 115:
            
            #line 447 "..\..\EasyNamer.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.MenuItemClick);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
        #pragma warning restore 1591

        static MainWindow() {
            Shortcut_AddFile = new System.Windows.Input.RoutedCommand();
            Shortcut_AddFolder = new System.Windows.Input.RoutedCommand();
            Shortcut_Undo = new System.Windows.Input.RoutedCommand();
            Shortcut_Redo = new System.Windows.Input.RoutedCommand();
            Shortcut_Up = new System.Windows.Input.RoutedCommand();
            Shortcut_Down = new System.Windows.Input.RoutedCommand();
            Shortcut_SortList = new System.Windows.Input.RoutedCommand();
            Shortcut_SelectedDelete = new System.Windows.Input.RoutedCommand();
            Shortcut_AllDelete = new System.Windows.Input.RoutedCommand();
            Shortcut_OpenSavingFolder = new System.Windows.Input.RoutedCommand();
            Shortcut_Run = new System.Windows.Input.RoutedCommand();
            Shortcut_Exit = new System.Windows.Input.RoutedCommand();
            Shortcut_BtReplace_String = new System.Windows.Input.RoutedCommand();
            Shortcut_BtAdd_Start_String = new System.Windows.Input.RoutedCommand();
            Shortcut_BtAdd_Last_String = new System.Windows.Input.RoutedCommand();
            Shortcut_BtDelete_All_String = new System.Windows.Input.RoutedCommand();
            Shortcut_BtDelete_Range_String1 = new System.Windows.Input.RoutedCommand();
            Shortcut_BtDelete_Range_String2 = new System.Windows.Input.RoutedCommand();
            Shortcut_BtSplit_String = new System.Windows.Input.RoutedCommand();
            Shortcut_BtAdd_Number = new System.Windows.Input.RoutedCommand();
            Shortcut_BtChangeUpperLowerCase = new System.Windows.Input.RoutedCommand();
            Shortcut_BtChangeLocation = new System.Windows.Input.RoutedCommand();
            Shortcut_BtLanguage_Translate = new System.Windows.Input.RoutedCommand();
            Shortcut_BtTitleToFilename = new System.Windows.Input.RoutedCommand();
            Shortcut_BtAdd_Folder_Before = new System.Windows.Input.RoutedCommand();
            Shortcut_BtAdd_Folder_After = new System.Windows.Input.RoutedCommand();
            Shortcut_BtAdd_Extension = new System.Windows.Input.RoutedCommand();
            Shortcut_BtModify_Extension = new System.Windows.Input.RoutedCommand();
            Shortcut_BtDelete_Extension = new System.Windows.Input.RoutedCommand();
            Shortcut_BtModify_Direct = new System.Windows.Input.RoutedCommand();
            Shortcut_BtLoadFromExcel = new System.Windows.Input.RoutedCommand();
            Shortcut_BtLoadFromTxt = new System.Windows.Input.RoutedCommand();
            Shortcut_btInsert_String = new System.Windows.Input.RoutedCommand();
            Shortcut_btDateTime_ToFilename = new System.Windows.Input.RoutedCommand();
            Shortcut_AddFolder_2 = new System.Windows.Input.RoutedCommand();
            Shortcut_AddFolder_3 = new System.Windows.Input.RoutedCommand();
            Shortcut_btNum_ToDigitNum = new System.Windows.Input.RoutedCommand();
            Shortcut_btMove_String = new System.Windows.Input.RoutedCommand();
            Shortcut_btIncrease_Number = new System.Windows.Input.RoutedCommand();
            Shortcut_btProcess_Space = new System.Windows.Input.RoutedCommand();
            Shortcut_btRegular_Expression = new System.Windows.Input.RoutedCommand();
            Shortcut_BtModify_Direct_2 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_1 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_2 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_3 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_4 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_5 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_6 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_7 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_8 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_9 = new System.Windows.Input.RoutedCommand();
            Shortcut_Faverite_10 = new System.Windows.Input.RoutedCommand();
        }
    }
}
namespace EasyNamer.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EasyNamer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
namespace EasyNamer.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
