/*
 * Picks a writable base folder for the program's data at start-up, builds every settings file path
 * from it, and reads and writes those settings files as plain text. Process_FolderFile runs four
 * write probes (D:\SollaVex, SollaVex under the local application-data folder, SollaVex under the
 * documents folder, and C:\SollaVex). It stores the result in
 * Program_Setting.Basic_DataFolder_Path, clears the probe folders that weren't kept, and then
 * appends fixed file names to that base. Each settings file begins with a version tag: a
 * Check_Version_ method deletes a file whose first line doesn't match, and the matching Load_
 * method reads the rest by line position into static fields of Program_Setting, Curr_State,
 * Hot_Key, Program_FuctionSetting and Faverite_Data, which the Save_ methods write in the same
 * order. Probe and cleanup errors are swallowed silently, while the check, load, save and
 * folder-creation methods show their errors in a message box instead of throwing.
 */
using EasyNamer;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;

namespace EasyNamer.Data
{
    /// <summary>
    /// Holds no fields of its own; every result is stored in static members of other classes, so
    /// the order in which callers run these methods decides which values end up there.
    /// </summary>
    public class Program_Setting_IO
    {
        /// <summary>
        /// Start-up path setup: the base folder must be settled first, because
        /// Determine_EtcFolderFile_Path only concatenates file names onto
        /// Program_Setting.Basic_DataFolder_Path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Process_FolderFile(MainWindow main_window)
        {
            Determine_BasicDataFolder_Path();
            // main_window is used only to reach the Adv settings on its __Check_Eyecover member,
            // so it must not be null here.
            Determine_EtcFolderFile_Path(main_window);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Determine_BasicDataFolder_Path()
        {
            // All four probes run before any branch is taken, so every probe location is created
            // and written to even when the first one wins. Each probe's folder other than the
            // chosen data folder is then removed again through Delete_WritbleTest_FolderFile.
            bool dDrive_Writable = Is_Writable_DDriveLocation();
            bool localAppData_Writable = Is_Writable_LocalAppDataLocation();
            bool personal_Writable = Is_Writable_PersonalLocation();
            bool cDrive_Writable = Is_Writable_CDriveLocation();

            // The order of preference is D:\SollaVex, then LocalApplicationData\SollaVex, then
            // Personal\SollaVex, then C:\SollaVex. If no probe succeeds, C:\SollaVex is still used
            // as the path.
            if (dDrive_Writable)
            {
                // Example: with D: writable, the base becomes "D:\SollaVex\". The cleanup below
                // then finds "D:\SollaVex" plus a backslash equal to it and keeps that folder,
                // while C:\SollaVex (created by its probe) and the two user-folder SollaVex probe
                // folders are removed.
                Program_Setting.Basic_DataFolder_Path = @"D:\SollaVex\";
                Delete_WritbleTest_FolderFile();
            }
            else
            {
                if (localAppData_Writable)
                {
                    // The probe checked LocalApplicationData\SollaVex, but the path stored here
                    // ends in SollaVex with a trailing backslash. Every file name in
                    // Determine_EtcFolderFile_Path is appended straight to this string.
                    Program_Setting.Basic_DataFolder_Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\CenterM6\";
                    // The stored base ends in CenterM6, not SollaVex, so the cleanup that follows
                    // deletes the LocalApplicationData\SollaVex probe folder without touching this
                    // base.
                    Delete_WritbleTest_FolderFile();
                }
                else
                {
                    if (personal_Writable)
                    {
                        Program_Setting.Basic_DataFolder_Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\CenterM6\";
                        // As with the local application-data choice, the base is a CenterM6
                        // folder, so deleting the documents-folder SollaVex probe folder
                        // afterwards leaves it alone.
                        Delete_WritbleTest_FolderFile();
                    }
                    else
                    {
                        if (cDrive_Writable)
                        {
                            // In this branch and the next, the base is "C:\SollaVex\", and the
                            // cleanup keeps C:\SollaVex because that path plus a backslash equals
                            // the base string exactly.
                            Program_Setting.Basic_DataFolder_Path = @"C:\SollaVex\";
                            Delete_WritbleTest_FolderFile();
                        }
                        else
                        {
                            // The path is set here with no check that it can be written; the Save_
                            // methods catch and show any error that writing into it raises later.
                            Program_Setting.Basic_DataFolder_Path = @"C:\SollaVex\";
                            Delete_WritbleTest_FolderFile();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the SollaVex folder under the documents folder could be created
        /// and a test file could be written. The test file is written straight into the documents
        /// folder beside SollaVex, not inside it, so the recursive folder delete in
        /// Delete_WritbleTest_FolderFile doesn't reach it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Is_Writable_PersonalLocation()
        {
            string doc_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\SollaVex";
            string test_file_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\Program_Setting.Locationtest.txt";

            bool chk_1 = false; // 폴더 생성 확인용.
            bool chk_2 = false; // 파일 생성 확인용.

            // An existing SollaVex folder here is deleted with all its contents and then recreated
            // empty. If the delete succeeds but CreateDirectory throws, the folder is gone and
            // chk_1 stays false.
            if (Directory.Exists(doc_path))
            {
                try
                {
                    DirectoryInfo di = new DirectoryInfo(doc_path);
                    di.Delete(true);

                    Directory.CreateDirectory(doc_path);

                    chk_1 = true;
                }
                catch
                {
                    chk_1 = false;
                }
            }
            else if (!Directory.Exists(doc_path))
            {
                // 폴더 생성
                try
                {
                    Directory.CreateDirectory(doc_path);
                    chk_1 = true;
                }
                catch
                {
                    chk_1 = false;
                }
            }

            // The test file is replaced on every probe; a locked or read-only existing file makes
            // the delete throw, which sets chk_2 to false.
            if (File.Exists(test_file_path))
            {
                try
                {
                    FileInfo fi = new FileInfo(test_file_path);
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }

                    // 파일 생성
                    using (StreamWriter sw = new StreamWriter(test_file_path, false))
                    {
                        sw.WriteLine("This file is for test.");
                    }
                    chk_2 = true;
                }
                catch
                {
                    chk_2 = false;
                }
            }
            else if (!File.Exists(test_file_path))
            {
                try
                {
                    using (StreamWriter fs_writer = new StreamWriter(test_file_path, false))
                    {
                        fs_writer.WriteLine("This file is for test.");
                    }

                    chk_2 = true;
                }
                catch
                {
                    chk_2 = false;
                }
            }

            // The two checks are independent: for example, a folder that can be created but a test
            // file write that is denied gives chk_1 true, chk_2 false and a false result.
            if (chk_1)
            {
                if (chk_2)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same steps as the documents probe, applied to the local application-data folder: an
        /// existing SollaVex folder there is deleted recursively and recreated, and the test file
        /// goes directly into the local application-data folder itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Is_Writable_LocalAppDataLocation()
        {
            string location_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\SollaVex";
            string test_file_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Program_Setting.Locationtest.txt";

            bool chk_1 = false; // 폴더 생성 확인용.
            bool chk_2 = false; // 파일 생성 확인용.

            // The recursive delete throws if any file in the folder is in use, which makes this
            // probe report false even when the location could be written.
            if (Directory.Exists(location_path))
            {
                try
                {
                    DirectoryInfo di = new DirectoryInfo(location_path);
                    di.Delete(true);

                    Directory.CreateDirectory(location_path);

                    chk_1 = true;
                }
                catch
                {
                    chk_1 = false;
                }
            }
            else if (!Directory.Exists(location_path))
            {
                // 폴더 생성
                try
                {
                    Directory.CreateDirectory(location_path);
                    chk_1 = true;
                }
                catch
                {
                    chk_1 = false;
                }
            }

            // The result is true only if this file write succeeds as well as the folder step
            // above; the two flags are combined at the end of the method.
            if (File.Exists(test_file_path))
            {
                try
                {
                    FileInfo fi = new FileInfo(test_file_path);
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }

                    // 파일 생성
                    using (StreamWriter sw = new StreamWriter(test_file_path, false))
                    {
                        sw.WriteLine("This file is for test.");
                    }
                    chk_2 = true;
                }
                catch
                {
                    chk_2 = false;
                }
            }
            else if (!File.Exists(test_file_path))
            {
                try
                {
                    using (StreamWriter fs_writer = new StreamWriter(test_file_path, false))
                    {
                        fs_writer.WriteLine("This file is for test.");
                    }

                    chk_2 = true;
                }
                catch
                {
                    chk_2 = false;
                }
            }

            if (chk_1)
            {
                if (chk_2)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Unlike the two user-folder probes, an existing C:\SollaVex isn't deleted first:
        /// CreateDirectory on a path that already exists succeeds without changing its contents, so
        /// this step only confirms that the path is usable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Is_Writable_CDriveLocation()
        {
            string location_path = @"C:\SollaVex";
            // For the drive-root probes, the test file lies inside the probe folder, so the
            // recursive delete in Delete_WritbleTest_FolderFile removes it as well, unless that
            // folder is kept as the data folder.
            string test_file_path = @"C:\SollaVex\Program_Setting.Locationtest.txt";

            bool chk_1 = false; // 폴더 생성 확인용.
            bool chk_2 = false; // 파일 생성 확인용.

            // This folder is also the data folder, so an existing one is kept with the settings
            // saved in it.
            if (Directory.Exists(location_path))
            {
                try
                {
                    Directory.CreateDirectory(location_path);

                    chk_1 = true;
                }
                catch
                {
                    chk_1 = false;
                }
            }
            else if (!Directory.Exists(location_path))
            {
                // 폴더 생성
                try
                {
                    Directory.CreateDirectory(location_path);
                    chk_1 = true;
                }
                catch
                {
                    chk_1 = false;
                }
            }

            // Only the test file is replaced; other files already in C:\SollaVex, such as saved
            // settings, are left untouched by this probe.
            if (File.Exists(test_file_path))
            {
                try
                {
                    FileInfo fi = new FileInfo(test_file_path);
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }

                    // 파일 생성
                    using (StreamWriter sw = new StreamWriter(test_file_path, false))
                    {
                        sw.WriteLine("This file is for test.");
                    }
                    chk_2 = true;
                }
                catch
                {
                    chk_2 = false;
                }
            }
            else if (!File.Exists(test_file_path))
            {
                try
                {
                    using (StreamWriter fs_writer = new StreamWriter(test_file_path, false))
                    {
                        fs_writer.WriteLine("This file is for test.");
                    }

                    chk_2 = true;
                }
                catch
                {
                    chk_2 = false;
                }
            }

            // Both the folder and the file step must have succeeded; the caller runs this probe
            // even when an earlier location already won.
            if (chk_1)
            {
                if (chk_2)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// If drive D: is absent or not writable, CreateDirectory and the StreamWriter both throw.
        /// Both flags then stay false and the result is false, so selection falls through to the
        /// next location.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Is_Writable_DDriveLocation()
        {
            string location_path = @"D:\SollaVex";
            // The test file sits inside the probe folder, so it stays only when D:\SollaVex is
            // kept as the base folder.
            string test_file_path = @"D:\SollaVex\Program_Setting.Locationtest.txt";

            bool chk_1 = false; // 폴더 생성 확인용.
            bool chk_2 = false; // 파일 생성 확인용.

            // This folder is also the data folder, so an existing one is kept with the settings
            // saved in it.
            if (Directory.Exists(location_path))
            {
                try
                {
                    Directory.CreateDirectory(location_path);

                    chk_1 = true;
                }
                catch
                {
                    chk_1 = false;
                }
            }
            else if (!Directory.Exists(location_path))
            {
                // 폴더 생성
                try
                {
                    Directory.CreateDirectory(location_path);
                    chk_1 = true;
                }
                catch
                {
                    chk_1 = false;
                }
            }

            if (File.Exists(test_file_path))
            {
                try
                {
                    FileInfo fi = new FileInfo(test_file_path);
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }

                    // 파일 생성
                    using (StreamWriter sw = new StreamWriter(test_file_path, false))
                    {
                        sw.WriteLine("This file is for test.");
                    }
                    chk_2 = true;
                }
                catch
                {
                    chk_2 = false;
                }
            }
            else if (!File.Exists(test_file_path))
            {
                try
                {
                    using (StreamWriter fs_writer = new StreamWriter(test_file_path, false))
                    {
                        fs_writer.WriteLine("This file is for test.");
                    }

                    chk_2 = true;
                }
                catch
                {
                    chk_2 = false;
                }
            }

            if (chk_1)
            {
                if (chk_2)
                {
                    return true;
                }
            }

            return false;
        }

        #region 기초 폴더 및 파일관리.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Determine_EtcFolderFile_Path(MainWindow main_window)
        {

            // Basic_DataFolder_Path must already end with a separator. For example, "C:\SollaVex\"
            // + "Auto.txt" gives "C:\SollaVex\Auto.txt". This method must run after
            // Determine_BasicDataFolder_Path, or every path is built from an unset base.
            Program_Setting._Last_UpdateTime_PathFilename = Program_Setting.Basic_DataFolder_Path + "Last_UpdateTime.txt";
            Program_Setting._No_UpdateAlarm_PathFilename = Program_Setting.Basic_DataFolder_Path + "Date_No_UpdateAlarm.txt";
            Program_Setting._Auto_PathFilename = Program_Setting.Basic_DataFolder_Path + "Auto.txt";
            Program_Setting._ToExcelModify_PathFilename_Xlsx = Program_Setting.Basic_DataFolder_Path + "ToExcelModify.xlsx";
            Program_Setting._ToExcelModify_PathFilename_Txt = Program_Setting.Basic_DataFolder_Path + "ToExcelModify.txt";

            Program_Setting.SettingFile_PathFilename = Program_Setting.Basic_DataFolder_Path + "ProgramSetting.txt";
            // This is only a default: if Load_Option_OfProgram runs after this method and finds a
            // settings file, it replaces the value with the one saved there.
            Program_Setting.Dest_Saving_Path = @"C:\";

            // The hot-key file path is stored on Hot_Key rather than Program_Setting;
            // Check_Version_OfHotkey_SettingFile, Save_HotKey_ToFile and Load_HotKey_FromFile all
            // read it from there.
            EasyNamer.Etc.ShortCutKey.Hot_Key._HotKey_Saving_PathFilename = Program_Setting.Basic_DataFolder_Path + "HotKey.txt";

            // The favorites path set here is shared by Check_Version_OfMacroFaveriteFile,
            // Save_Faverate_OfProgram and Load_Faverate_OfProgram.
            Program_Setting.MacroFaverite_PathFilename = Program_Setting.Basic_DataFolder_Path + "MacroFaverite.txt";

            Program_Setting._Temp_SelectedFolder_PathFilename = Program_Setting.Basic_DataFolder_Path + "Temp_SelectedFolder.txt";
            Program_Setting._RecentRecordFile_List_PathFilename = Program_Setting.Basic_DataFolder_Path + "RecentRecordFile_List.txt";

            // Unlike the base folder, the Adv path has no trailing separator, so anything appended
            // to it needs its own backslash. A null main_window or __Check_Eyecover throws
            // NullReferenceException here, and nothing in this method catches it.
            main_window.__Check_Eyecover._Adv_Folder = Program_Setting.Basic_DataFolder_Path + @"Adv";
            main_window.__Check_Eyecover._Last_AdvTime_PathFilename = Program_Setting.Basic_DataFolder_Path + "Last_Adv.txt";

        }

        /// <summary>
        /// Creates one folder only if it isn't already there; an existing folder is left as is. A
        /// failure is shown in a message box and not rethrown, so the caller gets no signal that
        /// the folder may still be missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create_OneFolder(string creating_folder_path)
        {
            if (!System.IO.Directory.Exists(creating_folder_path))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(creating_folder_path);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
            }
        }
        #endregion

        #region 쓰기 가능 확인 폴더 삭제.
        // 프로그램 종료시 쓰기 가능 확인한 폴더 삭제
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Delete_WritbleTest_FolderFile()
        {
            // Each of the four probe folders is removed recursively if it exists, except the one
            // chosen as the data folder. A failed delete is swallowed so that the remaining
            // folders are still tried.
            string file_path = "";

            // The local application-data and documents probe folders are deleted without comparing
            // them to the base, since no branch of Determine_BasicDataFolder_Path stores a
            // SollaVex path under those folders.
            file_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\SollaVex";
            if (System.IO.Directory.Exists(file_path))
            {
                try
                {
                    // The recursive flag lets the folder be removed even when it still holds
                    // files; without it, Directory.Delete throws on a non-empty folder and the
                    // empty catch would leave the folder in place.
                    System.IO.Directory.Delete(file_path, true);
                }
                catch { }
            }
            // 파일경로 변경
            file_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\SollaVex";
            if (System.IO.Directory.Exists(file_path))
            {
                try
                {
                    System.IO.Directory.Delete(file_path, true);
                }
                catch { }
            }

            // 파일경로 변경
            file_path = @"C:\SollaVex";
            // The comparison is an exact, case-sensitive string match. With base "C:\SollaVex\",
            // "C:\SollaVex" plus a backslash matches and the folder stays; with base
            // "D:\SollaVex\" it doesn't match, and C:\SollaVex is deleted with everything in it.
            if (System.IO.Directory.Exists(file_path) && Program_Setting.Basic_DataFolder_Path != file_path + "\\")
            {
                try
                {
                    System.IO.Directory.Delete(file_path, true);
                }
                catch { }
            }

            // 파일경로 변경
            file_path = @"D:\SollaVex";
            // Same rule for D:\SollaVex: it is kept only when the base is exactly "D:\SollaVex\",
            // and otherwise it is removed with its contents.
            if (System.IO.Directory.Exists(file_path) && Program_Setting.Basic_DataFolder_Path != file_path + "\\")
            {
                try
                {
                    System.IO.Directory.Delete(file_path, true);
                }
                catch { }
            }
        }
        #endregion

        #region 프로그램 옵션 관리.
        /// <summary>
        /// Deletes the program settings file when its first line isn't the tag "#222" that
        /// Save_Option_OfProgram writes, so a later Load_Option_OfProgram parses only files in the
        /// current layout. An empty file makes ReadLine return null, which differs from the tag, so
        /// that file is deleted too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Check_Version_OfProgramOptionFile()
        {
            string line_str = "";

            try
            {
                if (File.Exists(Program_Setting.SettingFile_PathFilename))
                {
                    using (StreamReader sr = new StreamReader(Program_Setting.SettingFile_PathFilename))
                    {
                        line_str = sr.ReadLine(); // 버전 정보
                    }

                    // 설정 파일의 버전이 변경되어 불필요해진
                    // 항목을 처리해주기 위해
                    // 옵션 파일 제거.
                    if (line_str != "#222")
                    {
                        // The using block has already closed the reader before this delete,
                        // because an open StreamReader would keep the file in use and make the
                        // delete throw.
                        FileInfo fi_delete_file = new FileInfo(Program_Setting.SettingFile_PathFilename);
                        if (fi_delete_file.Exists)
                        {
                            fi_delete_file.Delete();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("[Check_Version_OfProgramOptionFile()] => " + e.ToString());
            }
        }

        /// <summary>
        /// Writes the version tag and then one label line and one value line for each setting,
        /// seventeen pairs in all. Label text is never parsed, because Load_Option_OfProgram skips
        /// each label by position. Adding, removing or reordering a pair here must be matched
        /// there, with a new tag so that Check_Version_OfProgramOptionFile deletes older files.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save_Option_OfProgram()
        {

            try
            {
                // Passing false truncates any existing file first, so a write that throws partway
                // leaves a shortened file behind.
                using (StreamWriter sw = new StreamWriter(Program_Setting.SettingFile_PathFilename, false))
                {
                    sw.WriteLine("#222"); // 버전 정보

                    sw.WriteLine(@"# 1) 결과 폴더.");
                    sw.WriteLine(Program_Setting.Dest_Saving_Path);
                    sw.WriteLine(@"# 2) 선택한 파일.");
                    // A null path is written as an empty line, so it loads back as an empty string
                    // rather than null.
                    sw.WriteLine(Program_Setting.Src_File_Path);
                    sw.WriteLine(@"# 3) 선택한 소스 폴더.");
                    sw.WriteLine(Program_Setting.Src_Folder_Path);
                    sw.WriteLine(@"# 4) 작업 완료후 작업 결과 폴더 열기 여부?");
                    // Booleans are written as "True" or "False", which Convert.ToBoolean accepts
                    // on load.
                    sw.WriteLine(Program_Setting.Is_Open_SavinfFolder.ToString());
                    sw.WriteLine(@"# 5) 소스 파일 삭제 여부");
                    // This value is an IsRenameSrcFile enum, so ToString writes its member name,
                    // which Enum.Parse reads back case-sensitively.
                    sw.WriteLine(Curr_State._Is_Rename_SrcFile.ToString());
                    sw.WriteLine(@"# 7) TopMenu 표시 유무");
                    sw.WriteLine(Curr_State._Is_TopMenu_Visible.ToString());
                    sw.WriteLine(@"# 8) SideMenu 표시 유무");
                    sw.WriteLine(Curr_State._Is_SideMenu_Visible.ToString());
                    sw.WriteLine(@"# 9) 메인폴더 리스트 비우기");
                    sw.WriteLine(Curr_State._Is_Clear_MainFileList_AfterRename.ToString());
                    sw.WriteLine(@"# 11) 로드창도 강제 닫기?");
                    sw.WriteLine(Curr_State._Is_Close_LoadWindow_Playback.ToString());
                    sw.WriteLine(@"# 12) 읽기 전용 포함 변경?");
                    sw.WriteLine(Curr_State._Is_Rename_ReadonlyFile.ToString());
                    sw.WriteLine("# 13) 매크로 -> 미리보기 후 바로 자동으로 이름바꾸기 진행");
                    sw.WriteLine(Curr_State._Is_AutoFileRename_AtMacro.ToString());
                    sw.WriteLine(@"# 14) Rename 및 편집등 처리완료 후 진행상황창 자동으로 닫기");
                    sw.WriteLine(Curr_State._Is_AutoClose_ProgressbarWindow.ToString());
                    sw.WriteLine("# 15) 변경이력 파일 저장 여부");
                    sw.WriteLine(Curr_State._Is_Output_ModifyHistory.ToString());
                    sw.WriteLine("# 50) 번호화시 빈문자열 최소-최대 숫자 지정인 경우 '1'에 해당하는 문자열을 빈문자열로 처리.");
                    sw.WriteLine(Curr_State._Is_MinMaxNum_Empty_StringDelete1.ToString());
                    sw.WriteLine("# 51) 생성시간 정보 파일 DB에 설정(표시)");
                    sw.WriteLine(Curr_State._Is_Setting_CreationTime.ToString());
                    sw.WriteLine("# 52) 수정시간 정보 파일 DB에 설정(표시)");
                    sw.WriteLine(Curr_State._Is_Setting_LastWriteTime.ToString());
                    sw.WriteLine("# 53) 파일 크기 정보 파일 DB에 설정(표시)");
                    sw.WriteLine(Curr_State._Is_Setting_FileSize.ToString());
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("[Save_Option_OfProgram()] => " + e.ToString());
            }
        }

        /// <summary>
        /// Reads by position: the first line and every label line are discarded, and the line after
        /// each label goes into the matching field. Fields are assigned one at a time, so if
        /// parsing throws partway, the fields before the bad line already hold file values, the
        /// rest keep their earlier values, and the error is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load_Option_OfProgram()
        {

            try
            {
                if (File.Exists(Program_Setting.SettingFile_PathFilename))
                {
                    using (StreamReader sr = new StreamReader(Program_Setting.SettingFile_PathFilename))
                    {
                        sr.ReadLine(); // #버전 정보
                        // If the file ends early, ReadLine returns null and Dest_Saving_Path
                        // becomes null instead of keeping the C:\ default set in
                        // Determine_EtcFolderFile_Path.
                        sr.ReadLine(); Program_Setting.Dest_Saving_Path = sr.ReadLine();  // 결과 폴더
                        sr.ReadLine(); Program_Setting.Src_File_Path = sr.ReadLine();  // 선택한 파일
                        sr.ReadLine(); Program_Setting.Src_Folder_Path = sr.ReadLine(); // 선택한 소스폴더
                        // Convert.ToBoolean ignores case and surrounding white space but throws
                        // FormatException on any other text; for a missing line it gets null and
                        // returns false.
                        sr.ReadLine(); Program_Setting.Is_Open_SavinfFolder = Convert.ToBoolean(sr.ReadLine()); // 작업 완료후 작업 결과 폴더 열기 여부?
                        // Enum.Parse throws on null or on a name that isn't a member, so a file
                        // cut off before this line stops loading here and the later settings keep
                        // their current values.
                        sr.ReadLine(); Curr_State._Is_Rename_SrcFile = (IsRenameSrcFile)Enum.Parse(typeof(IsRenameSrcFile), sr.ReadLine(), false); // 소스 파일 변경 여부?
                        sr.ReadLine(); Curr_State._Is_TopMenu_Visible = Convert.ToBoolean(sr.ReadLine()); // TopMenu Visible ?
                        sr.ReadLine(); Curr_State._Is_SideMenu_Visible = Convert.ToBoolean(sr.ReadLine()); // SideMenu Visible ?
                        sr.ReadLine(); Curr_State._Is_Clear_MainFileList_AfterRename = Convert.ToBoolean(sr.ReadLine()); // 메인 폴더 리스트박스 비우기 여부?
                        sr.ReadLine(); Curr_State._Is_Close_LoadWindow_Playback = Convert.ToBoolean(sr.ReadLine()); // 로드창도 강제 닫기?
                        sr.ReadLine(); Curr_State._Is_Rename_ReadonlyFile = Convert.ToBoolean(sr.ReadLine()); // 읽기 전용 포함 변경?
                        sr.ReadLine(); Curr_State._Is_AutoFileRename_AtMacro = Convert.ToBoolean(sr.ReadLine()); // 매크로 -> 미리보기 후 바로 자동으로 이름바꾸기 진행
                        sr.ReadLine(); Curr_State._Is_AutoClose_ProgressbarWindow = Convert.ToBoolean(sr.ReadLine()); // Rename 및 편집등 처리완료 후 진행상황창 자동으로 닫기
                        sr.ReadLine(); Curr_State._Is_Output_ModifyHistory = Convert.ToBoolean(sr.ReadLine()); // 변경이력 파일 저장 여부
                        sr.ReadLine(); Curr_State._Is_MinMaxNum_Empty_StringDelete1 = Convert.ToBoolean(sr.ReadLine()); // 번호화시 빈문자열 최소-최대 숫자 지정인 경우 '1'에 해당하는 문자열을 빈문자열로 처리.
                        sr.ReadLine(); Curr_State._Is_Setting_CreationTime = Convert.ToBoolean(sr.ReadLine()); // 생성시간 정보 파일 DB에 설정(표시)
                        sr.ReadLine(); Curr_State._Is_Setting_LastWriteTime = Convert.ToBoolean(sr.ReadLine()); // 수정시간 정보 파일 DB에 설정(표시)
                        sr.ReadLine(); Curr_State._Is_Setting_FileSize = Convert.ToBoolean(sr.ReadLine()); // 파일 크기 정보 파일 DB에 설정(표시)
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("[Load_Option_OfProgram()] => " + e.ToString());
            }
        }
        #endregion

        #region 단축키 관리.
        /// <summary>
        /// Applies the same version gate as the program settings file, also against "#222", to the
        /// hot-key file; an empty file is deleted as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Check_Version_OfHotkey_SettingFile()
        {
            string line_str = "";

            try
            {
                if (File.Exists(EasyNamer.Etc.ShortCutKey.Hot_Key._HotKey_Saving_PathFilename))
                {
                    using (StreamReader sr = new StreamReader(EasyNamer.Etc.ShortCutKey.Hot_Key._HotKey_Saving_PathFilename))
                    {
                        line_str = sr.ReadLine(); // 버전 정보
                    }

                    // 설정 파일의 버전이 변경되어 불필요해진
                    // 항목을 처리해주기 위해
                    // 옵션 파일 제거.
                    if (line_str != "#222")
                    {
                        FileInfo fi_delete_file = new FileInfo(EasyNamer.Etc.ShortCutKey.Hot_Key._HotKey_Saving_PathFilename);
                        if (fi_delete_file.Exists)
                        {
                            fi_delete_file.Delete();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("[Check_Version_OfHotkey_SettingFile()] => " + e.ToString());
            }
        }

        /// <summary>
        /// Writes the version tag and then seven lines for each hot key from index 0 to
        /// _Total_Hotkey_Count - 1. For example, three hot keys give 1 + 3 × 7 = 22 lines. Each
        /// list must hold at least _Total_Hotkey_Count entries, or indexing throws after the file
        /// has already been truncated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save_HotKey_ToFile()
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(EasyNamer.Etc.ShortCutKey.Hot_Key._HotKey_Saving_PathFilename, false))
                {
                    sw.WriteLine("#222"); // 버전 정보
                    for (int i = 0; i < EasyNamer.Etc.ShortCutKey.Hot_Key._Total_Hotkey_Count; i++)
                    {
                        sw.WriteLine(EasyNamer.Etc.ShortCutKey.Hot_Key._Enable_List[i].ToString()); // 활성화 여부
                        sw.WriteLine(i.ToString()); // 식별용. 단축키 목록의 인덱스가 적힘
                        // A name containing a line break would shift every later line of the file
                        // when it is loaded.
                        sw.WriteLine(EasyNamer.Etc.ShortCutKey.Hot_Key._Name_List[i]); // 단축키 명칭
                        sw.WriteLine(EasyNamer.Etc.ShortCutKey.Hot_Key._CombiKey_Ctrl_List[i].ToString()); // ctrl 조합 여부
                        sw.WriteLine(EasyNamer.Etc.ShortCutKey.Hot_Key._CombiKey_Shift_List[i].ToString()); // shift 조합 여부
                        sw.WriteLine(EasyNamer.Etc.ShortCutKey.Hot_Key._CombiKey_Alt_List[i].ToString()); // alt 조합 여부
                        sw.WriteLine(EasyNamer.Etc.ShortCutKey.Hot_Key._NormalKey_List[i].ToString()); // 주 키
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("[Save_HotKey_ToFile()] => " + e.ToString());
            }
        }

        /// <summary>
        /// Puts records into slot i in file order; the saved index line goes into _Index_List but
        /// doesn't choose the slot. If the file holds fewer records than _Total_Hotkey_Count, for
        /// example 10 records with a count of 12, loading stops after slot 9 and slots 10 and 11
        /// keep their current values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load_HotKey_FromFile()
        {
            try
            {
                if (File.Exists(EasyNamer.Etc.ShortCutKey.Hot_Key._HotKey_Saving_PathFilename))
                {
                    using (StreamReader sr = new StreamReader(EasyNamer.Etc.ShortCutKey.Hot_Key._HotKey_Saving_PathFilename))
                    {
                        sr.ReadLine(); // #버전 정보

                        for (int i = 0; i < EasyNamer.Etc.ShortCutKey.Hot_Key._Total_Hotkey_Count; i++)
                        {
                            // This check runs only at record boundaries. A record cut off midway
                            // still reads null lines, which Convert.ToBoolean and Convert.ToInt32
                            // turn into false and 0, until Enum.Parse throws on the key line.
                            if (sr.EndOfStream == true) { break; }

                            EasyNamer.Etc.ShortCutKey.Hot_Key._Enable_List[i] = Convert.ToBoolean(sr.ReadLine());
                            EasyNamer.Etc.ShortCutKey.Hot_Key._Index_List[i] = Convert.ToInt32(sr.ReadLine());
                            EasyNamer.Etc.ShortCutKey.Hot_Key._Name_List[i] = sr.ReadLine();
                            EasyNamer.Etc.ShortCutKey.Hot_Key._CombiKey_Ctrl_List[i] = Convert.ToBoolean(sr.ReadLine());
                            EasyNamer.Etc.ShortCutKey.Hot_Key._CombiKey_Shift_List[i] = Convert.ToBoolean(sr.ReadLine());
                            EasyNamer.Etc.ShortCutKey.Hot_Key._CombiKey_Alt_List[i] = Convert.ToBoolean(sr.ReadLine());
                            // Case-sensitive parse of the key name that Save_HotKey_ToFile wrote
                            // with ToString; an unknown or renamed member throws and ends the
                            // load.
                            EasyNamer.Etc.ShortCutKey.Hot_Key._NormalKey_List[i] = (EasyNamer.Etc.ShortCutKey.NormalKey)Enum.Parse(typeof(EasyNamer.Etc.ShortCutKey.NormalKey), sr.ReadLine(), false);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                MessageBox.Show("[Load_HotKey_FromFile()] => " + e.ToString());
            }
        }
        #endregion

        #region 기능설정 항목 관리
        /// <summary>
        /// Version gate for the function settings file, whose expected tag is "#000" rather than
        /// "#222"; a file with any other first line, or an empty one, is deleted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Check_Version_OfFunctionFile()
        {
            string line_str = "";

            try
            {
                if (File.Exists(Program_Setting.FunctionSettingFile_PathFilename))
                {
                    using (StreamReader sr = new StreamReader(Program_Setting.FunctionSettingFile_PathFilename))
                    {
                        line_str = sr.ReadLine(); // 버전 정보
                    }

                    // 설정 파일의 버전이 변경되어 불필요해진
                    // 항목을 처리해주기 위해
                    // 옵션 파일 제거.
                    if (line_str != "#000")
                    {
                        FileInfo fi_delete_file = new FileInfo(Program_Setting.FunctionSettingFile_PathFilename);
                        if (fi_delete_file.Exists)
                        {
                            fi_delete_file.Delete();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("[Check_Version_OfFunctionFile()] => " + e.ToString());
            }
        }

        // 프로그램의 기능설정 관련 변수들을
        // 현재 실행폴더에 파일로 저장
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save_FunctionOption_OfProgram()
        {

            // Writes the tag and three label/value pairs; the labels are skipped by position on
            // load, so only the line order has to match Load_FunctionOption_OfProgram.
            try
            {
                using (StreamWriter sw = new StreamWriter(Program_Setting.FunctionSettingFile_PathFilename, false))
                {
                    sw.WriteLine("#000"); // 버전 정보
                    // Src_File_Path and Src_Folder_Path are also saved by Save_Option_OfProgram
                    // and assigned by both loaders, so the values that remain are those from
                    // whichever file is loaded last.
                    sw.WriteLine("1) 파일명 끝에 갱신일 추가?"); sw.WriteLine(Program_FuctionSetting.IsChecked_DateToFile_SrcFilename.ToString());
                    sw.WriteLine("2) 선택한 파일."); sw.WriteLine(Program_Setting.Src_File_Path);
                    sw.WriteLine("# 3) 선택한 소스 폴더."); sw.WriteLine(Program_Setting.Src_Folder_Path);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("[Save_Option_OfProgram()] => " + e.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load_FunctionOption_OfProgram()
        {

            try
            {
                // This method reads the function settings file in the layout that
                // Save_FunctionOption_OfProgram writes.
                if (File.Exists(Program_Setting.FunctionSettingFile_PathFilename))
                {
                    using (StreamReader sr = new StreamReader(Program_Setting.FunctionSettingFile_PathFilename))
                    {
                        sr.ReadLine(); // #버전 정보
                        // A missing flag line gives null, which Convert.ToBoolean turns into
                        // false; missing path lines set the two source paths to null.
                        sr.ReadLine(); Program_FuctionSetting.IsChecked_DateToFile_SrcFilename = Convert.ToBoolean(sr.ReadLine()); // 파일명 끝에 갱신일 추가?
                        sr.ReadLine(); Program_Setting.Src_File_Path = sr.ReadLine();  // 선택한 파일
                        sr.ReadLine(); Program_Setting.Src_Folder_Path = sr.ReadLine(); // 선택한 소스폴더
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("[Load_Option_OfProgram()] => " + e.ToString());
            }
        }
        #endregion

        #region 매크로 즐겨찾기 설정 항목 관리
        /// <summary>
        /// Deletes the favorites file when its first line isn't "#000". Load_Faverate_OfProgram
        /// skips that first line without checking it, so an older file left in place would have
        /// every later line added as a favorite path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Check_Version_OfMacroFaveriteFile()
        {
            string line_str = "";

            try
            {
                if (File.Exists(Program_Setting.MacroFaverite_PathFilename))
                {
                    using (StreamReader sr = new StreamReader(Program_Setting.MacroFaverite_PathFilename))
                    {
                        line_str = sr.ReadLine(); // 버전 정보
                    }

                    // 설정 파일의 버전이 변경되어 불필요해진
                    // 항목을 처리해주기 위해
                    // 옵션 파일 제거.
                    if (line_str != "#000")
                    {
                        FileInfo fi_delete_file = new FileInfo(Program_Setting.MacroFaverite_PathFilename);
                        if (fi_delete_file.Exists)
                        {
                            fi_delete_file.Delete();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("[Check_Version_OfMacroFaveriteFile()] => " + e.ToString());
            }
        }

        /// <summary>
        /// Writes one path per line after the tag, in list order, so the list reads back the same
        /// through Load_Faverate_OfProgram as long as no entry contains a line break. An empty list
        /// gives a file holding only the tag, and a null entry is written as an empty line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save_Faverate_OfProgram()
        {

            try
            {
                using (StreamWriter sw = new StreamWriter(Program_Setting.MacroFaverite_PathFilename, false))
                {
                    sw.WriteLine("#000"); // 버전 정보
                    for (int i = 0; i < Faverite_Data._Faverite_PathFilename_List.Count; i++)
                    {
                        sw.WriteLine(Faverite_Data._Faverite_PathFilename_List[i]);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("[Save_Faverate_OfProgram()] => " + e.ToString());
            }
        }

        /// <summary>
        /// The list is cleared only after the file has opened, so a missing or unopenable file
        /// leaves the current favorites as they are, while a readable file replaces them entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load_Faverate_OfProgram()
        {
            try
            {
                if (File.Exists(Program_Setting.MacroFaverite_PathFilename))
                {
                    using (StreamReader sr = new StreamReader(Program_Setting.MacroFaverite_PathFilename))
                    {
                        Faverite_Data._Faverite_PathFilename_List.Clear();

                        sr.ReadLine(); // #버전 정보

                        // A file with only the tag line leaves the list empty, because the stream
                        // is already at its end after the first ReadLine. Blank and duplicate
                        // lines are added as entries just like any other line.
                        while (!sr.EndOfStream)
                        {
                            // 데이터 가져옴.
                            Faverite_Data._Faverite_PathFilename_List.Add(sr.ReadLine());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("[Load_Faverate_OfProgram()] => " + e.ToString());
            }
        }
        #endregion
    }
}
