/*
 * Lets the user enter or view one camera's name, IP, port, user, password and channel for a tree
 * node of the main form. Load picks add mode or view mode from the node text and the main form's
 * context menu. Add and Modify each open a connection to the first entry of mainListIP on port
 * 54321, send one command and start a background thread that reads replies and passes each to the
 * UI thread, where a status code decides the outcome. A successful add replaces the node, saves
 * the record and sends a second command whose reply is saved with SaveCamRtsp before the form
 * closes. A successful modify renames the node, saves and closes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace ScreenControl
{
    public partial class CameraInfo : Form
    {
        private MainForm mainform;
        /// <summary>
        /// The tree node the form was opened for; its text is either a stored camera name (view
        /// mode) or the value put into the IP box (add mode).
        /// </summary>
        private TreeNode tn;
        Thread addThread;
        Thread obtainThread;
        Thread modifyThread;

        /// <summary>
        /// One connection per exchange: slot 0 for the add command, slot 1 for the follow-up
        /// request after a successful add, slot 2 for the modify command.
        /// </summary>
        Equipment[] CamEquipment = new Equipment[3];
        /// <summary>
        /// Six fields in the order name, IP, port, user, password, channel, which is the order sent
        /// to the device and passed to AddCamInfo; slot 0 also names the record in SaveRtspStream.
        /// </summary>
        string[] strCamInfo = new string[6];
        string[] strModifyInfo = new string[6];
        /// <summary>
        /// Each reader loop runs while its flag is true; the UI-thread handlers clear it once a
        /// final status arrives.
        /// </summary>
        bool addThreadFlag = true;
        bool obtainThFlag = true;
        bool modifyThFlag = true;
        /// <summary>
        /// Set only in view mode, so a modify sent from add mode would carry an empty old name.
        /// </summary>
        string oldName = "";
        public CameraInfo(MainForm mainForm, TreeNode tNode)
        {
            InitializeComponent();
            mainform = mainForm;
            tn = tNode;
        }
        /// <summary>
        /// The mode is chosen once here; if neither branch matches, the boxes and buttons keep
        /// their designer defaults, with both buttons enabled.
        /// </summary>
        private void CameraInfo_Load(object sender, EventArgs e)
        {
            bool judge;
            string[] Cam = new string[7];
            // JudgeCamName returning true is treated as "name already stored", the same test
            // btnSure_Click uses to reject duplicates.
            judge = GetSaveInfo.JudgeCamName(tn.Text, 1);
            // View mode needs both a stored name and the first item of the main form's
            // contextMenuStrip2 to read "查看"; the name box stays editable so Modify can rename.
            if (judge && mainform.contextMenuStrip2.Items[0].Text.Equals("查看"))
            {
                this.txtIP.ReadOnly = true;
                this.txtPort.ReadOnly = true;
                this.txtUser.ReadOnly = true;
                this.txtPassword.ReadOnly = true;
                this.txtChannel.ReadOnly = true;
                this.btnSure.Enabled = false;
                this.btnModify.Enabled = true;
                // Only the first six entries of the returned array are shown.
                Cam = GetSaveInfo.GetCamInfo(tn.Text);
                this.txtCamName.Text = Cam[0];
                this.txtIP.Text = Cam[1];
                this.txtPort.Text = Cam[2];
                this.txtUser.Text = Cam[3];
                this.txtPassword.Text = Cam[4];
                this.txtChannel.Text = Cam[5];
                oldName = tn.Text;
            }
            else if (mainform.contextMenuStrip2.Items[0].Text.Equals("添加"))
            {
                this.txtIP.ReadOnly = false;
                this.txtPort.ReadOnly = false;
                this.txtUser.ReadOnly = false;
                this.txtPassword.ReadOnly = false;
                this.txtChannel.ReadOnly = false;
                this.btnSure.Enabled = true;
                this.btnModify.Enabled = false;
                this.txtIP.Text = tn.Text;
                // Entries of camListIpPort have the form key!port; an entry whose key equals the
                // node text supplies the port, e.g. node "cam1" and entry "cam1!8000" give "8000".
                // If several match, the last one wins.
                foreach (var value in mainform.camListIpPort)
                {
                    if (value.Contains("!") && value.Substring(0, value.IndexOf('!')).Equals(tn.Text))
                    {
                        this.txtPort.Text = value.Substring(value.IndexOf('!') + 1);
                    }
                }
            }
            // Labels are set after the mode so the button captions follow the current language.
            if (mainform.LanguageFlag)
            {
                CamInfoChinese();
            }
            else
            {
                CamInfoEnglish();
            }
        }

        /// <summary>
        /// Adds a camera: every box must be non-empty (whitespace counts as filled) and the name
        /// must not already be stored; otherwise a message is shown and nothing is sent.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            bool judge;
            string str = "";
            if (this.txtCamName.Text != "" && this.txtIP.Text != "" && this.txtPort.Text != "" && this.txtUser.Text != "" && this.txtPassword.Text != "" && this.txtChannel.Text != "")
            {
                judge = GetSaveInfo.JudgeCamName(this.txtCamName.Text, 1);
                if (judge)
                {
                    if (mainform.LanguageFlag)
                    {
                        MessageBox.Show("设备名重复!");
                    }
                    else
                    {
                        MessageBox.Show("The device name is repeated!");
                    }
                    return;
                }
                this.strCamInfo[0] = this.txtCamName.Text;
                this.strCamInfo[1] = this.txtIP.Text;
                this.strCamInfo[2] = this.txtPort.Text;
                this.strCamInfo[3] = this.txtUser.Text;
                this.strCamInfo[4] = this.txtPassword.Text;
                this.strCamInfo[5] = this.txtChannel.Text;
                // A new Equipment is made on each click, so a retry after a failure uses a fresh
                // connection.
                this.CamEquipment[0] = new Equipment(mainform.textBoxDebugInfo);
                this.CamEquipment[0].NetIpStr = mainform.mainListIP[0];
                this.CamEquipment[0].NetPort = 54321;
                this.CamEquipment[0].M628EquipmentConnect();
                MainForm.MyDelay(5);
                // Example: name cam1, IP h, port 8000, user u, password p, channel 0 gives
                // "ZW0502CR##cam1!h!8000!u!p!0**".
                str = "ZW0502CR##" + string.Join("!", this.strCamInfo) + "**";
                this.CamEquipment[0].M628EquipmentSend(str);
                // Reset before starting the thread, because a failed earlier attempt leaves the
                // flag false and the new loop would exit at once.
                this.addThreadFlag = true;
                this.addThread = new Thread(new ThreadStart(AnalysisAddInfo));
                this.addThread.IsBackground = true;
                this.addThread.Start();
            }
            else
            {
                if (mainform.LanguageFlag)
                {
                    MessageBox.Show("填写信息不能为空!");
                }
                else
                {
                    MessageBox.Show("Fill in the information can not be empty!");
                }
            }
        }

        /// <summary>
        /// Renames a camera: no local duplicate check is made here; only the new name and oldName
        /// are sent, and the device's reply decides the outcome.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            string str = "";
            if (this.txtCamName.Text != "" && this.txtIP.Text != "" && this.txtPort.Text != "" && this.txtUser.Text != "" && this.txtPassword.Text != "" && this.txtChannel.Text != "")
            {
                this.strModifyInfo[0] = this.txtCamName.Text;
                this.strModifyInfo[1] = this.txtIP.Text;
                this.strModifyInfo[2] = this.txtPort.Text;
                this.strModifyInfo[3] = this.txtUser.Text;
                this.strModifyInfo[4] = this.txtPassword.Text;
                this.strModifyInfo[5] = this.txtChannel.Text;
                this.CamEquipment[2] = new Equipment(mainform.textBoxDebugInfo);
                this.CamEquipment[2].NetIpStr = mainform.mainListIP[0];
                this.CamEquipment[2].NetPort = 54321;
                this.CamEquipment[2].M628EquipmentConnect();
                MainForm.MyDelay(5);
                // Example: new name cam2 and old name cam1 give "ZW0510CR##cam2!cam1**".
                str = "ZW0510CR##" + this.strModifyInfo[0] + "!" + oldName + "**";
                this.CamEquipment[2].M628EquipmentSend(str);
                this.modifyThFlag = true;
                this.modifyThread = new Thread(new ThreadStart(AnalysisModifyInfo));
                this.modifyThread.IsBackground = true;
                this.modifyThread.Start();
            }
            else
            {
                if (mainform.LanguageFlag)
                {
                    MessageBox.Show("填写信息不能为空!");
                }
                else
                {
                    MessageBox.Show("Fill in the information can not be empty!");
                }
            }
        }
        private void CamInfoChinese()
        {
            this.lblEquName.Text = "设备名:";
            this.lblIPAddress.Text = "IP地址:";
            this.lblPort.Text = "端口号:";
            this.lblUserName.Text = "用户名:";
            this.lblPassword.Text = "密  码:";
            this.lblChannel.Text = "通  道:";
            this.btnSure.Text = "添加";
            this.btnModify.Text = "修改";
        }
        private void CamInfoEnglish()
        {
            this.lblEquName.Text = "Name:";
            this.lblIPAddress.Text = "IP:";
            this.lblPort.Text = "Port:";
            this.lblUserName.Text = "User:";
            this.lblPassword.Text = "Password:";
            this.lblChannel.Text = "Channel:";
            this.btnSure.Text = "Add";
            this.btnModify.Text = "Modify";
        }

        //接收摄像头添加界面副线程处理函数
        void AnalysisAddInfo()
        {
            // The whole buffer is decoded on each pass, not just the recNum bytes read; the
            // handler looks only at the first six characters.
            byte[] buff = new byte[4096];
            int recNum = 0;
            // Runs until ShowAddResult sees a final status, the connection ends or the window is
            // closed; any other reply keeps the thread reading. The connection is closed after.
            while (this.addThreadFlag)
            {
                try
                {
                    // A read error or a closed connection leaves recNum 0 and ends the loop.
                    recNum = this.CamEquipment[0].clientStream.Read(buff, 0, 4096);
                }
                catch
                {
                }
                if (recNum > 0)
                {
                    // From this background thread the check is true, so the reply is run on the UI
                    // thread through this form's Invoke, which blocks until ShowAddResult returns
                    // and has updated the flag.
                    if (mainform.tvwSignalType.InvokeRequired)
                    {
                        DelShowRecData del = new DelShowRecData(this.ShowAddResult);
                        try
                        {
                            this.Invoke(del, System.Text.Encoding.UTF8.GetString(buff));
                        }
                        catch (InvalidOperationException)
                        {
                            // The window was closed before the reply came.
                            break;
                        }
                    }
                    // Cleared so that a Read that throws on the next pass, leaving recNum
                    // unchanged, ends the loop instead of handing on the old reply again.
                    recNum = 0;
                }
                else
                {
                    break;
                }
            }
            this.CamEquipment[0].M628EquipmentClose();
        }
        //委托处理
        delegate void DelShowRecData(string str);
        /// <summary>
        /// Characters 0 to 3 must be ZW02 and characters 4 to 5 carry the status: 00 success, 02
        /// alias exists, 03 IP exists, 04 verification failed, 05 command failed. Any other text
        /// leaves addThreadFlag set, so the reader keeps waiting.
        /// </summary>
        void ShowAddResult(string str)
        {
            string str_temp = "";
            if (str.Substring(0, 4).Equals("ZW02"))
            {
                if (str.Substring(4, 2).Equals("00"))
                {
                    // The clone keeps the original node's other settings; image index and Tag 1
                    // mark it as an added camera, and it is placed just before the first root node
                    // whose Tag is 0.
                    TreeNode node = (TreeNode)tn.Clone();
                    node.ImageIndex = 1;
                    node.SelectedImageIndex = 1;
                    node.Tag = 1;
                    node.Text = this.strCamInfo[0];
                    foreach (TreeNode n in mainform.tvwSignalType.Nodes)
                    {
                        if (n.Tag.Equals(0))
                        {
                            mainform.tvwSignalType.Nodes.Insert(n.Index, node);
                            break;
                        }
                    }
                    tn.Remove();
                    GetSaveInfo.AddCamInfo(this.strCamInfo);
                    // Closes the add connection from the UI thread; the reader then sees
                    // addThreadFlag false after Invoke returns and stops.
                    this.CamEquipment[0].M628EquipmentClose();
                    // A second connection sends the name-only request; its reply is handled by
                    // GetRtspStream and SaveRtspStream, which close the form.
                    CamEquipment[1] = new Equipment(mainform.textBoxDebugInfo);
                    CamEquipment[1].NetIpStr = mainform.mainListIP[0];
                    CamEquipment[1].NetPort = 54321;
                    CamEquipment[1].M628EquipmentConnect();
                    MainForm.MyDelay(5);
                    str_temp = "ZW0508CR##" + this.strCamInfo[0] + "**";
                    CamEquipment[1].M628EquipmentSend(str_temp);
                    this.obtainThread = new Thread(new ThreadStart(GetRtspStream));
                    this.obtainThread.IsBackground = true;
                    this.obtainThread.Start();
                    this.obtainThFlag = true;
                    this.addThreadFlag = false; //完成工作，不需再重新开始副线程
                }
                else if (str.Substring(4, 2).Equals("02"))
                {
                    if (mainform.LanguageFlag)
                    {
                        MessageBox.Show("摄像头别名已存在!");
                    }
                    else
                    {
                        MessageBox.Show("Webcam alias already exists!");
                    }
                    // On a failure code the form stays open so the user can edit the fields and
                    // press Add again.
                    this.addThreadFlag = false; //完成工作，不需再重新开始副线程
                }
                else if (str.Substring(4, 2).Equals("03"))
                {
                    if (mainform.LanguageFlag)
                    {
                        MessageBox.Show("摄像头IP地址已存在!");
                    }
                    else
                    {
                        MessageBox.Show("Camera IP address already exists!");
                    }
                    this.addThreadFlag = false; //完成工作，不需再重新开始副线程
                }
                else if (str.Substring(4, 2).Equals("04"))
                {
                    if (mainform.LanguageFlag)
                    {
                        MessageBox.Show("摄像头验证失败，请检查设备别名和密码是否正确!");
                    }
                    else
                    {
                        MessageBox.Show("Camera verification fails, check the device alias and password are correct!");
                    }
                    this.addThreadFlag = false; //完成工作，不需再重新开始副线程
                }
                else if (str.Substring(4, 2).Equals("05"))
                {
                    if (mainform.LanguageFlag)
                    {
                        MessageBox.Show("命令执行失败!");
                    }
                    else
                    {
                        MessageBox.Show("Command fails!");
                    }
                    this.addThreadFlag = false; //完成工作，不需再重新开始副线程
                }
            }
        }
        /// <summary>
        /// Same read-and-dispatch loop as AnalysisAddInfo, on connection slot 1, ending when
        /// SaveRtspStream clears obtainThFlag or the read fails.
        /// </summary>
        void GetRtspStream()
        {
            byte[] buff = new byte[4096];
            int recNum = 0;
            while (this.obtainThFlag)
            {
                try
                {
                    recNum = this.CamEquipment[1].clientStream.Read(buff, 0, 4096);
                }
                catch
                {
                }
                if (recNum > 0)
                {
                    if (this.InvokeRequired)
                    {
                        DelSaveRtsp del = new DelSaveRtsp(SaveRtspStream);
                        try
                        {
                            this.Invoke(del, System.Text.Encoding.UTF8.GetString(buff));
                        }
                        catch (InvalidOperationException)
                        {
                            break;
                        }
                    }
                    // Cleared for the same reason as in AnalysisAddInfo: a failing Read must end
                    // the loop, not repeat the last reply.
                    recNum = 0;
                }
                else
                {
                    break;
                }
            }
            CamEquipment[1].M628EquipmentClose();
        }
        delegate void DelSaveRtsp(string str);
        /// <summary>
        /// Keeps the text between the first "##" and the first "**", e.g. "xx##abc**" gives i 4, j
        /// 7 and "abc", saves it under the camera name and closes the form. Replies without both
        /// markers are ignored and the reader keeps going.
        /// </summary>
        void SaveRtspStream(string str)
        {
            string rtspStr = "";
            int i = 0;
            int j = 0;
            if (str.Contains("##") && str.Contains("**"))
            {
                i = str.IndexOf("##") + 2;
                j = str.IndexOf("**");
                rtspStr = str.Substring(i, j - i);
                GetSaveInfo.SaveCamRtsp(strCamInfo[0], rtspStr);
                this.obtainThFlag = false;     //完成while循环工作，关闭obtainThread
                this.Close();
            }
        }
        //接收摄像头修改界面副线程处理函数
        void AnalysisModifyInfo()
        {
            // Same loop as AnalysisAddInfo, on connection slot 2, with ShowModifyInfo deciding
            // when to stop.
            byte[] buff = new byte[4096];
            int recNum = 0;
            while (this.modifyThFlag)
            {
                try
                {
                    recNum = this.CamEquipment[2].clientStream.Read(buff, 0, 4096);
                }
                catch
                {
                }
                if (recNum > 0)
                {
                    if (mainform.tvwSignalType.InvokeRequired)
                    {
                        ShowModifyResult del = new ShowModifyResult(this.ShowModifyInfo);
                        try
                        {
                            this.Invoke(del, System.Text.Encoding.UTF8.GetString(buff));
                        }
                        catch (InvalidOperationException)
                        {
                            break;
                        }
                    }
                    recNum = 0;
                }
                else
                {
                    break;
                }
            }
            CamEquipment[2].M628EquipmentClose();
        }
        delegate void ShowModifyResult(string str);
        /// <summary>
        /// Status 00 renames the node, saves the IP and new name and closes the form; 05 and 02
        /// show a message and stop the reader but keep the form open; other codes keep the reader
        /// waiting.
        /// </summary>
        void ShowModifyInfo(string str)
        {
            if (str.Substring(0, 4).Equals("ZW02"))
            {
                if (str.Substring(4, 2).Equals("00"))
                {
                    this.tn.Text = strModifyInfo[0];
                    GetSaveInfo.SaveModifyInfo(strModifyInfo[1], strModifyInfo[0]);
                    this.modifyThFlag = false;     //完成工作，关闭modifyThread
                    this.Close();
                }
                else if (str.Substring(4, 2).Equals("05"))
                {
                    if (mainform.LanguageFlag)
                    {
                        MessageBox.Show("修改命令执行失败!");
                    }
                    else
                    {
                        MessageBox.Show("Modify Command fails!");
                    }
                    this.modifyThFlag = false;     //完成工作，关闭modifyThread
                }
                else if (str.Substring(4, 2).Equals("02"))
                {
                    if (mainform.LanguageFlag)
                    {
                        MessageBox.Show("摄像头别名已存在!");
                    }
                    else
                    {
                        MessageBox.Show("Webcam alias already exists!");
                    }
                    this.modifyThFlag = false;     //完成工作，关闭modifyThread
                }
            }
        }
    }
}
