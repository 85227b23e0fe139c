/*
 * A static store of settings and state that other parts of the program read and write directly. It
 * holds resolution limits, capture and conversion options, image watermark and crop values, Flash
 * movie details, registry key names and version fields, plus two helpers: one formats a number of
 * seconds as a clock string and one hashes a file with MD5. Every field is public static and none
 * is readonly, so any caller can change a value at any time, and later reads see that change.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using XSwfPlayerDef;
using XSwfPlayerforWin;
namespace daltavik.Utility
{
    public class ParamLists
    {
        #region constant

        /// <summary>
        /// Picture limits allow 16x16 up to 2048x1536, while the video limits below allow 128x96 up
        /// to 1920 in both directions. They are plain statics, so they can be changed at runtime.
        /// </summary>
        public static int maxResolution_w_pic = 2048;
        public static int maxResolution_h_pic = 1536;
        public static int minResolution_w_pic = 16;
        public static int minResolution_h_pic = 16;
        public static int maxResolution_w = 1920;
        public static int maxResolution_h = 1920;
        public static int minResolution_w = 128;
        public static int minResolution_h = 96;
        #endregion

        #region parame
        public static string temporaryFilePath;


        /// <summary>
        /// These start at 0 and 1; any other value only comes from assignments made by other code.
        /// </summary>
        public static int videodisable = 0;
        public static int audio_source = 1;
        public static string bitDepth;
        public static string ZommMode;
        #region image
        public static string ImagePath;
        public static string ImageFormat;
        #endregion

        #region Video set

        public static string VideoResolution;
        public static int VideoResolution_custom_w;
        public static int VideoResolution_custom_h;
        public static string VideoFrameRate;
        public static string VideoEncoder;
        public static string VideoBitRate;

        #endregion

        #region audio set
        public static string AudioSampleRate;
        public static string AudioChannel;
        public static string AudioEncoder;
        public static string AudioBitRate;
        #endregion


        public static int device;
        public static string Format;
        public static string ExtName;



        public static string audio_source_file;
        public static string ConvertPath;
        public static string ConverterPathEX;

        /// <summary>
        /// All of these flags start false until other code sets them.
        /// </summary>
        public static bool IsNewConvert = false;
        public static bool IsFlash = false;
        public static bool HasFlash = false;
        public static string PicFrameRate;
        public static string PicFormat;
        public static int PicWidth;
        public static int PicHeight;
        public static bool isPicture = false;
        public static string ImageWaterMarkPath;
        public static bool IsSetTransparency = false;
        public static bool IsSetTransparentColor = false;
        public static Color ImageWaterMarkBack;
        public static float ImageWaterMarkTrans;

        /// <summary>
        /// The crop rectangle is held as four separate ints, and all four start at 0.
        /// </summary>
        public static int CropAreaX;
        public static int CropAreaY;
        public static int CropAreaWidth;
        public static int CropAreaHeight;

        public static int ImageWaterMarkX;
        public static int ImageWaterMarkY;
        public static int ImageWaterMarkWidth;
        public static int ImageWaterMarkHeight;

        public static FLASHPLAYERPARAMS flashplayerParams;

        #region swfplayer

        public static string FlashFileName;
        public static string FlashName;
        public static string FlashVersion;
        public static double FlashTotalLength;
        public static double FlashFrameRate;
        public static string FlashMovieSize;
        /// <summary>
        /// This handle starts as IntPtr.Zero until it is assigned.
        /// </summary>
        public static IntPtr flashPtr;
        public static swfinfo swfInfo;

        #endregion

        #region download url
        public static string DownLoadFilePath;
        #endregion
        #region registry
        /// <summary>
        /// This registry subkey path has no hive, so the hive is chosen by whoever opens it. The
        /// value names on the next lines are read from under this subkey.
        /// </summary>
        public static string KeyPath = "Software\\EvreTix\\SWF Video Converter\\reg";
        public static string KeyName_Regname = "regname";
        public static string KeyName_License = "License";
        public static string CompanyID = "18888";
        public static string CompanyName = "Evretix";
        public static string LinkID = "ds-sw-51_evretixnet";
        public static string RegistName = "SWF Video Converter";
        public static string SoftName = "SWF Video Converter";
        public static string ProductID = "51";
        public static string ProdectName = "SWF Video Converter";
        public static string RegistCompany = "EvreTix"; 
        public static string RegistCompanyMD5 = "0071008501230069011201110092011101050090";
        public static string RegistProductNameMD5 = "008600930111009900820116009501010085012201100114008300880088";

        /// <summary>
        /// This int starts at 0 until it is set.
        /// </summary>
        public static int IsRegist;
        public static bool IsObtarex = false;
        #endregion

        #region CurrentVersion
        public static string Version;
        public static string CreateTime;
        public static string VersionType;
        public static string ProductType;
        #endregion
        /// <summary>
        /// This is the Win32 ExtractIcon function called through P/Invoke, with the file name
        /// marshalled as an ANSI string. The result is a raw icon handle, not a managed Icon
        /// object.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Ansi)]
        public static extern IntPtr ExtractIcon(int hInst, string lpszExeFileName, int nIconIndex);


        #region other function

        /// <summary>
        /// Splits a count of seconds into hours, minutes and seconds and joins them as "hh:mm:ss".
        /// For example, 3725 gives hours 1, then minutes floor(125/60) = 2, then seconds 5, so the
        /// result is "01:02:05".
        /// </summary>
        public static string returnFullTimes(int theSecond)
        {
            int hours = 0;
            int minutes = 0;
            int seconds = 0;
            string theHour;
            string theMinute;
            string theSec;
            hours = (int)Math.Floor((double)theSecond / 3600);
            if (hours > 0)
            {
                // Minutes come from the seconds left after whole hours are removed. When minutes
                // is 0, subtracting minutes*60 would change nothing, so both branches give the
                // same remainder.
                minutes = (int)Math.Floor((double)(theSecond - hours * 3600) / 60);
                if (minutes > 0)
                {
                    seconds = theSecond - (hours * 3600) - (minutes * 60);
                }
                else
                {
                    seconds = theSecond - (hours * 3600);
                }
            }
            else
            {
                minutes = (int)Math.Floor((double)theSecond / 60);
                if (minutes > 0)
                {
                    seconds = theSecond - (minutes * 60);
                }
                else
                {
                    seconds = theSecond;
                }

            }
            // Each part under 10 gets a leading zero. Hours are not capped, so 360000 seconds
            // gives "100:00:00".
            theHour = hours < 10 ? "0" + hours.ToString() : hours.ToString();
            theMinute = minutes < 10 ? "0" + minutes.ToString() : minutes.ToString();
            theSec = seconds < 10 ? "0" + seconds.ToString() : seconds.ToString();
            return theHour + ":" + theMinute + ":" + theSec;
        }

        /// <summary>
        /// Returns string.Empty when the file does not exist, and otherwise the MD5 of the file's
        /// bytes. Errors raised while opening or reading the file are not caught, so they reach the
        /// caller.
        /// </summary>
        public static string GetMD5(string filepath)
        {
            if (!System.IO.File.Exists(filepath))
            {
                return string.Empty;
            }
            string hashString = String.Empty;
            System.IO.FileStream stream = null;
            try
            {
                stream = new System.IO.FileStream(filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.Security.Cryptography.MD5 _md5 = System.Security.Cryptography.MD5.Create();
                byte[] hash = _md5.ComputeHash(stream);
                // BitConverter writes the 16 hash bytes as uppercase hex pairs joined by hyphens,
                // giving 47 characters in all.
                hashString = BitConverter.ToString(hash);
            }
            finally
            {
                // Because this runs in finally, the file is closed even when hashing throws. Any
                // exception still goes to the caller after the close.
                if (stream != null)
                {
                    stream.Close();
                    stream = null;
                }
            }
            return hashString;
        }
        #endregion
        public static bool IsShowMessageNext = true;
        /// <summary>
        /// This subkey sits beside KeyPath and ends in "set" instead of "reg".
        /// </summary>
        public static string settingPath = "Software\\EvreTix\\SWF Video Converter\\set";
        #endregion
    }
}
