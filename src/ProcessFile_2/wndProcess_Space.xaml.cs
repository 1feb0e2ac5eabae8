/*
 * Lets the user pick how spaces are removed from file names: leading, trailing or all. It then
 * applies that removal through the main window. Main_Window_Loaded fills the combo box and selects
 * its first item. btOk_Click stores the chosen SpaceProcess value in the shared data.Curr_State
 * before calling the removal, optionally appends a work record, adds a line to the edit history,
 * refreshes it and closes with DialogResult true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using data = EasyNamer.Data;

namespace EasyNamer.ProcessFile_2
{
    /// <summary>
    /// wndProcess_Space.xaml에 대한 상호 작용 논리
    /// </summary>

    public partial class wndProcess_Space : Window
    {
        #region 사용자 정의 함수 =================================================
        /// <summary>
        /// Items are matched by position in btOk_Click's switch, which maps 0 to front, 1 to back
        /// and 2 to all spaces. New items must keep this order.
        /// </summary>
        private void Add_Compo_Space_ProcessKind()
        {
            cbSpace_Kind.Items.Add("앞에 있는 공백");
            cbSpace_Kind.Items.Add("뒤에 있는 공백");
            cbSpace_Kind.Items.Add("모든 공백");
        }

        /// <summary>
        /// 윈도우 상자 처음 초기 설정
        /// </summary>
        private void Init_WndSet()
        {
            // Selecting the first item makes leading-space removal the default.
            cbSpace_Kind.SelectedIndex = 0;
        }
        #endregion == 사용자 정의 함수 ==



        #region 속성 ==============================================================
        public string _Add_String;
        public string _Excel_PathFilename;
        #endregion == 속성 ==



        #region 멤버 변수 =========================================================
        MainWindow wnd;
        #endregion == 멤버 변수 ==



        #region 생성자 ============================================================
        public wndProcess_Space(MainWindow main_window)
        {
            InitializeComponent();
            wnd = main_window;
        }
        #endregion == 생성자 ==



        #region 메서드 이벤트 함수 ================================================
        /// <summary>
        /// 창이 열림시 이벤트
        /// </summary>
        private void Main_Window_Loaded(object sender, RoutedEventArgs e)
        {
            Add_Compo_Space_ProcessKind();
            Init_WndSet();
        }

        /// <summary>
        /// 확인 버튼 클릭시 이벤트
        /// </summary>
        private void btOk_Click(object sender, RoutedEventArgs e)
        {
            // The mode is stored in shared state before Remove_Sapce is called. An index outside 0
            // to 2, such as -1 with nothing selected, leaves the mode stored earlier.
            switch (cbSpace_Kind.SelectedIndex)
            {
                case 0:
                    data.Curr_State._Space_Process_Kind = data.SpaceProcess.Remove_ForeFront;
                    break;
                case 1:
                    data.Curr_State._Space_Process_Kind = data.SpaceProcess.Remive_AtTheBack;
                    break;
                case 2:
                    data.Curr_State._Space_Process_Kind = data.SpaceProcess.Remove_All;
                    break;
            }

            wnd.__Function_FileInfo2.Remove_Sapce(wnd);

            // 작업이력 남김
            if (data.Curr_State._Work_Record_OnOff == data.WorkRecordOnOff.On)
            {
                // Only the record kind and the space mode are stored, because this operation takes
                // no numeric or text parameters.
                Etc.Record.OneRecord a_rec = new Etc.Record.OneRecord();
                a_rec._Record_Kind = data.RecordKind.Process_Space;
                a_rec._Process_Space_Kind = data.Curr_State._Space_Process_Kind;
                wnd.__Record_Data._Record_List.Add(a_rec);
            }

            // 편집이력에 저장
            Etc.Modify_History.OneModifyHistory modify_history = new Etc.Modify_History.OneModifyHistory();
            modify_history._Kind = "현재";
            modify_history._Title = "공백제거";

            // The history text is chosen from the stored mode rather than the combo, so it matches
            // the mode the removal ran with.
            switch (data.Curr_State._Space_Process_Kind)
            {
                case data.SpaceProcess.Remove_ForeFront:
                    modify_history._Contents = "찾기 방식 : 앞쪽에 공백 있으면 제거";
                    break;
                case data.SpaceProcess.Remive_AtTheBack:
                    modify_history._Contents = "찾기 방식 : 뒤쪽에 공백 있으면 제거";
                    break;
                case data.SpaceProcess.Remove_All:
                    modify_history._Contents = "찾기 방식 : 모든 공백 제거";
                    break;
            }

            wnd._Wnd_Modify_History.Save_OneModifyHistory_ToList(modify_history);

            // 편집이력 출력
            wnd._Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            // 창 닫기
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// 취소 버튼 클릭시 이벤트
        /// </summary>
        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancelling changes no shared state, since the mode is only written in btOk_Click.
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// 엔터는 확인, ESC는 취소
        /// </summary>
        private void Main_Window_KeyUp(object sender, KeyEventArgs e)
        {
            // This runs on key release. The handlers ignore their arguments, so placeholder
            // objects are passed.
            if (e.Key == Key.Enter)
            {
                btOk_Click(new object(), new RoutedEventArgs());
            }
            else if (e.Key == Key.Escape)
            {
                btCancel_Click(new object(), new RoutedEventArgs());
            }
        }
        #endregion == 메서드 이벤트 함수 ==
    }
}
