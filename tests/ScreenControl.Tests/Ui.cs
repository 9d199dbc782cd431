using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScreenControl.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: reads their controls, calls their handlers,
    /// and answers the windows they open.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, All).GetValue(owner);
        }

        /// <summary>
        /// Calls the form's event handler as its event would, by default as a click.
        /// </summary>
        public static void Click(object form, string handler, object sender = null, EventArgs e = null)
        {
            try
            {
                form.GetType().GetMethod(handler, All).Invoke(form, new object[] { sender, e ?? EventArgs.Empty });
            }
            catch (TargetInvocationException thrown)
            {
                ExceptionDispatchInfo.Capture(thrown.InnerException).Throw();
            }
        }

        public static bool WaitFor(Func<bool> done, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static MainForm Main()
        {
            MainForm main = new MainForm();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// Connects the main window over TCP, through its own controls, to a listener on
        /// 127.0.0.1 and returns the listener's end.
        /// </summary>
        public static TcpClient ConnectTcp(MainForm main, TcpListener listener)
        {
            Get<RadioButton>(main, "radioNet").Checked = true;
            Get<TextBox>(main, "txtIP").Text = "127.0.0.1";
            Get<NumericUpDown>(main, "numPort").Value = ((IPEndPoint)listener.LocalEndpoint).Port;
            Click(main, "btnConnect_Click");
            TcpClient peer = listener.AcceptTcpClient();
            peer.ReceiveTimeout = 5000;
            return peer;
        }

        /// <summary>
        /// Reads exactly count bytes and returns them in the log's hex form, "D5 00 ...".
        /// </summary>
        public static string ReadHex(System.IO.Stream stream, int count)
        {
            byte[] got = new byte[count];
            for (int n = 0; n < count;)
            {
                int r = stream.Read(got, n, count - n);
                Assert.True(r > 0, "the peer closed");
                n += r;
            }
            return BitConverter.ToString(got).Replace("-", " ");
        }

        /// <summary>
        /// Runs trigger; the first window it opens, modal or not, is handed to body and then
        /// closed.
        /// </summary>
        public static void OnNextForm(Action trigger, Action<Form> body)
        {
            Assert.True(TryNextForm(trigger, body, 2000), "no window opened");
        }

        /// <summary>
        /// As OnNextForm, but waits at most wait ms after trigger and tells whether a window opened.
        /// </summary>
        static bool TryNextForm(Action trigger, Action<Form> body, int wait)
        {
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Exception error = null;
            Form seen = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => !before.Contains(x) && x.Visible);
                if (f == null)
                {
                    return;
                }
                timer.Stop();
                seen = f;
                try
                {
                    body(f);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                f.Close();
            };
            timer.Start();
            try
            {
                trigger();
                WaitFor(() => seen != null, wait);
            }
            finally
            {
                timer.Dispose();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return seen != null;
        }

        /// <summary>
        /// Runs trigger, closes the message box it shows (at once, or within wait ms) and returns
        /// its text, or null when it showed none.
        /// </summary>
        public static string BoxText(Action trigger, int wait = 0)
        {
            string text = null;
            TryNextForm(trigger, f => text = f is MessageBoxLanguage ? Get<Label>(f, "labelInfo").Text : Get<string>(f, "msgbox_text"), wait);
            return text;
        }
    }
}
