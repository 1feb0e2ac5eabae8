/*
 * Plain data holder for one history entry; wndModifyHistory lists its title and contents and
 * blanks them on reset.
 */
using System.Runtime.InteropServices; // for 'DllImport'
using System.Windows;
using System.Windows.Interop; // for 'HwndSource, HwndSourceParameters'


namespace EasyNamer.Etc.Modify_History
{
    public class OneModifyHistory
    {
        public string _Kind;
        public string _Title;
        public string _Contents;
    }
}
