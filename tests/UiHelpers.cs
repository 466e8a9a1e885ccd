using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Peldenia.Tests
{
    /// <summary>
    /// Drives controls as the mouse and keyboard would, and renders them for pixel checks.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Mono's WinForms serves windows and timers well only on the thread that first used it,
        /// so every test's windows live on this one thread.
        /// </summary>
        static readonly BlockingCollection<Action> work = StartThread();

        static BlockingCollection<Action> StartThread()
        {
            var queue = new BlockingCollection<Action>();
            var thread = new Thread(() => { foreach (var action in queue.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return queue;
        }

        /// <summary>Runs body on the windows' thread and waits for it.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        static void Call(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(c, new object[] { e });
        }

        static MouseEventArgs At(int x, int y, int delta = 0)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, delta);
        }

        public static void Down(Control c, int x, int y) { Call(c, "OnMouseDown", At(x, y)); }
        public static void Move(Control c, int x, int y) { Call(c, "OnMouseMove", At(x, y)); }
        public static void Up(Control c, int x, int y) { Call(c, "OnMouseUp", At(x, y)); }
        public static void Wheel(Control c, int delta) { Call(c, "OnMouseWheel", At(c.Width / 2, c.Height / 2, delta)); }

        /// <summary>Presses and releases the mouse in the middle of c.</summary>
        public static void Click(Control c)
        {
            Down(c, c.Width / 2, c.Height / 2);
            Up(c, c.Width / 2, c.Height / 2);
        }

        /// <summary>Types ch into a text box; true when the box took it.</summary>
        public static bool Type(TextBox box, char ch)
        {
            var e = new KeyPressEventArgs(ch);
            Call(box, "OnKeyPress", e);
            if (!e.Handled) box.SelectedText = ch.ToString();
            return !e.Handled;
        }

        /// <summary>The control drawn as it paints itself.</summary>
        public static Bitmap Render(Control c)
        {
            var bmp = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            return bmp;
        }

        /// <summary>A form holding c, so c has a parent and a handle.</summary>
        public static Form Host(Control c, Color back)
        {
            var form = new Form { BackColor = back, ClientSize = new Size(c.Right + 10, c.Bottom + 10) };
            form.Controls.Add(c);
            form.CreateControl();
            return form;
        }

        public static Bitmap Icon(Color color)
        {
            var bm = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bm)) g.Clear(color);
            return bm;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }
    }
}
