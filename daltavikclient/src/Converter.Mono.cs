namespace daltavik.client
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// What Converter needs to behave under Mono as it does under Windows Forms on Windows.
	/// </summary>
	public partial class Converter
	{
		/// <summary>
		/// Keeps the form within MinimumSize and MaximumSize when it is sized, as Windows Forms
		/// does: the constructor sizes the form from the output resolution and relies on the
		/// minimum for small ones. Mono applies neither before the window exists.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if (this.MinimumSize.Width > 0)
			{
				width = Math.Max(width, this.MinimumSize.Width);
				height = Math.Max(height, this.MinimumSize.Height);
			}
			if (this.MaximumSize.Width > 0)
			{
				width = Math.Min(width, this.MaximumSize.Width);
				height = Math.Min(height, this.MaximumSize.Height);
			}
			base.SetBoundsCore(x, y, width, height, specified);
		}

		/// <summary>
		/// Mono's X11 driver tells a window the pointer entered it with its own message 1025,
		/// the number the player library uses for "playing finished" (WndProc's 1025). Under
		/// Mono that message is the pointer's, so it does not reach WndProc.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (Type.GetType("Mono.Runtime") != null && !(this.WindowTarget is PointerEnterFilter))
			{
				this.WindowTarget = new PointerEnterFilter(this.WindowTarget);
			}
		}

		private class PointerEnterFilter : IWindowTarget
		{
			private readonly IWindowTarget inner;

			public PointerEnterFilter(IWindowTarget inner)
			{
				this.inner = inner;
			}

			public void OnHandleChange(IntPtr newHandle)
			{
				this.inner.OnHandleChange(newHandle);
			}

			public void OnMessage(ref Message m)
			{
				if (m.Msg != 1025)
				{
					this.inner.OnMessage(ref m);
				}
			}
		}
	}
}
