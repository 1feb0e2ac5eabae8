/*
 * Checks the static Hot_Key tables. After the tables are emptied and rebuilt from their defaults,
 * they hold 52 slots, and each slot has a name no other slot shares. Get_Hotkey_WithKeyNum turns a
 * slot's stored modifiers and key into text.
 */
using System.Linq;
using EasyNamer.Etc.ShortCutKey;
using Xunit;

namespace EasyNamer.Tests
{
    public class Hot_KeyTests
    {
        [Fact]
        public void Defaults_FillAllSlots_WithTheirKeys()
        {
            // The Set_Default methods only append, so the static lists start empty here.
            Hot_Key._Enable_List.Clear();
            Hot_Key._Index_List.Clear();
            Hot_Key._Name_List.Clear();
            Hot_Key._CombiKey_Ctrl_List.Clear();
            Hot_Key._CombiKey_Shift_List.Clear();
            Hot_Key._CombiKey_Alt_List.Clear();
            Hot_Key._NormalKey_List.Clear();

            // After these seven calls the lists form the full default table. The asserts below
            // read it by slot numbers taken from ShortCutKeyType, and only the Enable, Name and
            // NormalKey lists have their lengths checked.
            Hot_Key.Set_DefaultEnable();
            Hot_Key.Set_Index();
            Hot_Key.Set_DefaultName();
            Hot_Key.Set_DefaultCtrl();
            Hot_Key.Set_DefaultShift();
            Hot_Key.Set_DefaultAlt();
            Hot_Key.Set_DefaultNormalkey();

            Assert.Equal(52, Hot_Key._Enable_List.Count);
            Assert.Equal(52, Hot_Key._Name_List.Count);
            // Each slot's name finds only that slot.
            Assert.Equal(52, Hot_Key._Name_List.Distinct().Count());
            Assert.Equal(52, Hot_Key._NormalKey_List.Count);
            // Modifiers come before the key, joined by '+', in the order Ctrl, Shift, Alt, and
            // Shift is spelled 'Shft'. A slot with no modifier gives the key name alone, as
            // 'Delete' shows.
            Assert.Equal("Ctrl+Insert", Hot_Key.Get_Hotkey_WithKeyNum((int)ShortCutKeyType.Shortcut_AddFile));
            Assert.Equal("Delete", Hot_Key.Get_Hotkey_WithKeyNum((int)ShortCutKeyType.Shortcut_SelectedDelete));
            Assert.Equal("Alt+NumPad2", Hot_Key.Get_Hotkey_WithKeyNum((int)ShortCutKeyType.Shortcut_BtDelete_Range_String2));
            Assert.Equal("Ctrl+F1", Hot_Key.Get_Hotkey_WithKeyNum((int)ShortCutKeyType.Shortcut_Faverite_1));
            Assert.Equal("Shft+Alt+NumPad7", Hot_Key.Get_Hotkey_WithKeyNum((int)ShortCutKeyType.Shortcut_BtModify_Direct_2));
        }
    }
}
