/*
 * Holds a source and a destination filename as a pair, both starting as empty strings rather than
 * null, with plain accessors that accept any value, null included.
 */
using System.Runtime.CompilerServices;

namespace EasyNamer.Data.Excel
{
    public class One_Excel_Filename
    {
        public string Src_Filename
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Src_Filename;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Src_Filename = value;
            }
        }

        public string Dest_Filename
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Dest_Filename;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Dest_Filename = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public One_Excel_Filename()
        {
            EasyNamer.Runtime.Constructor_Hook.Enter();
            // Starting empty lets readers use the strings without a null check until a caller
            // assigns null.
            this._Src_Filename = "";
            this._Dest_Filename = "";
        }

        private string _Src_Filename;

        private string _Dest_Filename;
    }
}
