/*
 * Edits the hotkeys that Hot_Key keeps in parallel lists, where index i of every list belongs to
 * slot i. The constructor copies each slot into a Hotkey_Row for the grid. OK validates every row
 * before writing anything, so a rejected set leaves the lists untouched. It then writes back only
 * the slots that differ.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using EasyNamer.Data;

namespace EasyNamer.Etc.ShortCutKey
{
    /// <summary>
    /// 단축키 편집 창: Hot_Key의 병렬 목록을 슬롯마다 한 행으로 보여주고, 확인을 누르면 목록에 되돌려 쓴다.
    /// </summary>
    public partial class wndShortcut_Edit : Window
    {
        MainWindow _Main_Window;
        /// <summary>
        /// Row i stands for slot i, and the write-back loop depends on that order.
        /// </summary>
        List<Hotkey_Row> _Row_List = new List<Hotkey_Row>();

        public wndShortcut_Edit(MainWindow main_window)
        {
            InitializeComponent();
            _Main_Window = main_window;

            // The rows are copies, so Cancel leaves Hot_Key's lists untouched.
            for (int i = 0; i < Hot_Key._Total_Hotkey_Count; i++)
            {
                // The slot index is cast to ShortCutKeyType for the label. An index with no named
                // member prints as its number, e.g. "3".
                _Row_List.Add(new Hotkey_Row
                {
                    Name = ((ShortCutKeyType)i).ToString(),
                    Enable = Hot_Key._Enable_List[i],
                    Ctrl = Hot_Key._CombiKey_Ctrl_List[i],
                    Shift = Hot_Key._CombiKey_Shift_List[i],
                    Alt = Hot_Key._CombiKey_Alt_List[i],
                    Key = Hot_Key._NormalKey_List[i],
                });
            }
            colKey.ItemsSource = Enum.GetValues(typeof(NormalKey));
            dgHotkey.ItemsSource = _Row_List;
        }

        void btOk_Click(object sender, RoutedEventArgs e)
        {
            // Pushes a cell that is still being edited into its Hotkey_Row; without this, the last
            // edit would be missed.
            dgHotkey.CommitEdit(DataGridEditingUnit.Row, true);

            // 숫자·영문자 키는 Ctrl이나 Alt 없이 KeyGesture로 등록할 수 없으므로, 그런 행이 있으면 아무것도 쓰지 않는다.
            foreach (Hotkey_Row row in _Row_List)
            {
                // Every NormalKey up to Z counts as a digit or letter, which depends on those keys
                // coming first in the enum. Disabled rows are skipped, and Shift alone does not
                // pass.
                if (row.Enable && row.Key <= NormalKey.Z && !row.Ctrl && !row.Alt)
                {
                    MessageBox.Show("[" + row.Name + "] 숫자나 영문자 키는 Ctrl 또는 Alt와 함께 사용해야 합니다.", Curr_State._APP_NAME, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
            }

            for (int i = 0; i < _Row_List.Count; i++)
            {
                Hotkey_Row row = _Row_List[i];
                // The flag is only ever set to true here. Pressing OK with nothing changed leaves
                // it as it was.
                if (row.Enable != Hot_Key._Enable_List[i] || row.Ctrl != Hot_Key._CombiKey_Ctrl_List[i] ||
                    row.Shift != Hot_Key._CombiKey_Shift_List[i] || row.Alt != Hot_Key._CombiKey_Alt_List[i] ||
                    row.Key != Hot_Key._NormalKey_List[i])
                {
                    Hot_Key._Enable_List[i] = row.Enable;
                    Hot_Key._CombiKey_Ctrl_List[i] = row.Ctrl;
                    Hot_Key._CombiKey_Shift_List[i] = row.Shift;
                    Hot_Key._CombiKey_Alt_List[i] = row.Alt;
                    Hot_Key._NormalKey_List[i] = row.Key;
                    _Main_Window._Is_Modified_Hotkey = true;
                }
            }
            DialogResult = true;
            Close();
        }

        void btCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }

    /// <summary>
    /// One row of the editor: the values of one hotkey slot.
    /// </summary>
    public class Hotkey_Row
    {
        /// <summary>
        /// Name is shown only for display and is never written back.
        /// </summary>
        public string Name { get; set; }
        public bool Enable { get; set; }
        public bool Ctrl { get; set; }
        public bool Shift { get; set; }
        public bool Alt { get; set; }
        public NormalKey Key { get; set; }
    }
}
