/*
 * Runs the camera job against a separate board process that MainForm reaches over TCP port 54321.
 * Each test starts that process at its own address, passing it two cameras as address!port. The
 * test then waits until the process accepts connections and points MainForm at it, so the tree
 * lists both cameras. Tests open CameraInfo from the tree's context menu and fill its boxes. They
 * then check three things: the tree, as Text:Tag pairs; what GetSaveInfo stored; and the message
 * boxes for each refusal. The last test replaces the board with an in-test listener that hangs up
 * or answers late.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ScreenControl.Tests
{
    /// <summary>
    /// The camera job against the M628 board stand-in (stubs/M628Board) on 127.0.7.x:54321,
    /// which has found two cameras on its network.
    /// </summary>
    public class CameraTests : IDisposable
    {
        readonly MainForm main = Ui.Main();
        readonly Process board;
        // A new address for each test: the last one's port may still be held.
        static int boards;
        readonly string address = "127.0.7." + ++boards;

        public CameraTests()
        {
            // Names and addresses saved by earlier tests would otherwise count as taken.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SaveInfo.xml"));
            // The process is started with its listening address followed by the cameras it
            // reports, each as address!port.
            board = Process.Start(new ProcessStartInfo("mono", "M628Board.exe " + address + " 127.0.0.21!554 127.0.0.22!8554")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            });
            // Drained on a thread of its own: Mono reads a pipe asynchronously on a pool thread,
            // which the program's connects with a time limit then wait for.
            new Thread(() => board.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
            // Polls for up to 30000 ms; a SocketException only means the process is not listening
            // yet.
            Assert.True(Ui.WaitFor(() =>
            {
                try
                {
                    new TcpClient(address, 54321).Close();
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }, 30000), "the board stand-in does not listen");
            // What SearchIP's OK does with the board it found.
            main.mainListIP = new List<string> { address };
            // After this refresh the tree holds one node per camera the board reports, as the
            // first assertion of the first test shows.
            main.RefreshScreenShow();
        }

        public void Dispose()
        {
            // Killing the process ends each test's board, so nothing from one test answers the
            // next.
            board.Kill();
            main.Dispose();
        }

        string[] Tree()
        {
            // A node's Tag is 0 for a camera that has only been found and 1 once it has been
            // added, as the assertions below show.
            return main.tvwSignalType.Nodes.Cast<TreeNode>().Select(n => n.Text + ":" + n.Tag).ToArray();
        }

        /// <summary>
        /// Right-clicks the node, checks the menu's word and opens CameraInfo from it.
        /// </summary>
        void OnCamera(string node, string word, Action<Form> body)
        {
            // Single throws when no node, or more than one, has this text.
            TreeNode tn = main.tvwSignalType.Nodes.Cast<TreeNode>().Single(n => n.Text == node);
            // Calls the right-click handler directly at point (5,5), which selects the node and
            // opens contextMenuStrip2.
            Ui.Click(main, "tvwSignalType_NodeMouseClick", main.tvwSignalType, new TreeNodeMouseClickEventArgs(tn, MouseButtons.Right, 1, 5, 5));
            // Closing the menu does not stop its first item from being clicked below.
            main.contextMenuStrip2.Close();
            Assert.Same(tn, main.tvwSignalType.SelectedNode);
            // The first item reads 添加 for a found camera and 查看 for one already added.
            Assert.Equal(word, main.contextMenuStrip2.Items[0].Text);
            Ui.OnNextForm(() => main.contextMenuStrip2.Items[0].PerformClick(), body);
        }

        /// <summary>
        /// Values go to the boxes by position, so Fill(f, "cam2") only renames. A null value, or a
        /// position past the end of fields, leaves that box as it was.
        /// </summary>
        static void Fill(Form f, params string[] fields)
        {
            string[] boxes = { "txtCamName", "txtIP", "txtPort", "txtUser", "txtPassword", "txtChannel" };
            for (int i = 0; i < fields.Length; i++)
                if (fields[i] != null)
                    Ui.Get<TextBox>(f, boxes[i]).Text = fields[i];
        }

        [Fact]
        public void FoundCameraIsAddedViewedAndRenamed()
        {
            Assert.Equal(new[] { "127.0.0.21:0", "127.0.0.22:0" }, Tree());
            OnCamera("127.0.0.21", "添加", f =>
            {
                // The add window comes up with the address and port the board reported, so only
                // name, user, password and channel are typed.
                Assert.Equal("127.0.0.21", Ui.Get<TextBox>(f, "txtIP").Text);
                Assert.Equal("554", Ui.Get<TextBox>(f, "txtPort").Text);
                Fill(f, "cam1", null, null, "admin", "pwd", "1");
                Ui.Click(f, "btnSure_Click");
                // The window closes only after its background work ends, so the test waits for it
                // instead of checking at once.
                Assert.True(Ui.WaitFor(() => !f.Visible));
            });
            Assert.Equal(new[] { "cam1:1", "127.0.0.22:0" }, Tree());
            Assert.Equal(new[] { "cam1", "127.0.0.21", "554", "admin", "pwd", "1", "rtsp://127.0.0.21:554/1" }, GetSaveInfo.GetCamInfo("cam1"));

            OnCamera("cam1", "查看", f =>
            {
                Assert.Equal("admin", Ui.Get<TextBox>(f, "txtUser").Text);
                // Opened for viewing, the address is read-only and Sure is disabled, so only
                // Modify can change the record.
                Assert.True(Ui.Get<TextBox>(f, "txtIP").ReadOnly);
                Assert.False(Ui.Get<Button>(f, "btnSure").Enabled);
                Fill(f, "cam2");
                Ui.Click(f, "btnModify_Click");
                Assert.True(Ui.WaitFor(() => !f.Visible));
            });
            Assert.Equal(new[] { "cam2:1", "127.0.0.22:0" }, Tree());
            // The rename keeps the camera's address and drops the old name from the saved names.
            Assert.Equal("127.0.0.21", GetSaveInfo.GetCamInfo("cam2")[1]);
            Assert.False(GetSaveInfo.JudgeCamName("cam1", 1));
            // Rebuilding the tree from the board still shows cam2 as added, so the rename outlasts
            // the refresh.
            main.RefreshScreenShow();
            Assert.Equal(new[] { "cam2:1", "127.0.0.22:0" }, Tree());
        }

        [Fact]
        public void EmptyFieldsAndEachRefusalOfTheBoardAreReportedAndKeepTheWindowOpen()
        {
            OnCamera("127.0.0.21", "添加", f =>
            {
                Fill(f, "cam1", null, null, "admin", "pwd", "1");
                Ui.Click(f, "btnSure_Click");
                Assert.True(Ui.WaitFor(() => !f.Visible));
            });
            // Forgotten here, so only the board knows the name is taken.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SaveInfo.xml"));
            OnCamera("127.0.0.22", "添加", f =>
            {
                Fill(f, "cam3", null, null, "admin", "", "1");
                // The empty password is refused before anything is sent, so no longer wait is
                // given for the box.
                Assert.Equal("填写信息不能为空!", Ui.BoxText(() => Ui.Click(f, "btnSure_Click")));
                // The channel is left at 1 from the previous fill; the password is filled in
                // again.
                Fill(f, "cam1", null, null, "admin", "pwd");
                // This refusal, and the ones after it, come back from the board, so each box is
                // given up to 5000 ms to appear.
                Assert.Equal("摄像头别名已存在!", Ui.BoxText(() => Ui.Click(f, "btnSure_Click"), 5000));
                // Name, address and port change here; the user and password stay.
                Fill(f, "cam3", "127.0.0.21", "554");
                Assert.Equal("摄像头IP地址已存在!", Ui.BoxText(() => Ui.Click(f, "btnSure_Click"), 5000));
                Fill(f, null, "127.0.0.99");
                Assert.Equal("摄像头验证失败，请检查设备别名和密码是否正确!", Ui.BoxText(() => Ui.Click(f, "btnSure_Click"), 5000));
                // A name containing '!' at the second camera's address and port is refused with
                // the general command failure.
                Fill(f, "ca!m3", "127.0.0.22", "8554");
                Assert.Equal("命令执行失败!", Ui.BoxText(() => Ui.Click(f, "btnSure_Click"), 5000));
                Assert.True(f.Visible);
            });
            // None of the refused attempts reached the tree or the saved file.
            Assert.Equal(new[] { "cam1:1", "127.0.0.22:0" }, Tree());
            Assert.False(GetSaveInfo.JudgeCamName("cam3", 1));
        }

        [Fact]
        public void ReadersEndWhenTheBoardHangsUpOrAnswersAfterTheWindowClosed()
        {
            OnCamera("127.0.0.21", "添加", f =>
            {
                Fill(f, "cam1", null, null, "admin", "pwd", "1");
                Ui.Click(f, "btnSure_Click");
                Assert.True(Ui.WaitFor(() => !f.Visible));
            });
            // From here a board that takes each command and then hangs up, or answers only once
            // the window is closed.
            TcpListener late = new TcpListener(IPAddress.Parse("127.0.8.1"), 54321);
            late.Start();
            // While this is null, each connection is read once and closed without an answer.
            ManualResetEvent closed = null;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        Socket client = late.AcceptSocket();
                        client.Receive(new byte[4096]);
                        // Once set, the listener waits up to 5 s for the signal and answers only
                        // if it comes.
                        if (closed != null && closed.WaitOne(5000))
                            client.Send(Encoding.UTF8.GetBytes("ZW0200"));
                        // Every connection is closed after at most one answer, so each command
                        // gets a single reply or a hang-up.
                        client.Close();
                    }
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true }.Start();
            // Later commands from the windows go to the listener instead of the board.
            main.mainListIP[0] = "127.0.8.1";
            try
            {
                OnCamera("cam1", "查看", f =>
                {
                    Fill(f, "cam2");
                    Ui.Click(f, "btnModify_Click");
                    // Only the end of the modify thread is awaited here; the hang-up must not
                    // leave it waiting forever.
                    Assert.True(Ui.WaitFor(() => !Ui.Get<Thread>(f, "modifyThread").IsAlive));
                });
                Thread reader = null;
                OnCamera("127.0.0.22", "添加", f =>
                {
                    Fill(f, "cam3", null, null, "admin", "pwd", "1");
                    Ui.Click(f, "btnSure_Click");
                    // After the hang-up the add thread ends and the window stays open for another
                    // try.
                    Assert.True(Ui.WaitFor(() => !Ui.Get<Thread>(f, "addThread").IsAlive));
                    Assert.True(f.Visible);
                    closed = new ManualResetEvent(false);
                    // This second add is answered only once the event is set, after the window's
                    // body has run.
                    Ui.Click(f, "btnSure_Click");
                    // Taken right after the click, while the window is still open, so the thread
                    // can still be watched once the window is gone.
                    reader = Ui.Get<Thread>(f, "addThread");
                });
                // Set only after OnCamera returns, so the listener's answer arrives after the
                // window is gone.
                closed.Set();
                Assert.True(Ui.WaitFor(() => !reader.IsAlive));
                // Neither the rename nor the late add changed the tree.
                Assert.Equal(new[] { "cam1:1", "127.0.0.22:0" }, Tree());
            }
            finally
            {
                // Stopping the listener makes AcceptSocket throw, which ends the loop through the
                // empty catch and frees the address.
                late.Stop();
            }
        }
    }
}
