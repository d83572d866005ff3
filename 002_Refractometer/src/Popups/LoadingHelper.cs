/*
 * Shows one borderless, topmost message window at a time, kept in a static field. ShowLoading
 * moves to the owner's thread if needed, closes any previous window and centres the new one on the
 * owner. It can also disable the owner and start a timer that disposes the window. CloseLoading
 * takes the window out of the field atomically and disposes it on the window's thread.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Popups
{
    /// <summary>
    /// 加载提示:居中显示在所属窗体上的小窗口,可从任意线程关闭
    /// </summary>
    public static class LoadingHelper
    {
        private static Form loading;

        /// <param name="owner">所属窗体</param>
        /// <param name="text">提示文字</param>
        /// <param name="image">未使用</param>
        /// <param name="timeout">大于0时,该秒数后自动关闭</param>
        /// <param name="isLocked">显示期间禁用所属窗体</param>
        public static void ShowLoading(Form owner, string text, object image = null, int timeout = 0, bool isLocked = false, object arg6 = null, bool arg7 = false, bool arg8 = false)
        {
            // From another thread, the call is re-run through Invoke on the owner's thread; the
            // trailing extra arguments are dropped on the way.
            if (owner != null && owner.InvokeRequired)
            {
                owner.Invoke(new Action(() => ShowLoading(owner, text, image, timeout, isLocked)));
                return;
            }
            CloseLoading();
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.Manual,
                ShowInTaskbar = false,
                TopMost = true,
                Size = new Size(280, 70),
                BackColor = Color.White
            };
            form.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle });
            if (owner != null)
            {
                // Centring by arithmetic: an owner at left 100 with width 800 puts the window at
                // 100 + (800 - 280) / 2 = 360.
                form.Location = new Point(owner.Left + (owner.Width - form.Width) / 2, owner.Top + (owner.Height - form.Height) / 2);
                if (isLocked)
                {
                    owner.Enabled = false;
                    // The owner is enabled again only when the window is disposed, which is how
                    // both CloseLoading and the timer end it.
                    form.Disposed += (s, e) => owner.Enabled = true;
                }
            }
            if (timeout > 0)
            {
                // Seconds are turned to milliseconds in a long, then capped at int.MaxValue, so a
                // timeout of 3 gives 3000 and a huge one does not overflow.
                var timer = new System.Windows.Forms.Timer { Interval = (int)Math.Min(timeout * 1000L, int.MaxValue) };
                timer.Tick += (s, e) => { timer.Dispose(); if (!form.IsDisposed) form.Dispose(); };
                // Whichever ends first, the timer or the window, the timer gets disposed.
                form.Disposed += (s, e) => timer.Dispose();
                timer.Start();
            }
            // The field is cleared only if it still holds this window, so disposing an older
            // window does not drop a newer one.
            form.Disposed += (s, e) => Interlocked.CompareExchange(ref loading, null, form);
            loading = form;
            form.Show();
            form.Refresh();
        }

        /// <summary>
        /// 关闭加载提示(没有时什么也不做)
        /// </summary>
        public static void CloseLoading()
        {
            // Exchange takes and clears the field in one step, so of two callers only one gets the
            // window and the other sees null.
            Form form = Interlocked.Exchange(ref loading, null);
            if (form == null || form.IsDisposed)
                return;
            // disposed, not closed: Close is refused while a modal form (a dialog showing the popup from its Load) is active
            Action close = () => { if (!form.IsDisposed) form.Dispose(); };
            // Dispose runs on the window's own thread; from another thread it is posted with
            // BeginInvoke and the caller does not wait.
            if (form.InvokeRequired)
                form.BeginInvoke(close);
            else
                close();
        }
    }
}
