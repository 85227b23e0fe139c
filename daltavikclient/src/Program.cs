/*
 * Starts the client: loads update metadata, chooses and creates the output folders, checks the
 * stored registration and then runs one main window until it closes. Values flow through the
 * static ParamLists settings, which later windows read: version info from UpdateList.xml, folder
 * paths from the shell folder lookups, and registration state and the message preference from the
 * registry. The preference is written back to the registry only after Application.Run returns, so
 * it captures any change made while the window was open.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using daltavik.Utility;
using daltavik.Utility.RegistInfo;

namespace daltavik.client
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string UpDateListXmlPath = Application.StartupPath + @"\UpdateList.xml";
            // If UpdateList.xml is missing, CreateTime and Version keep whatever values ParamLists
            // already holds.
            if (File.Exists(UpDateListXmlPath))
            {
                ParamLists.CreateTime = XmlHelper.Read(UpDateListXmlPath, "/AutoUpdater/Updater/LastUpdateTime", "");
                ParamLists.Version = XmlHelper.Read(UpDateListXmlPath, @"/AutoUpdater/Application/Version", "");
            }

            ParamLists.VersionType = "Std";
            ParamLists.ProductType = "Pro";
            // Both buffers get 260 characters because SHGetFolderPath writes the path into a
            // buffer supplied by the caller.
            StringBuilder MyVideos = new StringBuilder(260);
            StringBuilder MyDocument = new StringBuilder(260);
            int rtMyVideos = APIWin32.SHGetFolderPath(IntPtr.Zero, 0x000e, IntPtr.Zero, 0, MyVideos);
            int rtMyDocument = APIWin32.SHGetFolderPath(IntPtr.Zero, 0x0005, IntPtr.Zero, 0, MyDocument);

            // A return of 0 means the lookup succeeded. The Videos folder is preferred, and
            // Documents is used only when the Videos lookup fails. If both fail, ConvertPath and
            // DownLoadFilePath stay unchanged.
            if (rtMyVideos == 0)
            {
                if (!Directory.Exists(MyVideos + @"\" + ParamLists.SoftName+"\\ConverterSWF"))
                {
                    Directory.CreateDirectory(MyVideos + @"\" + ParamLists.SoftName+"\\ConverterSWF");
                }
                if (!Directory.Exists(MyVideos + @"\" + ParamLists.SoftName+"\\DownLoadSWF"))
                {
                    Directory.CreateDirectory(MyVideos + @"\" + ParamLists.SoftName+"\\DownLoadSWF");
                }
                // Both stored paths end with a backslash, so callers can append a file name
                // directly.
                ParamLists.ConvertPath = MyVideos + @"\" + ParamLists.SoftName + "\\ConverterSWF\\";
                ParamLists.DownLoadFilePath = MyVideos + @"\" + ParamLists.SoftName + "\\DownLoadSWF\\";
            }
            else if (rtMyDocument == 0)
            {
                if (!Directory.Exists(MyDocument + @"\" + ParamLists.SoftName+"\\ConverterSWF"))
                {
                    Directory.CreateDirectory(MyDocument + @"\" + ParamLists.SoftName+"\\ConverterSWF");
                }
                if (!Directory.Exists(MyDocument + @"\" + ParamLists.SoftName+"\\DownLoadSWF"))
                {
                    Directory.CreateDirectory(MyDocument + @"\" + ParamLists.SoftName+"\\DownLoadSWF");
                }
                ParamLists.ConvertPath = MyDocument + @"\" + ParamLists.SoftName + "\\ConverterSWF\\";
                ParamLists.DownLoadFilePath = MyDocument + @"\" + ParamLists.SoftName + "\\DownLoadSWF\\";
            }

            string errInfo = string.Empty;
            RegistryKeys RegistCheck = new RegistryKeys("CURRENT_USER");

            #region 注册码检查
            string def = string.Empty;
            string defKeyCode = string.Empty;
            // A missing value yields the empty default, so an unregistered install passes an empty
            // user name and license code to the check.
            string s = RegistCheck.GetRegVal(ParamLists.KeyPath, ParamLists.KeyName_Regname, def);
            string s2 = RegistCheck.GetRegVal(ParamLists.KeyPath, ParamLists.KeyName_License, defKeyCode);

            RegistrationInfo code = new RegistrationInfo();
            code.companyName = ParamLists.RegistCompanyMD5;
            code.productName = ParamLists.RegistProductNameMD5;
            code.userName = s;
            code.md5LicenseCode = s2;

            int errNo = NativeMethods.checkRegCode(ref code);
            // Error 10053 ends the program after the message, before any window runs or the
            // preference is saved.
            if (errNo == 10053)
            {
                errInfo = NativeMethods.getErrorInfo(errNo, errInfo);
                MessageDialog.Show("Information", errInfo, BtnStyle.OK);
                return;
            }
            #endregion
            #region 是否显示信息检查
            string isShowMsgNext = RegistCheck.GetRegVal(ParamLists.settingPath, @"IsShowMessageNext", "");
            // Only a stored "false", in any letter case and with surrounding spaces, turns the
            // messages off; anything else keeps the default. The save at exit stores
            // bool.ToString, so a saved False reads back here as "false".
            if (!string.IsNullOrEmpty(isShowMsgNext.Trim()) && isShowMsgNext.Trim().ToLower().Equals("false"))
            {
                ParamLists.IsShowMessageNext = false;
            }
            #endregion
            #region 版本检查
            if (ParamLists.VersionType.Equals(@"Std"))
            {
                // A result of 0 from checkRegCode opens the converter window; any other code opens
                // the registration window.
                if (errNo == 0)
                {
                    ParamLists.IsRegist = 0;
                    Application.Run(new SWFConverter());
                }
                else
                {
                    ParamLists.IsRegist = 1;
                    Application.Run(new Regist());
                }
            }
            else
            {
                ParamLists.IsRegist = 1;
                Application.Run(new Regist());
            }
            #endregion
            // Application.Run blocks until the main window closes, so this save happens at exit.
            // The key is created first so the value write has somewhere to go.
            RegistCheck.CreateRegKey(ParamLists.settingPath);
            RegistCheck.SetRegVal(ParamLists.settingPath, @"IsShowMessageNext", ParamLists.IsShowMessageNext.ToString());
        }
    }
}
