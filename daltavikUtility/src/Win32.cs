/*
 * Small Win32 helpers: hit-test codes and word splitting for window messages, a folder lookup
 * shaped like SHGetFolderPath but answered by Environment.GetFolderPath, and a WM_COPYDATA sender.
 * StructToBytes marshals a struct such as TAGWINDOWSMESSAGE into bytes. SendCopyData copies those
 * bytes into unmanaged memory, sends them and frees the memory. XmlHelper reads one node's text,
 * and ListItem pairs a displayed key with a value.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace daltavik.Utility
{
    /// <summary>
    /// 消息参数拆分与 WM_NCHITTEST 返回值。
    /// </summary>
    public static class Win32
    {
        public const int HTCAPTION = 2;
        public const int HTLEFT = 10;
        public const int HTRIGHT = 11;
        public const int HTTOP = 12;
        public const int HTTOPLEFT = 13;
        public const int HTTOPRIGHT = 14;
        public const int HTBOTTOM = 15;
        public const int HTBOTTOMLEFT = 16;
        public const int HTBOTTOMRIGHT = 17;

        public static int LOWORD(int value)
        {
            return value & 0xFFFF;
        }

        public static int HIWORD(int value)
        {
            // The mask undoes the sign extension of the arithmetic shift: 0x00C80064 gives HIWORD
            // 200 and LOWORD 100, and -1 gives HIWORD 65535, not -1.
            return (value >> 16) & 0xFFFF;
        }
    }

    public static class APIWin32
    {
        /// <summary>
        /// CSIDL 与 Environment.SpecialFolder 同值（0x000e 我的视频，0x0005 我的文档）。0 为成功。
        /// </summary>
        public static int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, int dwFlags, StringBuilder lpszPath)
        {
            // The owner, token and flags arguments play no part; a folder with no path on this
            // platform yields an empty string and so the result 1.
            string path = Environment.GetFolderPath((Environment.SpecialFolder)nFolder);
            if (string.IsNullOrEmpty(path))
            {
                return 1;
            }
            // Appends rather than replaces, so the caller passes an empty builder to receive just
            // the path.
            lpszPath.Append(path);
            return 0;
        }
    }

    /// <summary>
    /// 右键时把控件信息以 WM_COPYDATA 发给换肤工具窗口。
    /// </summary>
    public static class WindowsSendMessage
    {
        public const int WM_COPYDATA = 0x004A;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct TAGWINDOWSMESSAGE
        {
            /// <summary>
            /// Under the Ansi charset ByValTStr with SizeConst 128 reserves 128 bytes inline; a
            /// longer string is cut to fit together with its terminating null.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string ControlName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string ControlType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string FormName;
            public IntPtr FormHandle;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);

        /// <summary>
        /// 没有目标窗口（hWnd 为 0）时不发送，返回 0。
        /// </summary>
        public static int SendCopyData(IntPtr hWnd, int id, byte[] data)
        {
            if (hWnd == IntPtr.Zero)
            {
                return 0;
            }
            COPYDATASTRUCT cds = new COPYDATASTRUCT();
            // dwData carries the caller's id so the receiver can tell messages apart, while cbData
            // and lpData describe the copied bytes.
            cds.dwData = (IntPtr)id;
            cds.cbData = data.Length;
            cds.lpData = Marshal.AllocHGlobal(data.Length);
            try
            {
                Marshal.Copy(data, 0, cds.lpData, data.Length);
                // SendMessage returns only after the target window has handled the message, so
                // freeing the block in finally happens after the receiver has read it.
                return SendMessage(hWnd, WM_COPYDATA, 0, ref cds);
            }
            finally
            {
                Marshal.FreeHGlobal(cds.lpData);
            }
        }
    }

    public static class UtilityHelper
    {
        public struct tagProfile
        {
        }

        public static byte[] StructToBytes(object structure)
        {
            int size = Marshal.SizeOf(structure);
            byte[] bytes = new byte[size];
            IntPtr p = Marshal.AllocHGlobal(size);
            try
            {
                // fDeleteOld is false because the block was just allocated and holds no earlier
                // structure to release.
                Marshal.StructureToPtr(structure, p, false);
                Marshal.Copy(p, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
            return bytes;
        }
    }

    public static class XmlHelper
    {
        /// <summary>
        /// 取 xpath 节点的文本；节点不存在时返回 def。
        /// </summary>
        public static string Read(string path, string xpath, string def)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // Load throws when the file is missing or is not XML; only a missing node yields def.
            doc.Load(path);
            System.Xml.XmlNode node = doc.SelectSingleNode(xpath);
            return node == null ? def : node.InnerText;
        }
    }

    /// <summary>
    /// 下拉框项：显示 Key，取值 Value。
    /// </summary>
    public class ListItem
    {
        public ListItem(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            // List and combo boxes display an item through ToString, so they show Key while the
            // code reads Value.
            return Key;
        }
    }
}
