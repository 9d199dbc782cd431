/*
 * Checks MainForm on its own and with the windows it opens from its menu. The checks cover the
 * language switch across dialogs and sending frame-effect frames over a TCP or serial link, with
 * each exchange logged in hex to textBoxDebugInfo. They also cover how the wall size and the
 * selected block reach simpleScreen, and how FrameSet encodes that block. FrameSet opens without
 * blocking, so Dispose closes every open form before MainForm.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace ScreenControl.Tests
{
    public class MainFormTests : IDisposable
    {
        readonly MainForm main = Ui.Main();

        public void Dispose()
        {
            // Copied with ToList because closing a form changes OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Close();
            }
            main.Dispose();
        }

        string Log()
        {
            return main.textBoxDebugInfo.Text;
        }

        void SetWall(int rows, int columns)
        {
            Ui.Get<NumericUpDown>(main, "numRow").Value = rows;
            Ui.Get<NumericUpDown>(main, "numColumn").Value = columns;
        }

        void SelectBlock(int sr, int sc, int er, int ec)
        {
            DataGridView grid = Ui.Get<DataGridView>(main, "screenGrid");
            grid.ClearSelection();
            // Selects the inclusive block of rows sr to er and columns sc to ec, counted from 0.
            for (int r = sr; r <= er; r++)
                for (int c = sc; c <= ec; c++)
                    grid.Rows[r].Cells[c].Selected = true;
            // Mono raises SelectionChanged for a user's clicks only, not for Selected set in code.
            Ui.Click(main, "screenGrid_SelectionChanged");
        }

        FrameSet OpenFrameSet()
        {
            Ui.Get<ToolStripMenuItem>(main, "menuFrameSet").PerformClick();
            // FrameSet opens without blocking; Single also asserts that only one is open.
            return Application.OpenForms.OfType<FrameSet>().Single();
        }

        [Fact]
        public void StartsInChineseAndSwitchesEveryDialogToEnglish()
        {
            Assert.Equal("屏幕控制", main.Text);
            Assert.Equal("连接", Ui.Get<Button>(main, "btnConnect").Text);
            Ui.Get<ToolStripMenuItem>(main, "menuLanguage").PerformClick();
            // LanguageFlag is false once the window is in English.
            Assert.False(main.LanguageFlag);
            Assert.Equal("Screen Control", main.Text);
            Assert.Equal("Connect", Ui.Get<Button>(main, "btnConnect").Text);
            Assert.Equal("Frame Effect", OpenFrameSet().Text);
            // Each dialog is opened after the switch and must already be titled in English.
            Ui.OnNextForm(() => Ui.Get<ToolStripMenuItem>(main, "menuRegister").PerformClick(), f => Assert.Equal("Registered", f.Text));
            Ui.OnNextForm(() => Ui.Get<ToolStripMenuItem>(main, "menuMatrixSet").PerformClick(), f => Assert.Equal("Matrix Setting", f.Text));
            Ui.OnNextForm(() => Ui.Get<ToolStripMenuItem>(main, "menuDelayPower").PerformClick(), f => Assert.Equal("Switch Setting", f.Text));
            Ui.Get<ToolStripMenuItem>(main, "menuLanguage").PerformClick();
            Assert.Equal("屏幕控制", main.Text);
        }

        [Fact]
        public void TcpConnectSendsFramesAndLogsThemInHex()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                using (TcpClient peer = Ui.ConnectTcp(main, listener))
                {
                    Assert.False(Ui.Get<Button>(main, "btnConnect").Enabled);
                    Assert.True(Ui.Get<Button>(main, "btnDisconnect").Enabled);
                    Ui.Click(OpenFrameSet(), "btnFramSure_Click");
                    // The Sure button sends two frames of 6 bytes, so 12 bytes are read.
                    Assert.Equal("D5 00 00 5A 00 AA D5 00 00 5B 00 AA", Ui.ReadHex(peer.GetStream(), 12));
                    // The log shows each byte as two hex digits followed by a space.
                    Assert.Contains("D5 00 00 5A 00 AA", Log());
                    Ui.Click(main, "btnDisconnect_Click");
                    Assert.True(Ui.Get<Button>(main, "btnConnect").Enabled);
                    // A read of 0 bytes means the program closed its end of the connection.
                    Assert.Equal(0, peer.GetStream().Read(new byte[1], 0, 1));
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// A socat pty pair stands in for the serial cable; the test process runs with the
        /// serial-line shim preloaded (test.sh), so SerialPort can open a pty.
        /// </summary>
        [Fact]
        public void SerialConnectSendsFramesAndLogsTheControllersReply()
        {
            // Unique link names let runs and tests use socat side by side.
            string ours = Path.Combine(Path.GetTempPath(), "sc-tty-" + Guid.NewGuid()), theirs = ours + "-peer";
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + ours + " pty,raw,echo=0,link=" + theirs) { UseShellExecute = false });
            try
            {
                // socat creates the links a moment after it starts, so they are waited for.
                Assert.True(Ui.WaitFor(() => File.Exists(ours) && File.Exists(theirs)));
                Ui.Get<ComboBox>(main, "comPortName").Text = ours;
                Ui.Get<ComboBox>(main, "comBaud").Text = "115200";
                Ui.Click(main, "btnConnect_Click");
                Assert.True(Ui.Get<Button>(main, "btnDisconnect").Enabled);
                // Two streams: Mono's FileStream, read and written on a pty, writes back what it read.
                using (FileStream line = new FileStream(theirs, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (FileStream reply = new FileStream(theirs, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                {
                    Ui.Click(OpenFrameSet(), "btnFramSure_Click");
                    Assert.Equal("D5 00 00 5A 00 AA D5 00 00 5B 00 AA", Ui.ReadHex(line, 12));
                    // Noise is dropped; a reply that arrives in two pieces is put together.
                    foreach (byte[] piece in new[] { new byte[] { 0x55, 0x66 }, new byte[] { 0xD6, 0x12 }, new byte[] { 0x34, 0x56, 0x78, 0xAA } })
                    {
                        reply.Write(piece, 0, piece.Length);
                        reply.Flush();
                        // The always-false condition makes this a 300 ms pause between pieces.
                        Ui.WaitFor(() => false, 300);
                    }
                    // The log's last line is the whole reply, without the noise sent before it;
                    // the log is the failure message.
                    Assert.True(Ui.WaitFor(() => Log().EndsWith("\r\nD6 12 34 56 78 AA")), Log());
                }
                Ui.Click(main, "btnDisconnect_Click");
                Assert.True(Ui.Get<Button>(main, "btnConnect").Enabled);
            }
            finally
            {
                socat.Kill();
            }
        }

        [Fact]
        public void WallSizeAndSelectedBlockReachSimpleScreen()
        {
            SetWall(5, 6);
            DataGridView grid = Ui.Get<DataGridView>(main, "screenGrid");
            Assert.Equal(5, grid.RowCount);
            Assert.Equal(6, grid.ColumnCount);
            // Cells are labelled row-column counted from 1.
            Assert.Equal("5-6", grid.Rows[4].Cells[5].Value);
            Assert.Equal(5, main.simpleScreen.RowNumber);
            Assert.Equal(6, main.simpleScreen.ColumnNumber);
            Assert.False(main.simpleScreen.LargeScreen);
            SelectBlock(1, 2, 3, 4);
            // simpleScreen keeps the block counted from 0: rows 1 to 3 and columns 2 to 4 give SC
            // 2, SR 1, EC 4, ER 3.
            Assert.Equal(new[] { 2, 1, 4, 3 }, new[] { main.simpleScreen.SelectSC, main.simpleScreen.SelectSR, main.simpleScreen.SelectEC, main.simpleScreen.SelectER });
            SetWall(5, 17);
            // 17 columns already make a large wall, while 6 do not.
            Assert.True(main.simpleScreen.LargeScreen);
        }

        [Fact]
        public void FrameSetSendsNibbleFramesOnSmallWallsAndByteFramesOnLargeOnes()
        {
            SelectBlock(0, 1, 2, 3);
            FrameSet frame = OpenFrameSet();
            Ui.Get<TrackBar>(frame, "trackFramLSize").Value = 10;
            Ui.Get<TrackBar>(frame, "trackFramUDSize").Value = 20;
            Ui.Click(frame, "btnFramSure_Click");
            // Block rows 0 to 2 and columns 1 to 3 on the small wall go into two bytes, 10 and 32.
            // Sizes 10 and 20 become 0A and 14. Frames are separated by CRLF.
            Assert.EndsWith("D5 10 32 5A 0A AA \r\nD5 10 32 5B 14 AA ", Log());
            Ui.Click(frame, "btnFramReset_Click");
            // Reset sends both frames with a size of 0 and sets the track bars back to 0.
            Assert.EndsWith("D5 10 32 5A 00 AA \r\nD5 10 32 5B 00 AA ", Log());
            Assert.Equal(0, Ui.Get<TrackBar>(frame, "trackFramLSize").Value);

            SetWall(20, 20);
            SelectBlock(17, 16, 19, 18);
            Ui.Get<TrackBar>(frame, "trackFramLSize").Value = 100;
            Ui.Get<TrackBar>(frame, "trackFramUDSize").Value = 30;
            Ui.Click(frame, "btnFramSure_Click");
            // On the 20x20 wall each corner takes a byte of its own, in the order SC, SR, EC, ER:
            // 16, 17, 18, 19 become 10 11 12 13. Sizes 100 and 30 become 64 and 1E.
            Assert.EndsWith("D5 10 11 12 13 5A 64 AA \r\nD5 10 11 12 13 5B 1E AA ", Log());
            Ui.Click(frame, "btnFramReset_Click");
            Assert.EndsWith("D5 10 11 12 13 5A 00 AA \r\nD5 10 11 12 13 5B 00 AA ", Log());
        }

        [Fact]
        public void OnlyOneFrameSetAtATime()
        {
            FrameSet frame = OpenFrameSet();
            // A second menu click while FrameSet is open does not open another.
            Ui.Get<ToolStripMenuItem>(main, "menuFrameSet").PerformClick();
            Assert.Single(Application.OpenForms.OfType<FrameSet>());
            frame.Close();
            // The static frameFlag is true again once the window closes, and the next click opens
            // a new FrameSet.
            Assert.True(MainForm.frameFlag);
            Assert.NotSame(frame, OpenFrameSet());
        }
    }
}
