/*
 * Reads SWF headers and declares the native player library's interface. swfinfo.FromFile checks
 * the 8-byte signature, inflates the rest for compressed files, and decodes the frame rectangle,
 * frame rate and frame count that follow. FLASHPLAYERPARAMS and SwfConvertOpts are sequential Ansi
 * structs laid out for XSwfPlayer.dll. SwfConvert receives both together with a notify window, and
 * NativeMethods exposes the library's player controls.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace XSwfPlayerDef
{
    /// <summary>
    /// 播放器参数：按指针交给播放/编码库（XSwfPlayer.dll）。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct FLASHPLAYERPARAMS
    {
        public IntPtr hwndParent;
        public int is_unregistered;
        public int logo_deal;
        public int logo_alpha;
        public int crop_width;
        public int crop_height;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string swf_file;
    }
}

namespace XSwfPlayerforWin
{
    /// <summary>
    /// SWF 文件头信息：尺寸（像素）、帧率（8.8 定点数的整数与小数字节）、总帧数、版本。
    /// </summary>
    public struct swfinfo
    {
        public int Version;
        public int FrameXmax;
        public int FrameYmax;
        public int FrameRate;
        public int FrameRateRemainder;
        public int FrameCount;

        /// <summary>
        /// Reads the header of an FWS (plain) or CWS (zlib) file. Anything else throws
        /// InvalidDataException with a message the caller can show.
        /// </summary>
        public static swfinfo FromFile(string path)
        {
            using (FileStream fs = File.OpenRead(path))
            {
                byte[] head = new byte[8];
                // Byte 0 must be 'F' or 'C' and bytes 1 and 2 must be 'W' and 'S'; byte 3 is the
                // version and bytes 4 to 7 are not read further. A file shorter than 8 bytes also
                // counts as not a SWF.
                if (fs.Read(head, 0, 8) != 8 || head[1] != 'W' || head[2] != 'S' || (head[0] != 'F' && head[0] != 'C'))
                {
                    throw new InvalidDataException(Path.GetFileName(path) + " is not a SWF file.");
                }
                Stream body = fs;
                if (head[0] == 'C')
                {
                    // zlib: 2 header bytes, then a deflate stream
                    fs.ReadByte();
                    fs.ReadByte();
                    // DeflateStream reads raw deflate data without the zlib wrapper, hence the two
                    // bytes skipped just above.
                    body = new DeflateStream(fs, CompressionMode.Decompress);
                }
                // 30 bytes cover the widest rectangle, four 31-bit fields plus the 5-bit width
                // making 17 bytes, followed by the 4 bytes of frame rate and count.
                byte[] buf = new byte[30];
                int got = 0, n;
                // Read may return fewer bytes than asked, above all from DeflateStream, so it
                // loops until the buffer is full or the stream ends.
                while (got < buf.Length && (n = body.Read(buf, got, buf.Length - got)) > 0)
                {
                    got += n;
                }
                // The top five bits of the first byte give the bit width shared by all four
                // rectangle fields.
                int nbits = buf[0] >> 3;
                // Rounds the 5 width bits plus the four fields up to whole bytes: nbits 15 gives
                // 65 bits, (65 + 7) / 8 = 9 bytes, so the frame rate starts at buf[9].
                int rectBytes = (5 + nbits * 4 + 7) / 8;
                if (got < rectBytes + 4)
                {
                    throw new InvalidDataException(Path.GetFileName(path) + " is not a SWF file.");
                }
                int[] rect = new int[4];
                int bit = 5;
                for (int i = 0; i < 4; i++)
                {
                    int v = 0;
                    for (int j = 0; j < nbits; j++, bit++)
                    {
                        // Fields are packed most significant bit first: bit >> 3 picks the byte
                        // and 7 - (bit & 7) the bit within it.
                        v = (v << 1) | ((buf[bit >> 3] >> (7 - (bit & 7))) & 1);
                    }
                    // 有符号数：最高位为符号位
                    if (nbits > 0 && (v & (1 << (nbits - 1))) != 0)
                    {
                        // With nbits 15 a raw 0x4000 has its top bit set and becomes 0x4000 -
                        // 0x8000 = -16384.
                        v -= 1 << nbits;
                    }
                    rect[i] = v;
                }
                swfinfo info = new swfinfo();
                info.Version = head[3];
                // The rectangle holds Xmin, Xmax, Ymin and Ymax in twips, 20 to a pixel: Xmin 0
                // and Xmax 11000 give a width of 550.
                info.FrameXmax = (rect[1] - rect[0]) / 20;
                info.FrameYmax = (rect[3] - rect[2]) / 20;
                // The frame rate is 8.8 fixed point stored low byte first, so the fraction byte
                // comes before the whole-frames byte; the frame count after it is a little-endian
                // 16-bit value.
                info.FrameRateRemainder = buf[rectBytes];
                info.FrameRate = buf[rectBytes + 1];
                info.FrameCount = buf[rectBytes + 2] | (buf[rectBytes + 3] << 8);
                return info;
            }
        }
    }
}

namespace daltavik.Utility.XSwfPlayerforWin
{
    /// <summary>
    /// 转换入口：SwfConvert 按 SwfConvertOpts 启动播放器并开始编码，0 为成功。
    /// </summary>
    public class XSwfConvert
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct SwfConvertOpts
        {
            public int cbSize;
            public int device;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string format;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string outfile;
            public int video_disable;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string vcodec;
            public int width;
            public int height;
            public int aspect_width;
            public int aspect_height;
            public int frame_den;
            public int frame_num;
            public int video_bitrate;
            public int audio_disable;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string acodec;
            public int audio_sample_rate;
            public int audio_channels;
            public int audio_sample_bits;
            public int audio_bitrate;
        }

        [DllImport("XSwfPlayer.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SwfConvert(IntPtr flashplayerParams, ref SwfConvertOpts opts, IntPtr hwndNotify);
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct FlashStatus
    {
        public int lFrameNum;
    }

    public static class NativeMethods
    {
        [DllImport("XSwfPlayer.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int flashplayer_release();
        [DllImport("XSwfPlayer.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int flashplayer_resume();
        [DllImport("XSwfPlayer.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int flashplayer_pause();
        [DllImport("XSwfPlayer.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int flashplayer_start_convert();
        [DllImport("XSwfPlayer.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int flashplayer_set_fullview(int fullview);
        [DllImport("XSwfPlayer.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int flashplayer_goto_frame(int frame);
        [DllImport("XSwfPlayer.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int flashplayer_get_status(ref IntPtr status);
        [DllImport("XSwfPlayer.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int flashplayer_get_convert_time();
        [DllImport("XSwfPlayer.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int flashplayer_resize();
    }
}
