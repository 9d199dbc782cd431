/*
 * Tests the IP search dialog and how it hands found boards to the main window. Board starts a fake
 * board on port 54321 at host .5 of this machine's own address and answers every message it
 * receives. Each test opens the dialog from the main window's menu, drives its buttons through Ui,
 * then checks what the main window holds: mainListIP, the signal tree, camListIpPort and the MAC
 * in GetSaveInfo. xUnit builds a new instance for each test, so each test gets its own main
 * window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ScreenControl.Tests
{
    /// <summary>
    /// The board search, run inside test.sh's network namespace, where every 127.x address is
    /// this machine's and nothing else can be reached.
    /// </summary>
    public class SearchTests : IDisposable
    {
        /// <summary>
        /// Every test gets a new main window, and Dispose closes it.
        /// </summary>
        readonly MainForm main = Ui.Main();

        public void Dispose()
        {
            main.Dispose();
        }

        /// <summary>
        /// A board on port 54321 of address .5 in the /24 that SearchIP scans: it takes every
        /// connection and answers the camera queries with one added and one found camera.
        /// </summary>
        static TcpListener Board()
        {
            IPAddress own = Dns.GetHostEntry(Dns.GetHostName()).AddressList.First(a => !a.IsIPv6LinkLocal);
            byte[] ip = own.GetAddressBytes();
            ip[3] = 5;
            TcpListener board = new TcpListener(new IPAddress(ip), 54321);
            board.Start();
            new Thread(() =>
            {
                try
                {
                    // The loop ends when board.Stop makes AcceptSocket throw, and the outer catch
                    // handles that.
                    while (true)
                    {
                        Socket client = board.AcceptSocket();
                        // Each client gets its own background thread, so scans can open
                        // connections at the same time and no thread holds the test process open.
                        new Thread(() =>
                        {
                            byte[] buff = new byte[4096];
                            int n;
                            try
                            {
                                // Each Receive counts as one command and gets one reply. A return
                                // of 0 means the peer closed, which ends the loop.
                                while ((n = client.Receive(buff)) > 0)
                                {
                                    string cmd = Encoding.UTF8.GetString(buff, 0, n);
                                    // A message starting with "ZW0503CR" gets the reply with the
                                    // added camera. Any other message gets the reply with the
                                    // found camera.
                                    client.Send(Encoding.UTF8.GetBytes(cmd.StartsWith("ZW0503CR") ? "ZW03##cam1**" : "ZW01##127.0.0.9!554**"));
                                }
                            }
                            catch (SocketException)
                            {
                            }
                            client.Close();
                        }) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true }.Start();
            return board;
        }

        [Fact]
        public void ScanListsTheBoardAndOkHandsItToTheMainWindow()
        {
            // Removes the saved file, so no value left by another test can satisfy the GetMAC
            // check below.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SaveInfo.xml"));
            TcpListener board = Board();
            string boardIP = ((IPEndPoint)board.LocalEndpoint).Address.ToString();
            try
            {
                Ui.OnNextForm(() => Ui.Get<ToolStripMenuItem>(main, "menuSearchIP").PerformClick(), f =>
                {
                    Assert.StartsWith("搜索IP范围", f.Text);
                    Ui.Click(f, "btnScan_Click");
                    // The scan may take up to 60 s to put its finished text in labTip.
                    Assert.True(Ui.WaitFor(() => Ui.Get<Label>(f, "labTip").Text == "扫描完成！", 60000));
                    ListView list = Ui.Get<ListView>(f, "lvwIP");
                    // The board is the only listener in the scanned range, so it is the only row.
                    // It is listed with the undetectable-MAC text.
                    Assert.Equal(1, list.Items.Count);
                    Assert.Equal(boardIP, list.Items[0].SubItems[1].Text);
                    Assert.Equal("无法探测到MAC地址", list.Items[0].SubItems[2].Text);
                    // A second scan starts from nothing checked.
                    Ui.Click(f, "btnAllSelect_Click");
                    // Clearing the label makes the wait below see the second scan finish, not the
                    // first scan's leftover text.
                    Ui.Get<Label>(f, "labTip").Text = "";
                    Ui.Click(f, "btnScan_Click");
                    Assert.True(Ui.WaitFor(() => Ui.Get<Label>(f, "labTip").Text == "扫描完成！", 60000));
                    // Checks every row, so Sure hands the board to the main window.
                    Ui.Click(f, "btnAllSelect_Click");
                    Ui.Click(f, "btnSure_Click");
                });
                Assert.Equal(new[] { boardIP }, main.mainListIP);
                Assert.Equal("无法探测到MAC地址", GetSaveInfo.GetMAC());
                // The added camera becomes a node tagged 1 and the found one a node tagged 0. Only
                // the found one goes into camListIpPort.
                Assert.Equal(new[] { "cam1", "127.0.0.9" }, main.tvwSignalType.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new object[] { 1, 0 }, main.tvwSignalType.Nodes.Cast<TreeNode>().Select(n => n.Tag));
                Assert.Equal(new[] { "127.0.0.9!554" }, main.camListIpPort);
            }
            finally
            {
                board.Stop();
            }
        }

        [Fact]
        public void ClosingDuringAScanThatFindsABoardEndsTheScanQuietly()
        {
            TcpListener board = Board();
            try
            {
                BackgroundWorker worker = null;
                Ui.OnNextForm(() => Ui.Get<ToolStripMenuItem>(main, "menuSearchIP").PerformClick(), f =>
                {
                    Ui.Click(f, "btnScan_Click");
                    worker = Ui.Get<BackgroundWorker>(f, "backgroundWorker1");
                });
                // The worker is taken inside the callback. All the test asks is that it stops
                // being busy within 60 s once the dialog is gone.
                Assert.True(Ui.WaitFor(() => !worker.IsBusy, 60000));
            }
            finally
            {
                board.Stop();
            }
        }

        [Fact]
        public void UncheckingAHostKeepsTheOthersWithTheirOwnMAC()
        {
            // The stored MAC matches the row for 127.0.0.3.
            GetSaveInfo.SaveMac("00:1A:2B:3C:4D:05");
            Ui.OnNextForm(() => Ui.Get<ToolStripMenuItem>(main, "menuSearchIP").PerformClick(), f =>
            {
                // What the scan does with each host it finds.
                foreach (string[] row in new[] { new[] { "127.0.0.2", "无法探测到MAC地址" }, new[] { "127.0.0.3", "00:1A:2B:3C:4D:05" }, new[] { "127.0.0.4", "无法探测到MAC地址" } })
                    typeof(SearchIP).GetMethod("AddRowData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, row);
                Ui.Click(f, "btnAllSelect_Click");
                // Unchecks the third row, 127.0.0.4.
                Ui.Get<ListView>(f, "lvwIP").Items[2].Checked = false;
                // No board listens there, so the main window reports the refused connection.
                Assert.NotNull(Ui.BoxText(() => Ui.Click(f, "btnSure_Click")));
            });
            // The host with the stored MAC comes first, then the other checked host. The unchecked
            // host is left out.
            Assert.Equal(new[] { "127.0.0.3", "127.0.0.2" }, main.mainListIP);
        }

        [Fact]
        public void BoardThatDoesNotAnswerLeavesTheTreeEmpty()
        {
            // This listener accepts connections but never reads or replies.
            TcpListener silent = new TcpListener(IPAddress.Parse("127.0.0.8"), 54321);
            silent.Start();
            try
            {
                main.mainListIP = new List<string> { "127.0.0.8" };
                Stopwatch watch = Stopwatch.StartNew();
                main.RefreshScreenShow();
                Assert.Empty(main.tvwSignalType.Nodes);
                Assert.Empty(main.camListIpPort);
                // The refresh waits at least 900 ms for a reply that never comes, but gives up
                // within 5 s.
                Assert.InRange(watch.ElapsedMilliseconds, 900, 5000);
            }
            finally
            {
                silent.Stop();
            }
        }
    }
}
