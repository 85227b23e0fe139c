/*
 * Drives the client's forms without a user. Each test builds a form and calls its non-public
 * handlers through Dialogs.Call and Dialogs.Field, while Dialogs.CloseAll closes any modal window
 * of the listed types that the call opens. Each test then checks the static ParamLists settings
 * and the text the captured windows showed. ParamLists is global state that outlives each test, so
 * several tests set the values they depend on before acting. The Convert helper stops at
 * Converter.ConvertParam and returns the options it built, so the last four tests trace preset
 * settings into encoder numbers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using daltavik.client;
using daltavik.Utility;
using daltavik.Utility.XSwfPlayerforWin;
using Xunit;

namespace daltavik.Tests
{
    public class ClientTests
    {
        /// <summary>
        /// Each window these tests capture is a ShowMessage, which derives from ShowMsg, so the
        /// cast reaches the body text the program set.
        /// </summary>
        private static string Body(Form message)
        {
            return ((ShowMsg)message).MessageBody;
        }

        [Fact]
        public void StartRunsUnregisteredAndAboutShowsUpdateListVersion()
        {
            // Program is looked up by name in the assembly that holds Regist, and its non-public
            // static Main is invoked directly. The registration window it opens is closed as soon
            // as it shows, so Main can return.
            Type program = typeof(Regist).Assembly.GetType("daltavik.client.Program");
            List<Form> seen = Dialogs.CloseAll(() => program.GetMethod("Main", System.Reflection.BindingFlags.Static
                | System.Reflection.BindingFlags.NonPublic).Invoke(null, null), typeof(Regist));
            Assert.IsType<Regist>(seen.Single());
            Assert.Equal(1, ParamLists.IsRegist);
            // Startup is expected to leave the conversion folder created, under a path that ends
            // as shown.
            Assert.EndsWith("SWF Video Converter\\ConverterSWF\\", ParamLists.ConvertPath);
            Assert.True(Directory.Exists(ParamLists.ConvertPath));
            // The About window is built on its own and its version label is read from its private
            // field.
            About about = new About();
            Assert.Equal("Version:1.0.0.0 Build 2013-06-18", Dialogs.Field<Label>(about, "Version_Lable").Text);
            about.Dispose();
        }

        [Fact]
        public void RegisterAsksForEmptyFieldsAndShowsTheRefusal()
        {
            // IsRegist is set here because the shared value may have been changed by an earlier
            // test.
            ParamLists.IsRegist = 1;
            Regist regist = new Regist();
            // Only the user name is filled, so the first click must ask for both fields rather
            // than check a code.
            Dialogs.Field<TextBox>(regist, "txtUserName").Text = "John";
            List<Form> seen = Dialogs.CloseAll(() => Dialogs.Call(regist, "Regist_Btn_Click", regist, EventArgs.Empty), typeof(ShowMessage));
            Assert.Equal("Please enter your user name and registration code.", Body(seen.Single()));
            // With both fields filled, a code the program rejects gives the refusal, and IsRegist
            // stays as it was.
            Dialogs.Field<TextBox>(regist, "txtCode").Text = "ABCD-1234";
            seen = Dialogs.CloseAll(() => Dialogs.Call(regist, "Regist_Btn_Click", regist, EventArgs.Empty), typeof(ShowMessage));
            Assert.Equal("The registration code is invalid.", Body(seen.Single()));
            Assert.Equal(1, ParamLists.IsRegist);
            regist.Dispose();
        }

        [Fact]
        public void AboutLinksReachTheBrowser()
        {
            // The log is deleted first so that only a file written by this click can satisfy the
            // wait below.
            string log = Path.Combine(Path.GetTempPath(), "Iexplore.log");
            File.Delete(log);
            // Putting the test directory ahead of PATH lets the program's browser launch find an
            // executable placed there.
            Environment.SetEnvironmentVariable("PATH", AppDomain.CurrentDomain.BaseDirectory + ":" + Environment.GetEnvironmentVariable("PATH"));
            About about = new About();
            Dialogs.Call(about, "HomePage_LL_Click", about, EventArgs.Empty);
            // The launch runs in another process, so the test polls for the log at most 50 times
            // 100 ms, about 5 seconds.
            for (int i = 0; i < 50 && !File.Exists(log); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            // The home-page link must carry ParamLists.LinkID in its fragment.
            Assert.Contains("swf-video-converter/#from=" + ParamLists.LinkID, File.ReadAllText(log));
            about.Dispose();
        }

        [Fact]
        public void OpeningASwfFillsParamListsAndFlashMsg()
        {
            SWFConverter main = new SWFConverter();
            // The written SWF is expected to read back as 320x240, 12.5 fps and 300 frames.
            string swf = SwfFiles.Write(true, 320, 240, 12, 128, 300);
            // Opening a SWF fills the shared state: the file name, the player's source file and
            // the parsed header all point at it.
            main.OpenFlash(swf);
            Assert.True(ParamLists.IsFlash);
            Assert.Equal(swf, ParamLists.FlashFileName);
            Assert.Equal(swf, ParamLists.flashplayerParams.swf_file);
            Assert.Equal(300, ParamLists.swfInfo.FrameCount);
            Assert.Equal("320x240", main.objFlashMsg.SizeValue_Lable.Text);
            Assert.Equal("12.5 fps", main.objFlashMsg.FrameRateValue_Lable.Text);
            Assert.Equal("300", main.objFlashMsg.TotalLengthValue_Lable.Text);
            // Play becomes usable once a movie is loaded.
            Assert.True(main.Play_Btn.Enabled);

            // A fresh temp file has no SWF header, so opening it must show the refusal. The
            // previously opened SWF must stay current.
            string text = Path.GetTempFileName();
            List<Form> seen = Dialogs.CloseAll(() => main.OpenFlash(text), typeof(ShowMessage));
            Assert.Contains("is not a SWF file", Body(seen.Single()));
            Assert.Equal(swf, ParamLists.FlashFileName);
            main.objFlashMsg.Dispose();
            main.Dispose();
        }

        /// <summary>
        /// Opens a 550x400 SWF in a new main window and runs Option_Shown by hand on an options
        /// window tied to it. The defaults asserted after this call come from that handler.
        /// </summary>
        private static Option ShownOption()
        {
            SWFConverter main = new SWFConverter();
            main.OpenFlash(SwfFiles.Write(false, 550, 400, 24, 0, 120));
            Option option = new Option();
            option.objSWFConverter = main;
            Dialogs.Call(option, "Option_Shown", option, EventArgs.Empty);
            return option;
        }

        /// <summary>
        /// Picks a preset by id the way a menu click does. It finds the preset in proFiles1's list
        /// and hands it to Option's Profilesform_SubClick handler.
        /// </summary>
        private static void Choose(Option option, int id)
        {
            ProFile.Controls.ProFiles pro = Dialogs.Field<ProFile.Controls.ProFiles>(option, "proFiles1");
            Dialogs.Call(option, "Profilesform_SubClick", pro.PorFileSubRList.First(p => p.Id == id));
        }

        [Fact]
        public void PresetChoiceFillsParamLists()
        {
            Option option = ShownOption();
            // Before any choice, the options window leaves the mp4 defaults in ParamLists, with
            // frame rate "0.0".
            Assert.Equal("mp4", ParamLists.Format);
            Assert.Equal("mpeg4", ParamLists.VideoEncoder);
            Assert.Equal("Smart-Fit", ParamLists.VideoResolution);
            Assert.Equal("0.0", ParamLists.VideoFrameRate);
            Assert.Equal("aac", ParamLists.AudioEncoder);
            // Preset 150 switches to 3gp with a 176x144 frame, AMR-NB audio at 8000 Hz, and device
            // 2.
            Choose(option, 150);
            Assert.Equal("3gp", ParamLists.Format);
            Assert.Equal(2, ParamLists.device);
            Assert.Equal("176x144", ParamLists.VideoResolution);
            Assert.Equal("libopencore_amrnb", ParamLists.AudioEncoder);
            Assert.Equal("8000", ParamLists.AudioSampleRate);
            Assert.Equal(0, ParamLists.videodisable);
            // Preset 130 turns video off and selects MP3 audio.
            Choose(option, 130);
            Assert.Equal(1, ParamLists.videodisable);
            Assert.Equal("libmp3lame", ParamLists.AudioEncoder);
            // Preset 141 switches to picture output: PNG with PicFrameRate "1000".
            Choose(option, 141);
            Assert.True(ParamLists.isPicture);
            Assert.Equal("png", ParamLists.PicFormat);
            Assert.Equal("1000", ParamLists.PicFrameRate);
            option.Dispose();
        }

        [Fact]
        public void NextRefusesCustomResolutionsOutsideTheRules()
        {
            Option option = ShownOption();
            // IsRegist and ConvertPath are set so that a valid size goes on past the checks to the
            // registration and converter windows.
            ParamLists.IsRegist = 1;
            ParamLists.ConvertPath = Path.Combine(Path.GetTempPath(), "swfconv");
            ParamLists.VideoResolution = "Custom";
            ParamLists.VideoResolution_custom_w = 642;
            ParamLists.VideoResolution_custom_h = 480;
            // All three window types are closed as they appear, so a check that refuses and a
            // check that passes both return.
            Type[] windows = { typeof(ShowMsg), typeof(Regist), typeof(Converter) };
            List<Form> seen = Dialogs.CloseAll(() => Dialogs.Call(option, "Next_Btn_Click", option, EventArgs.Empty), windows);
            // 642 is not divisible by 4 (642 / 4 = 160.5), so the first refusal names the
            // multiple-of-4 rule.
            Assert.Contains("multiples of 4", Body(seen.Single()));
            // Height 92 falls below the 96 minimum. Width 642 still breaks the multiple-of-4 rule,
            // but the range message is the one expected, so the range refusal wins when both rules
            // fail.
            ParamLists.VideoResolution_custom_h = 92;
            seen = Dialogs.CloseAll(() => Dialogs.Call(option, "Next_Btn_Click", option, EventArgs.Empty), windows);
            Assert.Contains("range from 128x96", Body(seen.Single()));
            // 640x480 meets both rules, so Regist opens first and Converter last, with no message
            // in between.
            ParamLists.VideoResolution_custom_w = 640;
            ParamLists.VideoResolution_custom_h = 480;
            seen = Dialogs.CloseAll(() => Dialogs.Call(option, "Next_Btn_Click", option, EventArgs.Empty), windows);
            Assert.IsType<Regist>(seen[0]);
            Assert.IsType<Converter>(seen.Last());
            Assert.DoesNotContain(seen, f => f is ShowMessage);

            // A picture size edited under Custom does not outlive a return to Original.
            Choose(option, 141);
            ComboBox size = Dialogs.Field<ComboBox>(option, "cbPictureSize");
            size.SelectedIndex = 1;
            Dialogs.Field<NumericUpDown>(option, "txtPictureWidth").Text = "64";
            size.SelectedIndex = 0;
            Dialogs.CloseAll(() => Dialogs.Call(option, "Next_Btn_Click", option, EventArgs.Empty), windows);
            Assert.Equal(550, ParamLists.PicWidth);
            option.Dispose();
        }

        [Fact]
        public void ShowMsgShowsTheButtonsItIsAskedFor()
        {
            List<string> shown = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            // The tick runs inside the modal loop of ShowMsg.Show. It stops the timer on the first
            // visible ShowMsg so the buttons are recorded and No is pressed only once.
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is ShowMsg && f.Visible)
                    {
                        timer.Stop();
                        shown.AddRange(new[] { "YesBtn", "NoBtn", "OkBtn", "CancelBtn" }.Where(n => Dialogs.Field<Control>(f, n).Visible));
                        // BeginInvoke queues the No click to run after this tick returns, so the
                        // handler closes the dialog from the message loop, not from inside the
                        // timer callback.
                        f.BeginInvoke((Action)(() => Dialogs.Call(f, "NoBtn_Click", f, EventArgs.Empty)));
                    }
                }
            };
            timer.Start();
            DialogResult result = ShowMsg.Show("Information", "Save the changes?", ShowMsg.PicType.question, MessageBoxButtons.YesNoCancel);
            timer.Dispose();
            // YesNoCancel must show Yes, No and Cancel but not OK. The result is the No the tick
            // pressed.
            Assert.Equal(new[] { "YesBtn", "NoBtn", "CancelBtn" }, shown.ToArray());
            Assert.Equal(DialogResult.No, result);
        }

        /// <summary>
        /// Opens a 550x400 SWF and sets the settings every conversion test shares, then lets the
        /// caller override ParamLists before ConvertParam runs. The built options are read from the
        /// private FlashConvert field. No message may appear, and the main window must end stopped.
        /// </summary>
        private static XSwfConvert.SwfConvertOpts Convert(Action set)
        {
            SWFConverter main = new SWFConverter();
            main.OpenFlash(SwfFiles.Write(false, 550, 400, 24, 0, 120));
            ParamLists.ConvertPath = Path.Combine(Path.GetTempPath(), "swfconv");
            ParamLists.audio_source = 1;
            ParamLists.videodisable = 0;
            set();
            Converter converter = new Converter();
            converter.objSWFConverter = main;
            List<Form> seen = Dialogs.CloseAll(() => Dialogs.Call(converter, "ConvertParam"), typeof(ShowMessage));
            Assert.Empty(seen);
            Assert.True(main.IsStop);
            XSwfConvert.SwfConvertOpts opts = Dialogs.Field<XSwfConvert.SwfConvertOpts>(converter, "FlashConvert");
            converter.Dispose();
            return opts;
        }

        [Fact]
        public void ConvertParamForVideoPreset()
        {
            XSwfConvert.SwfConvertOpts o = Convert(() =>
            {
                ParamLists.isPicture = false;
                ParamLists.Format = "3gp";
                ParamLists.ExtName = "3gp";
                ParamLists.VideoResolution = "Smart-Fit";
                ParamLists.VideoFrameRate = "29.97";
                ParamLists.VideoEncoder = "h263";
                ParamLists.VideoBitRate = "128000";
                ParamLists.AudioEncoder = "libopencore_amrnb";
                ParamLists.AudioChannel = "2";
                ParamLists.AudioSampleRate = "8000";
                ParamLists.AudioBitRate = "12200";
            });
            Assert.Equal("3gp", o.format);
            Assert.Equal("h263", o.vcodec);
            // Smart-Fit keeps the SWF's size but moves 550 up to 552, the next multiple of 4. 400
            // already is a multiple of 4.
            Assert.Equal(552, o.width);
            Assert.Equal(400, o.height);
            // 29.97 fps is expected as the exact NTSC ratio 30000/1001.
            Assert.Equal(30000, o.frame_den);
            Assert.Equal(1001, o.frame_num);
            // AMR-NB output comes out mono even though AudioChannel asks for 2.
            Assert.Equal(1, o.audio_channels);
            Assert.Equal(0, o.audio_disable);
            // Video output goes under the conversion folder's Video subfolder with the preset's
            // extension.
            Assert.StartsWith(ParamLists.ConvertPath + "Video\\", o.outfile);
            Assert.EndsWith(".3gp", o.outfile);
        }

        [Fact]
        public void ConvertParamForAudioOnlyPreset()
        {
            XSwfConvert.SwfConvertOpts o = Convert(() =>
            {
                ParamLists.isPicture = false;
                ParamLists.videodisable = 1;
                ParamLists.Format = "mp3";
                ParamLists.ExtName = "mp3";
                ParamLists.AudioEncoder = "libmp3lame";
                ParamLists.AudioChannel = "2";
                ParamLists.AudioSampleRate = "44100";
                ParamLists.AudioBitRate = "192000";
            });
            // With video disabled there is no video codec, and the audio settings pass through
            // unchanged.
            Assert.Equal(1, o.video_disable);
            Assert.True(string.IsNullOrEmpty(o.vcodec));
            Assert.Equal(2, o.audio_channels);
            Assert.Equal(192000, o.audio_bitrate);
            Assert.EndsWith(".mp3", o.outfile);
        }

        [Fact]
        public void ConvertParamForGifPreset()
        {
            XSwfConvert.SwfConvertOpts o = Convert(() =>
            {
                ParamLists.isPicture = true;
                ParamLists.PicFormat = "gif";
                ParamLists.PicFrameRate = "10000";
                ParamLists.PicWidth = 3000;
                ParamLists.PicHeight = 1000;
            });
            Assert.Equal("gif", o.format);
            // 3000x1000 is capped to a 2048 width, and the height keeps the 3:1 ratio. 2048 / 3 is
            // about 682.7, and the expected 684 is the next multiple of 4.
            Assert.Equal(2048, o.width);
            Assert.Equal(684, o.height);
            // The picture frame rate string becomes the denominator over 1001, as for video.
            Assert.Equal(10000, o.frame_den);
            Assert.Equal(1001, o.frame_num);
            Assert.Equal(1, o.audio_disable);
            // GIF output is audio-free and goes under image\Gif.
            Assert.StartsWith(ParamLists.ConvertPath + "image\\Gif\\", o.outfile);
            Assert.EndsWith(".gif", o.outfile);
        }

        [Fact]
        public void ConvertParamForPictureSequencePreset()
        {
            XSwfConvert.SwfConvertOpts o = Convert(() =>
            {
                ParamLists.isPicture = true;
                ParamLists.PicFormat = "png";
                ParamLists.PicFrameRate = "5000";
                ParamLists.PicWidth = 8;
                ParamLists.PicHeight = 8;
            });
            // A PNG series is written as numbered files through the image2 format with the png
            // codec. 8x8 is raised to 16x16. The %03d pattern numbers the files with three digits,
            // and ConvertParam must create the folder for them.
            Assert.Equal("image2", o.format);
            Assert.Equal("png", o.vcodec);
            Assert.Equal(16, o.width);
            Assert.Equal(16, o.height);
            Assert.EndsWith("\\image%03d.png", o.outfile);
            Assert.True(Directory.Exists(ParamLists.ConverterPathEX));
        }
    }
}
