/*
 * Checks two custom controls by driving their handlers directly. The progress bar turns seconds
 * into a knob position and holds that position while the user drags. The two-state window button
 * swaps its image set on each click. Skin text from the language file must reach button captions.
 */
using System.Drawing;
using System.Windows.Forms;
using daltavik.client;
using daltavik.Controls;
using daltavik.Utility;
using ProgressBar = daltavik.Controls.ProgressBar;
using Xunit;

namespace daltavik.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// The bar is 122 wide and the knob is 22 wide, leaving 100 pixels of travel for 100
        /// seconds, so the assertions expect the knob's X to equal the second.
        /// </summary>
        private static ProgressBar Bar()
        {
            ProgressBar bar = new ProgressBar();
            bar.Size = new Size(122, 18);
            bar.BtnRect = new Rectangle(0, 3, 22, 11);
            bar.VideoSecond = 100;
            return bar;
        }

        [Fact]
        public void ProgressBarPlacesKnobByValueWithinRange()
        {
            ProgressBar bar = Bar();
            bar.CurrentSecond = 50;
            Assert.Equal(50, bar.BtnRect.X);
            // Values past VideoSecond or below zero are clamped: 250 is stored as 100, and -5 puts
            // the knob at 0.
            bar.CurrentSecond = 250;
            Assert.Equal(100, bar.CurrentSecond);
            Assert.Equal(100, bar.BtnRect.X);
            bar.CurrentSecond = -5;
            Assert.Equal(0, bar.BtnRect.X);
        }

        [Fact]
        public void ProgressBarDragRaisesNewValueAndHoldsKnobMeanwhile()
        {
            ProgressBar bar = Bar();
            int raised = -1;
            bar.ScollLactionChange += v => raised = v;
            // A press at x = 86 centres the 22-pixel knob on the pointer: 86 − 11 = 75.
            Dialogs.Call(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 86, 9, 0));
            Assert.True(bar.IsMove);
            // While dragging, an outside position update is ignored, so the value stays at the
            // dragged 75 instead of 10.
            bar.CurrentSecond = 10;
            Assert.Equal(75, bar.CurrentSecond);
            Dialogs.Call(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 36, 9, 0));
            // Releasing at x = 36 ends the drag and raises ScollLactionChange once with 36 − 11 =
            // 25.
            Dialogs.Call(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 36, 9, 0));
            Assert.False(bar.IsMove);
            Assert.Equal(25, raised);
            Assert.Equal(25, bar.BtnRect.X);
        }

        [Fact]
        public void TwoStateButtonSwapsToItsChangeImagesAndBack()
        {
            ParamLists.IsFlash = false;
            Converter converter = new Converter();
            ImageButton max = Dialogs.Field<ImageButton>(converter, "Max_Btn");
            Image normal = max.NormalImage;
            Assert.NotNull(normal);
            Dialogs.Call(converter, "Max_Btn_Click", max, System.EventArgs.Empty);
            Assert.Equal("Change", max.ButtonState);
            // Assert.Same requires Fun.SkinImage to return the very image object the button holds,
            // not a freshly loaded copy.
            Assert.Same(Fun.SkinImage("restore_normal.png"), max.NormalImage);
            Dialogs.Call(converter, "Max_Btn_Click", max, System.EventArgs.Empty);
            Assert.Equal("Normal", max.ButtonState);
            Assert.Same(normal, max.NormalImage);
            converter.Dispose();
        }

        [Fact]
        public void LanguageFileCaptionsReachFormButtons()
        {
            About about = new About();
            Assert.Equal("X", Dialogs.Field<ImageButton>(about, "Exit_Btn").Text);
            Assert.Equal("_", Dialogs.Field<ButtonControl>(about, "Min_Btn").Caption);
            Converter converter = new Converter();
            Assert.Equal("Start", Dialogs.Field<ImageButton>(converter, "StartConverter_Btn").Text);
            about.Dispose();
            converter.Dispose();
        }
    }
}
