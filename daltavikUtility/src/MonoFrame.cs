/*
 * Works around Mono's X11 driver for skinned forms that handle WM_NCPAINT themselves. Attach wraps
 * a form's window target only when the Mono runtime is present and the form is not wrapped yet.
 * The wrapper hands every message to the original target first. After a WM_NCPAINT it calls
 * XplatUI's PaintEventStart and then PaintEventEnd through reflection, so the driver sees the
 * non-client paint finish and goes on sending WM_PAINT. The reflection lookups run once, in static
 * initialisers, and stay null outside Mono.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace daltavik.Utility
{
    /// <summary>
    /// 皮肤窗体自己画边框，不把 WM_NCPAINT 交给默认处理。Windows 上这只是不画非客户区；
    /// Mono 的 X11 驱动却要等非客户区绘制结束才再发 WM_PAINT，窗体从此不再重画。
    /// 在 Mono 上，窗体处理完 WM_NCPAINT 后由这里结束这次非客户区绘制。
    /// </summary>
    internal class MonoFrame : IWindowTarget
    {
        private const int WM_NCPAINT = 0x0085;
        private const BindingFlags Any = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Null unless the Mono.Runtime type exists, which makes Attach do nothing on the .NET
        /// Framework.
        /// </summary>
        private static readonly Type xplatUI = Type.GetType("Mono.Runtime") == null ? null
            : typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
        private static readonly MethodInfo paintStart = xplatUI == null ? null : xplatUI.GetMethod("PaintEventStart", Any, null,
            new[] { typeof(Message).MakeByRefType(), typeof(IntPtr), typeof(bool) }, null);
        private static readonly MethodInfo paintEnd = xplatUI == null ? null : xplatUI.GetMethod("PaintEventEnd", Any, null,
            new[] { typeof(Message).MakeByRefType(), typeof(IntPtr), typeof(bool), typeof(PaintEventArgs) }, null);
        private readonly IWindowTarget inner;

        private MonoFrame(IWindowTarget inner)
        {
            this.inner = inner;
        }

        public static void Attach(Form frm)
        {
            // The type check stops a second Attach from wrapping the target again, which would run
            // the start/end pair twice per message.
            if (xplatUI != null && !(frm.WindowTarget is MonoFrame))
            {
                frm.WindowTarget = new MonoFrame(frm.WindowTarget);
            }
        }

        public void OnHandleChange(IntPtr newHandle)
        {
            inner.OnHandleChange(newHandle);
        }

        public void OnMessage(ref Message m)
        {
            // The form's own handler runs first, so its border painting is done before the driver
            // is told the paint is over.
            inner.OnMessage(ref m);
            if (m.Msg == WM_NCPAINT)
            {
                // PaintEventStart takes the Message by ref, and reflection writes ref arguments
                // back into the array, which is why the end call passes args[0] instead of m.
                object[] args = { m, m.HWnd, false };
                object pe = paintStart.Invoke(null, args);
                paintEnd.Invoke(null, new object[] { args[0], m.HWnd, false, pe });
            }
        }
    }
}
