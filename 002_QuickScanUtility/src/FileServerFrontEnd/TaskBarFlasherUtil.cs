/*
 * Starts or stops flashing a form's window and taskbar button through the Win32 FlashWindowEx
 * call.
 */
namespace FileServerFrontEnd
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    public class TaskBarFlasherUtil
    {
        /// <summary>
        /// Sequential layout keeps the fields in the order the native structure expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public int dwFlags;
            public uint uCount;
            public int dwTimeout;
        }
        [DllImport("user32.dll")]
        private static extern Int32 FlashWindowEx(ref FLASHWINFO pwfi);

        public static void FlashFormUntilInForeground(Form form, bool start)
        {
            FLASHWINFO fInfo;

            fInfo = new FLASHWINFO();

            fInfo.cbSize = Convert.ToUInt32(Marshal.SizeOf(typeof(FLASHWINFO)));
            fInfo.hwnd = form.Handle;
            fInfo.dwFlags = (start ? 3 : 0 );  // FLASHW_ALL or FLASHW_STOP
            // With the maximum count, flashing goes on until a later call passes start as false.
            fInfo.uCount = uint.MaxValue;
            // Zero uses the system's default cursor blink rate as the flash interval.
            fInfo.dwTimeout = 0;

            FlashWindowEx(ref fInfo);
        }
    }
}
