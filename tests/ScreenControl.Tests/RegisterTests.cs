/*
 * Drives the register window from MainForm's menu with MainForm's TCP link connected to a local
 * listener. Each test writes a temporary .ini file, applies it, and compares the bytes the
 * listener receives, shown as hex. Refusals are checked as message-box text with nothing sent.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ScreenControl.Tests
{
    /// <summary>
    /// The register window, opened from the main menu, sending through the main window's TCP
    /// link to a listener on 127.0.0.1. Its .ini values are read through the kernel32 stand-in.
    /// </summary>
    public class RegisterTests : IDisposable
    {
        readonly MainForm main = Ui.Main();
        /// <summary>
        /// Port 0 lets the system pick a free port for each test.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly TcpClient peer;

        public RegisterTests()
        {
            listener.Start();
            peer = Ui.ConnectTcp(main, listener);
        }

        public void Dispose()
        {
            peer.Close();
            listener.Stop();
            main.Dispose();
        }

        static string Ini(string body)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            // The [Other] section also has Section=1. The section 3 test still sends section 3
            // frames, so only values under [Information] are used.
            File.WriteAllText(path, "; register file\r\n[Other]\r\nSection=1\r\n[Information]\r\n" + body);
            return path;
        }

        /// <summary>
        /// Puts path in the register window and clicks Apply (or the handler given);
        /// returns the text of the message box this showed, or null when it showed none.
        /// </summary>
        string Register(string path, string handler = "btnApply_Click")
        {
            string box = null;
            Ui.OnNextForm(() => Ui.Get<ToolStripMenuItem>(main, "menuRegister").PerformClick(), f =>
            {
                Ui.Get<TextBox>(f, "txtFilePath").Text = path;
                // Returns null when the handler showed no message box.
                box = Ui.BoxText(() => Ui.Click(f, handler));
            });
            return box;
        }

        string Sent(int frames, int length = 7)
        {
            // Reads frames times length bytes; most frames here are 7 bytes long.
            return Ui.ReadHex(peer.GetStream(), frames * length);
        }

        void NothingMoreSent()
        {
            // Only bytes that arrive within these 200 ms are caught.
            Thread.Sleep(200);
            Assert.Equal(0, peer.Available);
        }

        [Fact]
        public void Section3SendsPasswordCounterAndTimeFramesWhenTheCounterCheckPasses()
        {
            // Lower-case keys and spaces around values are accepted here, as the upper-case keys
            // are elsewhere.
            Assert.Null(Register(Ini("section = 3\r\nSwitch_Info=05\r\npwd1= AABBCCDD \r\nDTM=00002260\r\nCK=1A2B\r\nsTime=2401150000\r\neTime=2501150000\r\n")));
            Assert.Equal("36 21 43 A9 65 05 77 36 DD CC 76 BB AA 1A 36 60 22 87 00 00 2B", Sent(3));
            Assert.Equal("3B 55 24 01 15 00 00 AA 3B AA 25 01 15 00 00 AA", Sent(2, 8));
            NothingMoreSent();
            Assert.EndsWith("3B AA 25 01 15 00 00 AA ", main.textBoxDebugInfo.Text);
        }

        [Fact]
        public void Section3SendsOnlyTheSystemTimeFrameWhenTheCounterCheckFails()
        {
            Assert.Null(Register(Ini("Section=3\r\nSwitch_Info=05\r\nPWD1=AABBCCDD\r\nDTM=00000010\r\nCK=1A2B\r\nsTime=2401150000\r\neTime=2501150000\r\n")));
            Assert.Equal("D5 11 11 FB 01 AA", Sent(1, 6));
            NothingMoreSent();
        }

        [Fact]
        public void Section2PadsShortPasswordAndCounterWithZeros()
        {
            Assert.Null(Register(Ini("Section=2\r\nSwitch_Info=05\r\nPWD1=1A2B3\r\nDTM=ABC\r\nCK=1A3\r\n")));
            Assert.Equal("36 B3 A2 96 01 00 EC 36 BC 0A B6 00 00 A3", Sent(2));
            NothingMoreSent();
        }

        [Fact]
        public void Section1SendsTheWholeScreenPasswordFrame()
        {
            Assert.Null(Register(Ini("Section=1\r\nPWD=11223344\r\n")));
            Assert.Equal("36 44 33 D6 22 11 80", Sent(1));
        }

        [Fact]
        public void NoFileMissingFileAndIncompleteFileAreReportedAndSendNothing()
        {
            Assert.Equal("请选择配置文件", Register(""));
            Assert.Equal("文件不存在", Register(Path.Combine(Path.GetTempPath(), "no-such-register.ini")));
            // A section 3 file without DTM and the rest, and a section 1 file without PWD, are
            // both incomplete.
            Assert.Equal("配置文件不完整", Register(Ini("Section=3\r\nSwitch_Info=05\r\nPWD1=123\r\n")));
            Assert.Equal("配置文件不完整", Register(Ini("Section=1\r\n")));
            NothingMoreSent();
        }

        [Fact]
        public void InformationSendsTheQueryFrame()
        {
            // The query needs no file, so an empty path raises no box.
            Assert.Null(Register("", "btnMessage_Click"));
            Assert.Equal("36 78 56 57 34 12 6B", Sent(1));
        }
    }
}
