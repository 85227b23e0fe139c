/*
 * Reads and writes string values under a chosen registry root, and declares the interop for the
 * native registration check. RegistrationInfo is passed by reference to checkRegCode, and a
 * nonzero result is an error number that getErrorInfo turns into text.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace daltavik.Utility.RegistInfo
{
    /// <summary>
    /// 注册表读写。根键按名称选择："CURRENT_USER"、"LOCAL_MACHINE"，其他为 CURRENT_USER。
    /// </summary>
    public class RegistryKeys
    {
        private RegistryKey root;

        public RegistryKeys(string rootName)
        {
            // Only the exact, case-sensitive name "LOCAL_MACHINE" selects HKLM; any other string,
            // null included, gives HKCU.
            root = rootName == "LOCAL_MACHINE" ? Registry.LocalMachine : Registry.CurrentUser;
        }

        /// <summary>
        /// 键或值不存在时返回 def。
        /// </summary>
        public string GetRegVal(string keyPath, string name, string def)
        {
            using (RegistryKey key = root.OpenSubKey(keyPath))
            {
                // OpenSubKey returns null for a missing key and GetValue returns null for a
                // missing value, so both fall through to def; a non-string value comes back
                // through ToString.
                object v = key == null ? null : key.GetValue(name);
                return v == null ? def : v.ToString();
            }
        }

        public void CreateRegKey(string keyPath)
        {
            root.CreateSubKey(keyPath).Close();
        }

        public void SetRegVal(string keyPath, string name, string value)
        {
            // CreateSubKey opens the key when it exists and creates it otherwise, returning it
            // writable, so SetValue works in both cases.
            using (RegistryKey key = root.CreateSubKey(keyPath))
            {
                key.SetValue(name, value);
            }
        }
    }

    /// <summary>
    /// 注册信息：按指针交给注册校验库（RegCheck.dll）。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RegistrationInfo
    {
        public string companyName;
        public string productName;
        public string userName;
        public string md5LicenseCode;
    }

    public static class NativeMethods
    {
        /// <summary>
        /// 0 为已注册；其他为错误号，由 getErrorInfo 取得说明。
        /// </summary>
        [DllImport("RegCheck.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int checkRegCode(ref RegistrationInfo info);

        [DllImport("RegCheck.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern string getErrorInfo(int errNo, string errInfo);
    }
}
