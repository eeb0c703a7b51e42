/*
 * Copies a TextBox's text to the system clipboard by focusing the box and simulating a Ctrl+C
 * keystroke through the native keyboard-event function.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PelmeRo
{
    public static class Clipboard
    {
        [DllImport("coredll.dll",SetLastError=true)]
        internal static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

        const byte VK_CONTROL = 0x11;
        const byte VK_C = 0x43;
        const int KEYEVENTF_KEYUP = 0x0002;
        const byte VK_V = 0x56;


        /// <summary>
        /// Copy selected text from TextBox to clipboard
        /// </summary>
        /// <param name="tb">TextBox</param>
        public static void Copy(TextBox tb)
        {
            // With no selection, the whole text is selected, so the keystroke copies all of it.
            if (tb.SelectionLength == 0)
            {
                tb.SelectAll();
            }
            tb.Focus();

            // Press Ctrl, press and release C, then release Ctrl. The focused box reads this
            // sequence as Ctrl+C.
            keybd_event(VK_CONTROL,
                0,
                0,
                0);
            keybd_event(VK_C, 0,
                0,
                0);
            keybd_event(VK_C, 0,
                KEYEVENTF_KEYUP,
                0);
            keybd_event(VK_CONTROL, 0,
                KEYEVENTF_KEYUP,
                0);
        }
    }
}
