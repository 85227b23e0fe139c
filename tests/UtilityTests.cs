/*
 * Tests time formatting, MD5 hashing of files, a right-click handler and SWF header parsing. The
 * SWF tests build their input with SwfFiles, which packs a known size, rate and frame count into a
 * temporary file. swfinfo.FromFile must then read the same values back, from both plain and
 * compressed files.
 */
using System;
using System.IO;
using System.IO.Compression;
using daltavik.Utility;
using XSwfPlayerforWin;
using Xunit;

namespace daltavik.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void ReturnFullTimesPadsAndKeepsLongHours()
        {
            Assert.Equal("00:00:07", ParamLists.returnFullTimes(7));
            Assert.Equal("00:02:00", ParamLists.returnFullTimes(120));
            Assert.Equal("01:00:05", ParamLists.returnFullTimes(3605));
            // 3725 seconds is 1 hour, 2 minutes and 5 seconds, each part padded to two digits.
            Assert.Equal("01:02:05", ParamLists.returnFullTimes(3725));
            // 360000 seconds is 100 hours, so the hours field may grow past two digits rather than
            // wrap.
            Assert.Equal("100:00:00", ParamLists.returnFullTimes(360000));
        }

        [Fact]
        public void GetMD5HashesFileAndGivesEmptyForMissingFile()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "abc");
            Assert.Equal("90-01-50-98-3C-D2-4F-B0-D6-96-3F-7D-28-E1-7F-72", ParamLists.GetMD5(path));
            File.Delete(path);
            // Once the file is deleted, an empty string is expected instead of an exception.
            Assert.Equal(string.Empty, ParamLists.GetMD5(path));
        }

        [Fact]
        public void RightClickSendsNothingWithoutTheSkinTool()
        {
            client.About about = new client.About();
            Dialogs.Call(about, "c_MouseDown", about, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Right, 1, 2, 2, 0));
            Dialogs.Call(about, "From_MouseDown", about, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Right, 1, 2, 2, 0));
            // FindWindow returns IntPtr.Zero when no top-level window has that title, so neither
            // right-click may open the skin tool window.
            Assert.Equal(IntPtr.Zero, WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"));
            about.Dispose();
        }

        [Fact]
        public void SwfHeaderOfPlainFile()
        {
            swfinfo info = swfinfo.FromFile(SwfFiles.Write(false, 550, 400, 24, 0, 120));
            Assert.Equal(10, info.Version);
            Assert.Equal(550, info.FrameXmax);
            Assert.Equal(400, info.FrameYmax);
            Assert.Equal(24, info.FrameRate);
            Assert.Equal(0, info.FrameRateRemainder);
            Assert.Equal(120, info.FrameCount);
        }

        [Fact]
        public void SwfHeaderOfCompressedFileWithFractionalRate()
        {
            // A fraction byte of 128 is half a frame in the 8.8 rate, so this movie runs at 12.5
            // frames per second.
            swfinfo info = swfinfo.FromFile(SwfFiles.Write(true, 320, 240, 12, 128, 300));
            Assert.Equal(320, info.FrameXmax);
            Assert.Equal(240, info.FrameYmax);
            Assert.Equal(12, info.FrameRate);
            Assert.Equal(128, info.FrameRateRemainder);
            Assert.Equal(300, info.FrameCount);
        }

        [Fact]
        public void SwfHeaderRejectsOtherFiles()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "GIF89a not a movie");
            InvalidDataException e = Assert.Throws<InvalidDataException>(() => swfinfo.FromFile(path));
            // The message is matched by substring only, so any wording around it still passes.
            Assert.Contains("is not a SWF file", e.Message);
        }
    }

    /// <summary>
    /// Writes small SWF files: the header, a frame RECT in twips, the 8.8 rate and the frame count.
    /// </summary>
    public static class SwfFiles
    {
        public static string Write(bool compressed, int width, int height, int rate, int rateFraction, int frames)
        {
            // RECT order is Xmin, Xmax, Ymin, Ymax, at 20 twips per pixel; a width of 550 becomes
            // 11000.
            int[] rect = { 0, width * 20, 0, height * 20 };
            const int nbits = 16;
            // The 5 size bits plus four 16-bit fields make 69 bits, rounded up to 9 bytes, plus 4
            // bytes for rate and count: 13 bytes.
            byte[] body = new byte[(5 + nbits * 4 + 7) / 8 + 4];
            int bit = 0;
            // Writes the low count bits of value, most significant first, and advances the shared
            // bit cursor. The array starts zeroed, so only one bits need setting.
            Action<int, int> put = (value, count) =>
            {
                for (int i = count - 1; i >= 0; i--, bit++)
                {
                    if (((value >> i) & 1) != 0)
                    {
                        body[bit >> 3] |= (byte)(0x80 >> (bit & 7));
                    }
                }
            };
            // With 16 bits per signed field, coordinates up to 32767 twips (about 1638 pixels)
            // fit.
            put(nbits, 5);
            foreach (int v in rect)
            {
                put(v, nbits);
            }
            // Rate and count start at the next whole byte: 69 bits round up to byte 9.
            int at = (bit + 7) / 8;
            // The 8.8 rate is little-endian, so the fraction byte comes before the whole part.
            body[at] = (byte)rateFraction;
            body[at + 1] = (byte)rate;
            // The frame count is little-endian; 300 is written as 0x2C, 0x01.
            body[at + 2] = (byte)(frames & 0xff);
            body[at + 3] = (byte)(frames >> 8);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".swf");
            using (FileStream fs = File.Create(path))
            {
                // Signature, version 10, then a four-byte file length that is left zero.
                fs.Write(new byte[] { (byte)(compressed ? 'C' : 'F'), (byte)'W', (byte)'S', 10, 0, 0, 0, 0 }, 0, 8);
                if (!compressed)
                {
                    fs.Write(body, 0, body.Length);
                    return path;
                }
                // DeflateStream writes raw deflate data, so the zlib header bytes are written by
                // hand first.
                fs.WriteByte(0x78);
                fs.WriteByte(0x9c);
                using (DeflateStream z = new DeflateStream(fs, CompressionMode.Compress))
                {
                    z.Write(body, 0, body.Length);
                }
            }
            return path;
        }
    }
}
