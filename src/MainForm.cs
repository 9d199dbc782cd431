/*
 * Main window of a screen-wall controller. Connect copies the connection fields into one shared
 * Equipment object, and a timer polls that object's inquireFlag to print the bytes it received as
 * hex in the debug box. The wall is drawn as a rows-by-columns grid, and the bounding rectangle of
 * the selected cells is stored in simpleScreen. RefreshScreenShow opens a second, short-lived
 * connection to the first address in mainListIP and fills the camera tree from two queries. Menu
 * items open dialogs that get this form or the shared objects, and the language item switches
 * every label between Chinese and English.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace ScreenControl

{
	public partial class MainForm : Form
	{
        public static bool frameFlag = true;
        private static byte modeFlag = 1;
        public static bool wordFlag = true;
        public static bool imgFlag = true;

        /// <summary>
        /// Set in the constructor so MyDelay can tell whether it runs on the window's thread;
        /// because it is static, it holds the thread of the most recently built MainForm.
        /// </summary>
        private static Thread uiThread;

        //中英文标示，true 为中文
        public bool LanguageFlag = true;

        /// <summary>
        /// The connection used by the connect buttons, the query timer and the frame and register
        /// dialogs; RefreshScreenShow builds its own separate Equipment instead.
        /// </summary>
        private Equipment equipment;
        public SimpleScreen simpleScreen = new SimpleScreen();
        //视频、VGA、DVI、HDMI矩阵的协议
        private ProtocolInfo[] protocolInfo = { new ProtocolInfo(), new ProtocolInfo(), new ProtocolInfo(), new ProtocolInfo() };

        //延时开关机与定时开关机的设置
        public int DelayTim;
        public bool PowerOnDly;
        public bool PowerOffDly;
        public bool timPowerFlag;
        public int[] stim = new int[3];
        public int[] etim = new int[3];

        //搜索到的M628板卡IP，第一个为基准板卡
        public List<string> mainListIP = new List<string>();
        //M628板卡找到的摄像头，每项为 "ip!port"
        public List<string> camListIpPort = new List<string>();

        public MainForm()
        {
            InitializeComponent();
            uiThread = Thread.CurrentThread;
            // The debug box is passed in so the equipment can write to it; the port list is read
            // only once, so ports that appear later are not listed.
            equipment = new Equipment(textBoxDebugInfo);
            comPortName.Items.AddRange(SerialPort.GetPortNames());
            comBaud.Text = equipment.ComBps.ToString();
            txtIP.Text = equipment.NetIpStr;
            numPort.Value = equipment.NetPort;
            // mainListIP is still empty at this point, so this call only draws the grid and clears
            // the tree.
            RefreshScreenShow();
        }

        /// <summary>
        /// Waits ms milliseconds. On the window's thread it keeps the window answering meanwhile;
        /// on any other thread, such as the serial port's, it only sleeps.
        /// </summary>
        public static void MyDelay(int ms)
        {
            // The end time is fixed once, and the loop ends at the first check after it; a zero or
            // negative ms returns at once. DoEvents can run other event handlers of this form
            // before the wait ends.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                if (Thread.CurrentThread == uiThread)
                {
                    Application.DoEvents();
                }
                Thread.Sleep(1);
            }
        }

        #region 连接
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Every setting is copied before EquipmentConnect, so the connection uses the values
            // now on screen; int.Parse throws if the baud box does not hold a whole number.
            equipment.UUart = radioUart.Checked;
            equipment.ComNameStr = comPortName.Text;
            equipment.ComBps = int.Parse(comBaud.Text);
            equipment.NetIpStr = txtIP.Text;
            equipment.NetPort = (int)numPort.Value;
            equipment.EquipmentConnect();
            // The buttons follow the state the equipment reports, so after a failed connect,
            // Connect stays enabled.
            ShowLinkState();
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            equipment.EquipmentClose();
            ShowLinkState();
        }

        private void ShowLinkState()
        {
            bool linked = equipment.GetEquipmentStat();
            btnConnect.Enabled = !linked;
            btnDisconnect.Enabled = linked;
        }

        //显示串口收到的查询数据
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The flag is polled instead of being acted on when data arrives; clearing it after
            // printing shows each reply once. Example: bytes 0x01 0xA0 become "01-A0" and then "01
            // A0".
            if (equipment.inquireFlag)
            {
                textBoxDebugInfo.AppendText("\r\n" + BitConverter.ToString(equipment.inquireRecData).Replace("-", " "));
                equipment.inquireFlag = false;
            }
        }
        #endregion

        #region 屏幕墙
        private void numScreen_ValueChanged(object sender, EventArgs e)
        {
            simpleScreen.RowNumber = (int)numRow.Value;
            simpleScreen.ColumnNumber = (int)numColumn.Value;
            ScreenShow();
        }

        private void ScreenShow()
        {
            screenGrid.ColumnCount = simpleScreen.ColumnNumber;
            screenGrid.RowCount = simpleScreen.RowNumber;
            for (int j = 0; j < simpleScreen.ColumnNumber; j++)
            {
                // The 3 pixels kept back are shared out before dividing. Example: a grid 603
                // pixels wide with 3 columns gives (603-3)/3 = 200 per column.
                screenGrid.Columns[j].Width = (screenGrid.Width - 3) / simpleScreen.ColumnNumber;
            }
            for (int i = 0; i < simpleScreen.RowNumber; i++)
            {
                screenGrid.Rows[i].Height = (screenGrid.Height - 3) / simpleScreen.RowNumber;
                for (int j = 0; j < simpleScreen.ColumnNumber; j++)
                {
                    // Labels are 1-based as row-column, so row index 0, column index 1 shows
                    // "1-2".
                    screenGrid.Rows[i].Cells[j].Value = (i + 1).ToString() + "-" + (j + 1).ToString();
                }
            }
        }

        //选中的屏幕区域
        private void screenGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Returning early keeps the last selection in simpleScreen instead of storing
            // int.MaxValue and 0.
            if (screenGrid.SelectedCells.Count == 0)
            {
                return;
            }
            // Starting the minimums at int.MaxValue and the maximums at 0 lets the first cell set
            // all four. The result is a bounding rectangle: selecting only (column 0, row 0) and
            // (column 2, row 1) stores columns 0..2 and rows 0..1, even though the cells between
            // them were not selected.
            int sc = int.MaxValue, sr = int.MaxValue, ec = 0, er = 0;
            foreach (DataGridViewCell cell in screenGrid.SelectedCells)
            {
                sc = Math.Min(sc, cell.ColumnIndex);
                sr = Math.Min(sr, cell.RowIndex);
                ec = Math.Max(ec, cell.ColumnIndex);
                er = Math.Max(er, cell.RowIndex);
            }
            simpleScreen.SelectSC = sc;
            simpleScreen.SelectSR = sr;
            simpleScreen.SelectEC = ec;
            simpleScreen.SelectER = er;
        }

        /// <summary>
        /// Rebuilds the wall and, when a board has been chosen, reloads the camera tree from it:
        /// the cameras the board has added first, then the ones it found.
        /// </summary>
        public void RefreshScreenShow()
        {
            ScreenShow();
            // The tree and camListIpPort are cleared together, so a refresh never keeps stale
            // cameras, even when no board is known.
            tvwSignalType.Nodes.Clear();
            camListIpPort.Clear();
            if (mainListIP.Count == 0)
            {
                return;
            }
            Equipment m628 = new Equipment(textBoxDebugInfo);
            m628.NetIpStr = mainListIP[0];
            // The board is always reached on port 54321, whatever port the main connection uses.
            m628.NetPort = 54321;
            m628.M628EquipmentConnect();
            // A null stream means the connection did not open, and the tree is left empty.
            if (m628.clientStream == null)
            {
                return;
            }
            // With a one-second read timeout, a silent board makes M628Query catch the resulting
            // IOException and return an empty string instead of holding the window thread.
            m628.clientStream.ReadTimeout = 1000;
            foreach (string name in M628AnalysisCmd.GetAddCameraInfo(M628Query(m628, "ZW0503CR##**")))
            {
                AddCameraNode(name, 1);
            }
            foreach (string ipPort in M628AnalysisCmd.GetCameraInfo(M628Query(m628, "ZW0501CR##**")))
            {
                camListIpPort.Add(ipPort);
                // Only the text before '!' is shown, so an entry ip!port displays just ip, while
                // the full entry stays in camListIpPort.
                AddCameraNode(ipPort.Split('!')[0], 0);
            }
            m628.M628EquipmentClose();
        }

        //发送命令并读取板卡的回复，无回复时为空
        private static string M628Query(Equipment m628, string cmd)
        {
            byte[] buff = new byte[4096];
            try
            {
                m628.M628EquipmentSend(cmd);
                // One Read takes whatever has arrived, up to 4096 bytes.
                m628.clientStream.Read(buff, 0, 4096);
            }
            catch (IOException)
            {
                return "";
            }
            // The whole buffer is decoded, so the bytes not filled by Read become NUL characters
            // after the reply and reach the parsers too.
            return Encoding.UTF8.GetString(buff);
        }

        //已添加的摄像头 Tag 为 1，找到的摄像头 Tag 为 0
        private void AddCameraNode(string text, int tag)
        {
            TreeNode node = new TreeNode(text, tag, tag);
            // Tag holds a boxed int, which is why the context menu tests it with Equals(1) rather
            // than ==.
            node.Tag = tag;
            tvwSignalType.Nodes.Add(node);
        }

        private void tvwSignalType_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Selecting the node on right-click makes it the SelectedNode that
                // menuCamera_Click later hands to CameraInfo.
                tvwSignalType.SelectedNode = e.Node;
                contextMenuStrip2.Items[0].Text = e.Node.Tag.Equals(1) ? "查看" : "添加";
                contextMenuStrip2.Show(tvwSignalType, e.Location);
            }
        }

        private void menuCamera_Click(object sender, EventArgs e)
        {
            new CameraInfo(this, tvwSignalType.SelectedNode).ShowDialog(this);
        }
        #endregion

        #region 菜单
        private void menuSearchIP_Click(object sender, EventArgs e)
        {
            new SearchIP(this).ShowDialog(this);
        }

        private void menuMatrixSet_Click(object sender, EventArgs e)
        {
            // The dialog gets the same protocolInfo array and simpleScreen objects, so it can
            // change them in place.
            new MatrixSet(protocolInfo, simpleScreen, LanguageFlag).ShowDialog(this);
        }

        //框架效果窗口同时只开一个
        private void menuFrameSet_Click(object sender, EventArgs e)
        {
            if (frameFlag)
            {
                // The flag is cleared before the modeless Show, so further clicks do nothing while
                // it is false; this method never sets it back to true.
                frameFlag = false;
                new FrameSet(simpleScreen, equipment, LanguageFlag).Show(this);
            }
        }

        private void menuDelayPower_Click(object sender, EventArgs e)
        {
            new DelayPower(this, LanguageFlag).ShowDialog(this);
        }

        private void menuRegister_Click(object sender, EventArgs e)
        {
            new FrmRegister(equipment, LanguageFlag).ShowDialog(this);
        }

        private void menuLanguage_Click(object sender, EventArgs e)
        {
            // The flag flips first, so the first click, with the flag starting true, switches to
            // English; dialogs opened afterwards get the new value.
            LanguageFlag = !LanguageFlag;
            if (LanguageFlag)
            {
                MainChinese();
            }
            else
            {
                MainEnglish();
            }
        }
        #endregion

        #region 中英文界面
        private void MainChinese()
        {
            this.Text = "屏幕控制";
            menuSearchIP.Text = "搜索板卡";
            menuMatrixSet.Text = "矩阵设置";
            menuFrameSet.Text = "框架效果";
            menuDelayPower.Text = "开关机设置";
            menuRegister.Text = "注册";
            // The language item shows the other language's name, which is the one a click switches
            // to.
            menuLanguage.Text = "English";
            groupConnect.Text = "连接设置";
            radioUart.Text = "串口";
            radioNet.Text = "网络";
            labelCom.Text = "串口号";
            labelBaud.Text = "波特率";
            labelIP.Text = "IP地址";
            labelPort.Text = "端口号";
            btnConnect.Text = "连接";
            btnDisconnect.Text = "断开";
            groupScreen.Text = "屏幕墙";
            labelRow.Text = "行数";
            labelColumn.Text = "列数";
        }

        private void MainEnglish()
        {
            this.Text = "Screen Control";
            menuSearchIP.Text = "Search Board";
            menuMatrixSet.Text = "Matrix Setting";
            menuFrameSet.Text = "Frame Effect";
            menuDelayPower.Text = "Switch Setting";
            menuRegister.Text = "Register";
            menuLanguage.Text = "中文";
            groupConnect.Text = "Connection";
            radioUart.Text = "Serial";
            radioNet.Text = "Network";
            labelCom.Text = "Port";
            labelBaud.Text = "Baud";
            labelIP.Text = "IP";
            labelPort.Text = "Port No.";
            btnConnect.Text = "Connect";
            btnDisconnect.Text = "Disconnect";
            groupScreen.Text = "Video Wall";
            labelRow.Text = "Rows";
            labelColumn.Text = "Columns";
        }
        #endregion
	}
}
