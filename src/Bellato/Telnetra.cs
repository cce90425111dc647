/*
 * Declares a native function in F7mdicons.dll that returns a cursor handle for an int number, plus
 * an int enum of six named cursors.
 */
using System;
using System.Runtime.InteropServices;

namespace Bellato
{
    public class Telnetra
    {
        [DllImport("F7mdicons.dll", EntryPoint = "F7mdicons_GetHCursor")]
        public static extern IntPtr F7mdicons_GetHCursor(int cur_no);

        /// <summary>
        /// Members must be cast to int before they can be passed as cur_no.
        /// </summary>
        public enum F7Cursors : int
        {
            CURSOR_CROSSBW = 0,
            CURSOR_FINGER = 1,
            CURSOR_PEN = 2,
            CURSOR_POT = 3,
            CURSOR_SYRING = 4,
            CURSOR_TRANSPARENT = 5
        }
    }
}
