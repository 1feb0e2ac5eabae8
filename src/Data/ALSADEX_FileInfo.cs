/*
 * Plain data holder pairing one group of Ori_ values, covering name parts, path, combined path and
 * name, creation and last-write times and size, with a Dest_ group of name parts, path and times.
 * Each property reads and writes its own backing field with no checks, so null, empty or negative
 * values pass through unchanged. No property is derived from another, so a caller that changes one
 * part of a group must update the related parts itself.
 */
using System;
using System.Runtime.CompilerServices;

namespace EasyNamer.Data
{
    public class ALSADEX_FileInfo
    {
        /// <summary>
        /// Kept separate from Ori_Filename_Extension, and setting either does not change
        /// Ori_Path_Filename.
        /// </summary>
        public string Ori_Pure_Filename
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Ori_Pure_Filename;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Ori_Pure_Filename = value;
            }
        }

        public string Ori_Filename_Extension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Ori_Filename_Extension;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Ori_Filename_Extension = value;
            }
        }

        public string Ori_Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Ori_Path;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Ori_Path = value;
            }
        }

        /// <summary>
        /// Not built from Ori_Path, Ori_Pure_Filename and Ori_Filename_Extension; a caller must
        /// keep this consistent with them.
        /// </summary>
        public string Ori_Path_Filename
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Ori_Path_Filename;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Ori_Path_Filename = value;
            }
        }

        /// <summary>
        /// Stays at DateTime.MinValue until assigned, since the constructor sets no fields.
        /// </summary>
        public DateTime Ori_Create_Time
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Ori_Create_Time;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Ori_Create_Time = value;
            }
        }

        public DateTime Ori_LastWrite_Time
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Ori_LastWrite_Time;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Ori_LastWrite_Time = value;
            }
        }

        /// <summary>
        /// Paired with Ori_FileSize_Unit as two independent values: nothing here converts the
        /// number when the unit changes, and any long, zero or negative included, is accepted.
        /// </summary>
        public long Ori_FileSize_Num
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Ori_FileSize_Num;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Ori_FileSize_Num = value;
            }
        }

        public string Ori_FileSize_Unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Ori_FileSize_Unit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Ori_FileSize_Unit = value;
            }
        }

        /// <summary>
        /// Like the Ori_ name parts, this does not update Dest_Path_Filename when set.
        /// </summary>
        public string Dest_Pure_Filename
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Dest_Pure_Filename;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Dest_Pure_Filename = value;
            }
        }

        public string Dest_Filename_Extension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Dest_Filename_Extension;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Dest_Filename_Extension = value;
            }
        }

        public string Dest_Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Dest_Path;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Dest_Path = value;
            }
        }

        /// <summary>
        /// Not combined from Dest_Path and the Dest_ name parts, so a caller that renames must set
        /// all three consistently.
        /// </summary>
        public string Dest_Path_Filename
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Dest_Path_Filename;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Dest_Path_Filename = value;
            }
        }

        /// <summary>
        /// Holds DateTime.MinValue unless a caller assigns a time.
        /// </summary>
        public DateTime Dest_Creation_Time
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Dest_Creation_Time;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Dest_Creation_Time = value;
            }
        }

        public DateTime Dest_LastWriteTime_Time
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Dest_LastWriteTime_Time;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Dest_LastWriteTime_Time = value;
            }
        }

        /// <summary>
        /// Only calls Constructor_Hook.Enter, so every string starts null, every DateTime starts at
        /// DateTime.MinValue and the size starts at 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ALSADEX_FileInfo()
        {
            EasyNamer.Runtime.Constructor_Hook.Enter();
        }

        private string _Ori_Pure_Filename;

        private string _Ori_Filename_Extension;

        private string _Ori_Path;

        private string _Ori_Path_Filename;

        private DateTime _Ori_Create_Time;

        private DateTime _Ori_LastWrite_Time;

        private long _Ori_FileSize_Num;

        private string _Ori_FileSize_Unit;

        private string _Dest_Pure_Filename;

        private string _Dest_Filename_Extension;

        private string _Dest_Path;

        private string _Dest_Path_Filename;

        private DateTime _Dest_Creation_Time;

        private DateTime _Dest_LastWriteTime_Time;
    }
}
