/*
 * Sends text to another program's window, found by its title, as a WM_COPYDATA message. Init
 * caches the window handle, and Alarm uses it. When the handle is zero, Alarm searches again and
 * retries once, only if the window is now present. Every failure is swallowed, so a missing window
 * simply means nothing is sent.
 */
using System;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;

namespace ValreRa.Libs.TTS
{
    public class TTSHelper
    {
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            /// <summary>
            /// The string is passed as a pointer to null-terminated ANSI text, which is why cbData
            /// counts ANSI bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        [DllImport("user32", EntryPoint = "SendMessage")]
        private static extern int SendMessage(
        int hWnd, // handle to destination window
        int Msg, // message
        int wParam, // first message parameter
        ref COPYDATASTRUCT lParam // second message parameter
        );

        [DllImport("user32", EntryPoint = "FindWindow")]
        private static extern int FindWindow(
            string lpClassName, // pointer to class name
            string lpWindowName // pointer to window name
        );

        private const int WM_COPYDATA = 0x004A;
        private int windowHandle;

        /// <summary>
        /// 初始化找窗体
        /// </summary>
        public void Init()
        {
            windowHandle = FindWindow(null, "SISTTSServer");
        }

        /// <summary>
        /// 播报文字
        /// </summary>
        public void Alarm(string message)
        {
            try
            {
                if (windowHandle != 0)
                {
                    // lpData is marshalled as ANSI, the encoding Encoding.Default stands for
                    int len = Encoding.Default.GetBytes(message).Length;
                    COPYDATASTRUCT CD;
                    CD.dwData = (IntPtr)100;
                    CD.lpData = message;
                    // The extra byte covers the terminating null written by the marshaller, so
                    // "hello" gives a cbData of 6.
                    CD.cbData = len + 1;   
                    SendMessage(windowHandle, WM_COPYDATA, 0, ref CD);
                }
                else
                {
                    windowHandle = FindWindow(null, "SISTTSServer");
                    // The recursive call runs only when the handle is now non-zero, so it cannot
                    // loop.
                    if (windowHandle != 0) Alarm(message);
                }
            }
            catch
            {
            }
        }
    }
}
