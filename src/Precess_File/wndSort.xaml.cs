/*
 * Lets the user choose one of ten sort orders for the main window's file list, and whether numbers
 * are recognised while sorting. It then sorts that list and records the action in the main
 * window's modify history. The combo box is filled on load, and its selected index drives both the
 * SortKind chosen in Set_Sort_Kind and the history text. Init_cbOrderBy and both switches must
 * therefore keep the same index order. Set_Sort_Kind has to run before the sort call, so that
 * _Sort_Kind matches the current selection.
 */
using System.Windows;
using System.Windows.Controls;
using EasyNamer.Data;

using Newtonsoft.Json;

using Syncfusion.Licensing;

namespace EasyNamer.Precess_File {
    /// <summary>
    /// wndSort.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndSort : Window {
        private MainWindow main_window;
        /// <summary>
        /// Assigned from the combo box index just before each sort; an index outside 0–9 leaves it
        /// at its previous value.
        /// </summary>
        public SortKind _Sort_Kind;

        /// <summary>
        /// Starts true, so the number-recognising sort is used unless the check box fires its
        /// Unchecked handler.
        /// </summary>
        private bool _chkSort_HumNum = true;

      

        public wndSort(MainWindow main_window) {
            InitializeComponent();
            this.main_window = main_window;
        }
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            Init_cbOrderBy();
            // Preselecting index 0 means an untouched window sorts ascending by name.
            cbOrderBy.SelectedIndex = 0;
        }

        //////////////////////////////////////////////////////////////////////////////////////////////
        private void btnSort_Click(object sender, RoutedEventArgs e) {
            // Must come first, because both sort calls below read _Sort_Kind.
            Set_Sort_Kind();
            if (_chkSort_HumNum == true) {
                // The main window's own list object is passed in, and the history entry is built
                // only after this call returns.
                main_window.__Function_FileInfo.Sort_List_WithHumNum(_Sort_Kind, main_window._FileInfo_List);
                Etc.Modify_History.OneModifyHistory one_process = new Etc.Modify_History.OneModifyHistory();
                one_process._Kind = "IN_SORT";
                one_process._Title = "파일 정렬하기";
                // Uses the same index as Set_Sort_Kind, so the logged text matches the order
                // applied. The [숫자인식] prefix marks the number-recognising mode. If no case
                // matches, _Contents is left unset.
                switch (cbOrderBy.SelectedIndex) {
                    case 0:
                        one_process._Contents = "[숫자인식]이름순으로 오름차순을 정렬하였습니다.";
                        break;
                    case 1:
                        one_process._Contents = "[숫자인식]경로순으로 오름차순를 정렬하였습니다.";
                        break;
                    case 2:
                        one_process._Contents = "[숫자인식]생성시간순으로 오름차순를 정렬하였습니다.";
                        break;
                    case 3:
                        one_process._Contents = "[숫자인식]수정날짜순으로 오름차순를 정렬하였습니다.";
                        break;
                    case 4:
                        one_process._Contents = "[숫자인식]파일크기순으로 오름차순를 정렬하였습니다.";
                        break;
                    case 5:
                        one_process._Contents = "[숫자인식]이름순으로 내림차순를 정렬하였습니다.";
                        break;
                    case 6:
                        one_process._Contents = "[숫자인식]경로순으로 내림차순를 정렬하였습니다.";
                        break;
                    case 7:
                        one_process._Contents = "[숫자인식]생성시간순으로 내림차순를 정렬하였습니다.";
                        break;
                    case 8:
                        one_process._Contents = "[숫자인식]수정날짜순으로 내림차순를 정렬하였습니다.";
                        break;
                    case 9:
                        one_process._Contents = "[숫자인식]파일크기순으로 내림차순를 정렬하였습니다.";
                        break;
                }
                // Saving before refreshing ensures the list box output includes the entry just
                // added.
                main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(one_process);
                main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            }
            else if (_chkSort_HumNum == false) {
                // Same flow as the branch above, but with the sort that does not recognise numbers
                // and the [숫자미인식] prefix in the history text.
                main_window.__Function_FileInfo.Sort_List_WithNotHumNum(_Sort_Kind, main_window._FileInfo_List);
                Etc.Modify_History.OneModifyHistory one_process = new Etc.Modify_History.OneModifyHistory();
                one_process._Kind = "IN_SORT";
                one_process._Title = "파일 정렬하기";
                switch (cbOrderBy.SelectedIndex) {
                    case 0:
                        one_process._Contents = "[숫자미인식]이름순으로 오름차순를 정렬하였습니다.";
                        break;
                    case 1:
                        one_process._Contents = "[숫자미인식]경로순으로 오름차순를 정렬하였습니다.";
                        break;
                    case 2:
                        one_process._Contents = "[숫자미인식]생성시간순으로 오름차순를 정렬하였습니다.";
                        break;
                    case 3:
                        one_process._Contents = "[숫자미인식]수정날짜순으로 오름차순를 정렬하였습니다.";
                        break;
                    case 4:
                        one_process._Contents = "[숫자미인식]파일크기순으로 오름차순를 정렬하였습니다.";
                        break;
                    case 5:
                        one_process._Contents = "[숫자미인식]이름순으로 내림차순를 정렬하였습니다.";
                        break;
                    case 6:
                        one_process._Contents = "[숫자미인식]경로순으로 내림차순를 정렬하였습니다.";
                        break;
                    case 7:
                        one_process._Contents = "[숫자미인식]생성시간순으로 내림차순를 정렬하였습니다.";
                        break;
                    case 8:
                        one_process._Contents = "[숫자미인식]수정날짜순으로 내림차순를 정렬하였습니다.";
                        break;
                    case 9:
                        one_process._Contents = "[숫자미인식]파일크기순으로 내림차순를 정렬하였습니다.";
                        break;
                }
                main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(one_process);
                main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            }
            // The dialog reports true only after the sort and the history update have both run.
            this.DialogResult = true;
            this.Close();
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e) {
            // Closes without changing the file list or the history.
            this.DialogResult = false;
            this.Close();
        }

        #region  Функции.....

        /// <summary>
        /// This handler and the Unchecked one below keep _chkSort_HumNum in step with the check
        /// box.
        /// </summary>
        private void chkSort_HumanNum_Checked(object sender, RoutedEventArgs e) {
            _chkSort_HumNum = true;
        }

        private void chkSort_HumanNum_Unchecked(object sender, RoutedEventArgs e) {
            _chkSort_HumNum = false;
        }

        /// <summary>
        /// Item order defines the indices read by Set_Sort_Kind and the history switches. Indices
        /// 0–4 are ascending and 5–9 descending, each group ordered by name, path, creation time,
        /// last write time and size. This runs once from Window_Loaded; calling it again would add
        /// the items twice.
        /// </summary>
        private void Init_cbOrderBy() {
            cbOrderBy.Items.Add("이름순 오름차순");
            cbOrderBy.Items.Add("경로순 오름차순");
            cbOrderBy.Items.Add("생성시간순 오름차순");
            cbOrderBy.Items.Add("수정날짜순 오름차순");
            cbOrderBy.Items.Add("파일크기순 오름차순");
            cbOrderBy.Items.Add("이름순 내림차순");
            cbOrderBy.Items.Add("경로순 내림차순");
            cbOrderBy.Items.Add("생성시간순 내림차순");
            cbOrderBy.Items.Add("수정날짜순 내림차순");
            cbOrderBy.Items.Add("파일크기순 내림차순");
        }


        /// <summary>
        /// Maps the combo index to a SortKind; for example, index 7 gives Dsc_CreationTime and
        /// index 2 gives Asc_CreationTime.
        /// </summary>
        private void Set_Sort_Kind() {
            switch (cbOrderBy.SelectedIndex) {
                case 0:
                    _Sort_Kind = SortKind.Asc_ByName;
                    break;
                case 1:
                    _Sort_Kind = SortKind.Asc_ByPath;
                    break;
                case 2:
                    _Sort_Kind = SortKind.Asc_CreationTime;
                    break;
                case 3:
                    _Sort_Kind = SortKind.Asc_LastWriteTime;
                    break;
                case 4:
                    _Sort_Kind = SortKind.Asc_FileSize;
                    break;
                case 5:
                    _Sort_Kind = SortKind.Dsc_ByName;
                    break;
                case 6:
                    _Sort_Kind = SortKind.Dsc_ByPath;
                    break;
                case 7:
                    _Sort_Kind = SortKind.Dsc_CreationTime;
                    break;
                case 8:
                    _Sort_Kind = SortKind.Dsc_LastWriteTime;
                    break;
                case 9:
                    _Sort_Kind = SortKind.Dsc_FileSize;
                    break;
            }
        }

        #endregion
    }
}
