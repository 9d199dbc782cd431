/*
 * Scans hosts startIP to endIP under the local address's prefix for devices accepting a TCP
 * connection on port 54321, and lets the user pick which to use. A BackgroundWorker starts one
 * background thread per host, keeping at most maxThread running, and reports progress from
 * scannedCount and runningThreadCount, which the scan threads change through Interlocked. Each
 * reachable host is added on the UI thread with the MAC found by ARP. Checking items builds IPList
 * and MACList side by side. The IP map button passes IPList to BoardIPMap, and the confirm button
 * passes it to the main form.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Net.Sockets; 
using System.Net.NetworkInformation;

namespace ScreenControl
{
    public partial class SearchIP : System.Windows.Forms.Form
    {
        /// <summary>
        /// Kept in step with MACList: entry i of each belongs to the same checked host, in the
        /// order the items were checked.
        /// </summary>
        private List<string> IPList = new List<string>();
        private List<string> MACList = new List<string>();
        /// <summary>
        /// Signatures match UpdateLabText and UpdateListBox, so each can re-invoke itself on the UI
        /// thread.
        /// </summary>
        private delegate void SetLabCallback(System.Windows.Forms.Label lb, string text);
        private delegate void SetListCallback(System.Windows.Forms.ListView lstView, string text);

        public SearchIP(MainForm mainform)
        {
            InitializeComponent();
            this.mainForm = mainform;
        }
        
        private void SearchIP_Load(object sender, EventArgs e)
        {
            string ownIP = Convert.ToString(GetIPAddress());
            addresIP = ownIP.Substring(0,ownIP.LastIndexOf(".")+1);
            ShowLvwIPDetails();
            this.Text = "搜索IP范围" + String.Format("{0}-{1}", addresIP + startIP, endIP);
        }

        // 关闭ListView自带的滚动条，再用API显示纵向滚动条
        private void ShowLvwIPDetails()
        {
            lvwIP.Scrollable = false;
            ShowScrollBar(lvwIP.Handle.ToInt32(),1,1);
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        { 
            double totalCount = Convert.ToDouble(endIP - startIP + 1);

            for (int i = startIP; i <= endIP; i++)
            {
                if (backgroundWorker1.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                // The shared host field is overwritten on each pass, so it is copied to scanHost
                // and the thread's delegate captures that local; capturing the field could scan a
                // later address.
                host = addresIP + i.ToString();
                string scanHost = host;
                Thread runScanThread = new Thread(delegate() { this.Scan(scanHost,port); });
                runScanThread.IsBackground = true;
                runScanThread.Start();
                // Progress divides by a double: after 51 of 255 hosts, 51 / 255 * 100 gives 20%.
                UpdateLabText(labTip, string.Format("正在扫描第：{0}台，共{1}台，进度：{2}%", scannedCount, totalCount, Convert.ToInt32((scannedCount / totalCount) * 100)));
                backgroundWorker1.ReportProgress(Convert.ToInt32((scannedCount / totalCount) * 100));
                // The running count rises after the thread starts, and Scan lowers it when done;
                // the empty loop below spins until fewer than maxThread are running before the
                // next host is started.
                Interlocked.Increment(ref runningThreadCount);
                Thread.Sleep(10);
                while (runningThreadCount >= maxThread) ;
            }

            // Reached after the last host or after a cancel, since break leaves only the for loop;
            // it keeps reporting progress every 10 ms until the running count falls to zero or
            // below.
            while (true)
            {
                UpdateLabText(labTip, string.Format("正在扫描第：{0}台，共{1}台，进度：{2}%", scannedCount, totalCount, Convert.ToInt32((scannedCount / totalCount) * 100)));
                backgroundWorker1.ReportProgress(Convert.ToInt32((scannedCount / totalCount) * 100));
                Thread.Sleep(10);
                if (runningThreadCount <= 0)
                {
                    break;
                }
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            this.progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Shows completion after a cancel as well, as e.Cancelled is not read.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            labTip.Text = "扫描完成！";
        }

        // 获取本机的ip地址
        private static IPAddress GetIPAddress()
        {
            string hostName = Dns.GetHostName(); 
            IPHostEntry hostEntry = Dns.GetHostEntry(hostName);
            IPAddress[] ipaddress = hostEntry.AddressList;
            // Returns the first IPv4 address, whose /24 is scanned. The code after the loop is
            // reached only when there is none.
            foreach (IPAddress ip in ipaddress)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip;
                }
            }
            // With no IPv4 address the first address of any family is returned, or null when the
            // list is empty.
            if (ipaddress.Length <= 0)
                return null;
            else
                return ipaddress[0];
        }
        
        /// <summary>
        /// Only when no scan is running; both counts are reset before RunWorkerAsync because
        /// progress and the final wait are computed from them.
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            if (!backgroundWorker1.IsBusy)
            {
                this.lvwIP.Items.Clear();
                // Clearing the list raises no ItemCheck, so the checked hosts are dropped here.
                IPList.Clear();
                MACList.Clear();
                scannedCount = 0;
                runningThreadCount = 0;
                backgroundWorker1.RunWorkerAsync();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            backgroundWorker1.CancelAsync();
        }
        
        private void btnSure_Click(object sender, EventArgs e)
        {
            string macAddress = "";
            bool isFound = false;
            byte matchIndex = 0;

            if (mainForm.mainListIP.Count > 0)
            {
                mainForm.mainListIP.Clear();
            }

            // With no stored MAC, the first checked host's MAC is saved. Otherwise the stored MAC
            // is sought among the checked ones: a match keeps its index, and when none matches the
            // stored MAC is deleted and the first checked host's MAC saved instead.
            macAddress = GetSaveInfo.GetMAC();
            if (macAddress == "")
            {
                if (MACList.Count > 0)
                {
                    GetSaveInfo.SaveMac(MACList[0]);
                }
            }
            else
            {
                if (MACList.Count > 0)
                {
                    for (byte i = 0; i < MACList.Count; i++)
                    {
                        if (macAddress.Equals(MACList[i]))
                        {
                            isFound = false;
                            matchIndex = i;
                            break;
                        }
                        else
                        {
                            isFound = true;
                        }
                    }
                    if (isFound)
                    {
                        GetSaveInfo.DelMac();
                        GetSaveInfo.SaveMac(MACList[0]);
                    }
                }
            }

            // A match at index i above 0 swaps IPList[0] and IPList[i], so a match at 2 moves that
            // host's IP to the front; macAddress only holds the swap value here and MACList keeps
            // its order.
            if (!matchIndex.Equals(0))
            {
                if (IPList.Count > 0)
                {
                    macAddress = IPList[0];
                    IPList[0] = IPList[matchIndex];
                    IPList[matchIndex] = macAddress;
                }
            }

            // The main form gets this same list object, not a copy, and redraws before this dialog
            // closes.
            mainForm.mainListIP = IPList;
            mainForm.RefreshScreenShow();
            this.Close();
        }

        private void Scan(string m_host, int m_port)
        {
            TcpClient tcpc = new TcpClient();
            tcpc.SendTimeout = tcpc.ReceiveTimeout = 2000;
            try
            {
                // Waits up to 1000 ms for the connect; only a host whose connection is up by then
                // is passed, as "host:port", to UpdateListBox.
                IAsyncResult ir = tcpc.BeginConnect(m_host, m_port, null, null);
                ir.AsyncWaitHandle.WaitOne(1000, true);

                if (tcpc.Connected)
                {//端口可连接的ip
                    UpdateListBox(this.lvwIP, m_host + ":" + m_port.ToString());
                }
            }
            catch (SocketException)
            {
            }
            catch (InvalidOperationException)
            {
                // The window was closed before this host was listed.
            }
            finally
            {
                tcpc.Close();
                tcpc = null;
                // Counted in finally so that a refused connection still advances progress. Many
                // scans end at once, so both counts change atomically.
                Interlocked.Increment(ref scannedCount);
            }
            Interlocked.Decrement(ref runningThreadCount);
        }

        /// <summary>
        /// Called from the worker thread; off the UI thread it re-enters itself through Invoke. Any
        /// exception from the update or the Invoke is caught and dropped, so the worker keeps
        /// going.
        /// </summary>
        public void UpdateLabText(System.Windows.Forms.Label lb, string text)
        {
            try
            {
                if (lb.InvokeRequired)
                {
                    SetLabCallback CallBack = new SetLabCallback(UpdateLabText);
                    this.Invoke(CallBack, new Object[] { lb, text });
                }
                else
                {
                    lb.Text = text.Trim();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The else branch runs on the UI thread, so the port suffix is stripped and the ARP lookup
        /// in GetMacAddress runs there, one host at a time.
        /// </summary>
        private void UpdateListBox(System.Windows.Forms.ListView lstView, string text)
        {
            if (lstView.InvokeRequired)
            {
                SetListCallback CallBack = new SetListCallback(UpdateListBox);
                this.Invoke(CallBack, new Object[] { lstView, text });
            }
            else
            {
                string str = text.Replace(":" + port, "");
                AddRowData(str.Trim(), this.GetMacAddress(str));
            }
        }

        private string GetMacAddress(string IpAddress)
        {
            string str;
            Int32 ldest = 0;

            try
            {
                // inet_addr turns dotted text into the address form SendARP takes, and len 6 asks
                // for the six MAC bytes; a failure of either call is shown in a message box and
                // the MAC falls back.
                ldest = inet_addr(IpAddress);
       
            }
            catch (Exception Err)
            {
                System.Windows.Forms.MessageBox.Show(Err.Message);
            }

            Int64 macinfo = new Int64();
            Int32 len = 6;

            try
            {
                SendARP(ldest, 0, ref macinfo, ref len);
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
            }

            // SendARP stores the six bytes in the low bytes of the Int64, so on little-endian
            // Windows 00:1A:2B:3C:4D:5E reads as 5E4D3C2B1A00. The pairs are taken in reverse to
            // restore MAC order, padded to 12 digits for a last byte below 0x10. A zero result gives
            // the fallback text.
            string tmpmac = macinfo.ToString("X12");
            if (macinfo != 0 && tmpmac.Length == 12)
            {
                string macaddr = tmpmac.Substring(10, 2) + ":" + tmpmac.Substring(8, 2) + ":" + tmpmac.Substring(6, 2) + ":" + tmpmac.Substring(4, 2) + ":" + tmpmac.Substring(2, 2) + ":" + tmpmac.Substring(0, 2);
                str = macaddr;
            }
            else
            {
                str = "无法探测到MAC地址";
            }

            return str;
        }
        
        /// <summary>
        /// The item's own text stays empty under the check-box column, so the IP is SubItems[1] and
        /// the MAC SubItems[2], the indexes lvwIP_ItemCheck reads.
        /// </summary>
        private void AddRowData(string strIp, string strMac)
        {
            lvwIP.BeginUpdate();
            System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
            item.SubItems.Add(strIp);
            item.SubItems.Add(strMac);
            this.lvwIP.Items.Add(item);
            this.lvwIP.EndUpdate();
        }
        
        /// <summary>
        /// ItemCheck fires before Checked changes, so an unchecked item here is being checked and
        /// is appended to both lists, while a checked one is being cleared and is removed from
        /// both.
        /// </summary>
        private void lvwIP_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (!lvwIP.Items[e.Index].Checked)
            {
                IPList.Add(lvwIP.Items[e.Index].SubItems[1].Text);
                MACList.Add(lvwIP.Items[e.Index].SubItems[2].Text);

            }
            else if (lvwIP.Items[e.Index].Checked)
            {
                // The MAC goes by the IP's place: several hosts may share one MAC text.
                MACList.RemoveAt(IPList.IndexOf(lvwIP.Items[e.Index].SubItems[1].Text));
                IPList.Remove(lvwIP.Items[e.Index].SubItems[1].Text);
            }
        }
        
        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.ListViewItem item in lvwIP.Items)
            {
                item.Checked = true;
            }
        }

        private void btnCancelSelect_Click(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.ListViewItem item in lvwIP.Items)
            {
                item.Checked = false;
            }
        }

        private void btnIPMap_Click(object sender, EventArgs e)
        {
            // BoardIPMap receives this list itself; with no stored mapping it lays the IPs out in
            // the order they were checked.
            BoardIPMap setIPMap = new BoardIPMap(mainForm, IPList);
            setIPMap.ShowDialog();
        }
    }
}
