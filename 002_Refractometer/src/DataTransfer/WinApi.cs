/*
 * Declares the user32 SendMessage entry points, with the list-view message and style constants and
 * the item record passed through them, for switching on sub-item images and setting an item's
 * image.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTransfer
{
    /// <summary>
    /// user32 list-view messages used to put images into sub-items.
    /// </summary>
    public static class WinApi
    {
        public const int LVM_SETEXTENDEDLISTVIEWSTYLE = 0x1036;
        public const int LVS_EX_SUBITEMIMAGES = 0x2;
        public const int LVM_SETITEMA = 0x1006;

        /// <summary>
        /// Sequential layout keeps the fields in declared order, so the order below must not change
        /// for the record passed by reference.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct LV_ITEM
        {
            public uint mask;
            public int iItem;
            public int iSubItem;
            public uint state;
            public uint stateMask;
            public IntPtr pszText;
            public int cchTextMax;
            public int iImage;
            public IntPtr lParam;
            public int iIndent;
        }

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, ref LV_ITEM lParam);
    }
}
