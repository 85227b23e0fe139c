// Stand-in for the Flash Player ActiveX control's interop (AxShockwaveFlashObjects), which needs
// Windows and COM. It renders nothing: it keeps the movie it was given and whether it plays, and
// paints that as text, so that the main window's preview area shows what it would play.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control
    {
        private string movie = string.Empty;
        private bool playing;

        public AxShockwaveFlash()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// The movie's path; setting it loads the movie stopped.
        /// </summary>
        public string Movie
        {
            get { return movie; }
            set { movie = value ?? string.Empty; playing = false; Invalidate(); }
        }

        public void Play()
        {
            playing = movie.Length > 0;
            Invalidate();
        }

        public void StopPlay()
        {
            playing = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (movie.Length == 0)
            {
                return;
            }
            string text = Path.GetFileName(movie) + (playing ? "  (playing)" : "  (paused)");
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
