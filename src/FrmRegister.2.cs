using System;

using System.ComponentModel;


using System.Drawing;

using System.Windows.Forms;



using System.IO.Ports;

using System.Text;

using System.Runtime.InteropServices;




namespace ScreenControl

{
	/// <summary>
	/// Window that reads an ini activation file and sends its commands to the controller. The
	/// Section value 3, 2 or 1 picks the command set, and any other value sends nothing.
	/// </summary>
	public class FrmRegister : Form

	{

        private Equipment equipment;

        private System.Windows.Forms.Button btnApply;

        private System.Windows.Forms.Button btnMessage;

        private System.Windows.Forms.TextBox txtFilePath;

        private System.Windows.Forms.Button btnPath;

        private bool RegLanFlag = true;

        private System.ComponentModel.IContainer components = null;

		

		public FrmRegister(Equipment equip, bool mainLanFlag)

		{

			InitializeComponent();

            equipment = equip;

            RegLanFlag = mainLanFlag;

		}

        

        void FrmRegister_Load(object sender, EventArgs e)

        {

            if (RegLanFlag)

            {

                RegisterChinese();

            }

            else

            {

                RegisterEnglish();

            }

        }



        void btnPath_Click(object sender, EventArgs e)

        {

            string path = "";

            path = GetFilePath();

            txtFilePath.Text = path;

        }



        void btnApply_Click(object sender, EventArgs e)

        {

            string path = "";



            #region 变量声明



            string strSection = "";

            string strSwitchInfo = "";

            string strPassWord = "";

            string strPassImpl = "";

            string strPassYearMonth = "";



            string strStartTime = "";

            string strEndTime = "";



            //用密码解锁的命令

            byte[] byteVoidPW = new byte[] { 0x36, 0x21, 0x43, 0xA9, 0x65, 0x00, 0x00 };



            //写密码命令

            byte[] byteSetPW = new byte[] { 0x36, 0x00, 0x00, 0x76, 0x00, 0x00, 0x00 };



            byte[] byteDTM = new byte[] { 0x36, 0x00, 0x00, 0x87, 0x00, 0x00, 0x00 };



            byte[] byteDel1 = new byte[] { 0x3B, 0x55, 0x00, 0x00, 0x00, 0x00, 0x00, 0xAA };



            byte[] byteDel2 = new byte[] { 0x3B, 0xAA, 0x00, 0x00, 0x00, 0x00, 0x00, 0xAA };



            byte[] byteTime = new byte[] { 0x36, 0x00, 0x00, 0x96, 0x00, 0x00, 0x00 };



            byte[] byteEndTime = new byte[] { 0x36, 0x00, 0x00, 0xB6, 0x00, 0x00, 0x00 };



            byte[] byteDel3 = new byte[] { 0x3B, 0x55, 0x00, 0x00, 0x00, 0x00, 0x00, 0xAA };



            byte[] byteDel4 = new byte[] { 0x3B, 0xAA, 0x00, 0x00, 0x00, 0x00, 0x00, 0xAA };



            //设置解锁密码命令

            byte[] byteSetPW2 = new byte[] { 0x36, 0x00, 0x00, 0xD6, 0x00, 0x00, 0x00 };



            string mStrPWTemp = "00000000";



            byte[] SystemArray = new byte[] { 0xD5, 0x11, 0x11, 0xFB, 0x01, 0xAA };



            bool flag = false;

            bool flag2 = false;

            #endregion



            // Only an empty box is rejected here. A path of blanks is trimmed and then fails
            // File.Exists.
            if (txtFilePath.Text == "")

            {

                if (RegLanFlag)

                {

                    MessageBox.Show("请选择配置文件");

                }

                else

                {

                    String str = "Choose a profile";

                    MessageBoxLanguage msLan = new MessageBoxLanguage(str, "OK", "Cancel");

                    msLan.ShowDialog(this);

                }

            }

            else

            {

                path = txtFilePath.Text.Trim();

                if (System.IO.File.Exists(path))

                {

                    // All keys are read from the [Information] section. A missing key reads as an
                    // empty string.
                    strSection = GetValue("Information", "Section", path);


                    if (strSection == "3")

                    {

                        strSwitchInfo = GetValue("Information", "Switch_Info", path);

                        strPassWord = GetValue("Information", "PWD1", path);



                        // PWD1 must be exactly 8 characters, or a message is shown and nothing is
                        // sent.
                        if (!(strPassWord.Length == 8))

                        {

                            if (RegLanFlag)

                            {

                                MessageBox.Show("配置文件不完整");

                            }

                            else

                            {

                                string msg = "Incomplete configuration file";

                                MessageBoxLanguage msLan = new MessageBoxLanguage(msg, "OK", "Cancel");

                                msLan.ShowDialog(this);

                            }

                            return;

                        }



                        strPassYearMonth = GetValue("Information", "DTM", path);

                        strPassImpl = GetValue("Information", "CK", path);

                        strStartTime = GetValue("Information", "sTime", path);

                        strEndTime = GetValue("Information", "eTime", path);

                        // The time check runs only when both times have 10 characters and DTM has
                        // 8. Otherwise flag and flag2 stay false, so the password commands below
                        // may still go out but the time commands never do.
                        if (strStartTime.Length == 10 && strEndTime.Length == 10 && strPassYearMonth.Length == 8)

                        {

                            // Only the last five hex digits of DTM are used as the limit here.
                            long temp = Convert.ToInt64(strPassYearMonth.Substring(3, 5), 16);

                            // Times are parsed as decimal two-digit fields (day, hour, minute,
                            // second). The last two characters are not parsed here but are sent in
                            // the time commands.
                            int iDayS = Convert.ToInt32(strStartTime.Substring(0, 2), 10);

                            int iHouS = Convert.ToInt32(strStartTime.Substring(2, 2), 10);

                            int iMinS = Convert.ToInt32(strStartTime.Substring(4, 2), 10);

                            int iSecS = Convert.ToInt32(strStartTime.Substring(6, 2), 10);



                            int iDayE = Convert.ToInt32(strEndTime.Substring(0, 2), 10);

                            int iHouE = Convert.ToInt32(strEndTime.Substring(2, 2), 10);

                            int iMinE = Convert.ToInt32(strEndTime.Substring(4, 2), 10);

                            int iSecE = Convert.ToInt32(strEndTime.Substring(6, 2), 10);



                            // Folds the field differences into one span using the weights below. A
                            // field difference may be negative, and so may the span.
                            int iDayAll = iDayE - iDayS;

                            int iHouAll = iHouE + iDayAll * 12 - iHouS;

                            double dbl1 = Convert.ToDouble(iHouAll);

                            int iMinAll = iMinE + Convert.ToInt32((dbl1*30.462)) - iMinS;

                            int iSecAll = iSecE + iMinAll * 24 - iSecS;



                            // If the span exceeds the DTM limit by more than 240, SystemArray is
                            // sent and every other command is skipped. Otherwise flag2 makes the
                            // two time commands follow the password commands.
                            if (iSecAll - temp > 240)

                            {

                                equipment.EquipmentSend(SystemArray);

                                flag = true;

                            }

                            else

                                flag2 = true;

                        }



                        if (!flag)

                        {

                            // Both times must be either 10 characters or empty. Any other pair
                            // skips this block.
                            if ((strStartTime.Length == 10 && strEndTime.Length == 10) || (strStartTime.Length == 0 && strEndTime.Length == 0))

                            {

                                ////写成切换配置

                                byteVoidPW[5] = Convert.ToByte(strSwitchInfo, 16);

                                // Byte 6 is the low byte of the sum of bytes 1 to 5. For example,
                                // 0x21+0x43+0xA9+0x65+0x01 = 0x173, which gives 0x73.
                                for (int i = 1; i < 6; i++)

                                {

                                    byteVoidPW[6] = (byte)(byteVoidPW[6] + byteVoidPW[i]);

                                }



                                equipment.EquipmentSend(byteVoidPW);

                                // Half-second pause between commands.
                                MainForm.MyDelay(500);

                                ////写密码

                                byteSetPW[1] = Convert.ToByte(strPassWord.Substring(6, 2), 16);

                                byteSetPW[2] = Convert.ToByte(strPassWord.Substring(4, 2), 16);

                                byteSetPW[4] = Convert.ToByte(strPassWord.Substring(2, 2), 16);

                                byteSetPW[5] = Convert.ToByte(strPassWord.Substring(0, 2), 16);

                                // Byte 6 takes the first two hex digits of CK rather than a sum. A
                                // CK shorter than 2 characters throws.
                                byteSetPW[6] = Convert.ToByte(strPassImpl.Substring(0, 2), 16);



                                equipment.EquipmentSend(byteSetPW);

                                MainForm.MyDelay(500);

                                //////写断点

                                byteDTM[1] = Convert.ToByte(strPassYearMonth.Substring(6, 2), 16);

                                byteDTM[2] = Convert.ToByte(strPassYearMonth.Substring(4, 2), 16);

                                byteDTM[4] = Convert.ToByte(strPassYearMonth.Substring(2, 2), 16);

                                byteDTM[5] = Convert.ToByte(strPassYearMonth.Substring(0, 2), 16);

                                // Takes the last two hex digits of CK.
                                byteDTM[6] = Convert.ToByte(strPassImpl.Substring((strPassImpl.Length - 2), 2), 16);



                                equipment.EquipmentSend(byteDTM);



                            }

                            // flag2 is set only when the time check ran and did not trip.
                            if (flag2)

                            {



                                MainForm.MyDelay(500);

                                // The same two-digit fields parsed as decimal above are sent as
                                // hex bytes here, so "12" becomes 0x12. Fields with letters throw.
                                byteDel1[2] = Convert.ToByte(strStartTime.Substring(0, 2), 16);

                                byteDel1[3] = Convert.ToByte(strStartTime.Substring(2, 2), 16);

                                byteDel1[4] = Convert.ToByte(strStartTime.Substring(4, 2), 16);

                                byteDel1[5] = Convert.ToByte(strStartTime.Substring(6, 2), 16);

                                byteDel1[6] = Convert.ToByte(strStartTime.Substring(8, 2), 16);

                                equipment.EquipmentSend(byteDel1);



                                MainForm.MyDelay(500);

                                byteDel2[2] = Convert.ToByte(strEndTime.Substring(0, 2), 16);

                                byteDel2[3] = Convert.ToByte(strEndTime.Substring(2, 2), 16);

                                byteDel2[4] = Convert.ToByte(strEndTime.Substring(4, 2), 16);

                                byteDel2[5] = Convert.ToByte(strEndTime.Substring(6, 2), 16);

                                byteDel2[6] = Convert.ToByte(strEndTime.Substring(8, 2), 16);

                                equipment.EquipmentSend(byteDel2);

                            }

                        }

                    }



                    // Section 2 does not reject a short PWD1 or DTM. Both are left-padded with
                    // zeros to 8 characters further down.
                    if (strSection == "2")

                    {

                        flag = false;

                        flag2 = false;

                        ////写成切换配置

                        strSwitchInfo = GetValue("Information", "Switch_Info", path);



                        ////写密码

                        strPassWord = GetValue("Information", "PWD1", path);



                        //////写断点

                        strPassYearMonth = GetValue("Information", "DTM", path);

                        strPassImpl = GetValue("Information", "CK", path);



                        /////写开始和结束时间

                        strStartTime = GetValue("Information", "sTime", path);

                        strEndTime = GetValue("Information", "eTime", path);



                        // DTM needs at least 7 characters. The whole value is parsed, then offset
                        // and halved before the comparison.
                        if (strStartTime.Length == 10 && strEndTime.Length == 10 && strPassYearMonth.Length >= 7)

                        {

                            long temp = Convert.ToInt64(strPassYearMonth, 16);

                            temp = (temp - 36915033) / 2;



                            int iDayS = Convert.ToInt32(strStartTime.Substring(0, 2), 10);

                            int iHouS = Convert.ToInt32(strStartTime.Substring(2, 2), 10);

                            int iMinS = Convert.ToInt32(strStartTime.Substring(4, 2), 10);

                            int iSecS = Convert.ToInt32(strStartTime.Substring(6, 2), 10);



                            int iDayE = Convert.ToInt32(strEndTime.Substring(0, 2), 10);

                            int iHouE = Convert.ToInt32(strEndTime.Substring(2, 2), 10);

                            int iMinE = Convert.ToInt32(strEndTime.Substring(4, 2), 10);

                            int iSecE = Convert.ToInt32(strEndTime.Substring(6, 2), 10);



                            int iDayAll = iDayE - iDayS;

                            int iHouAll = iHouE + iDayAll * 12 - iHouS;

                            double dbl1 = Convert.ToDouble(iHouAll);

                            int iMinAll = iMinE + Convert.ToInt32((dbl1*30.462)) - iMinS;

                            int iSecAll = iSecE + iMinAll * 24 - iSecS;



                            if (iSecAll - temp > 240)

                            {

                                flag = true;

                                equipment.EquipmentSend(SystemArray);

                            }

                            else

                            {

                                flag2 = true;

                            }

                        }



                        if (!flag)

                        {

                            if ((strStartTime.Length == 10 && strEndTime.Length == 10) || (strStartTime.Length == 0 && strEndTime.Length == 0))

                            {

                                // Pads on the left from mStrPWTemp, which holds only '0'. For
                                // example, "ABC12" becomes "000ABC12", and an empty PWD1 becomes
                                // "00000000". Only the first 8 characters are sent.
                                if (strPassWord.Length < 8)

                                {

                                    int padCount = 8 - strPassWord.Length;

                                    for (int i = 0; i < padCount; i++)

                                    {

                                        strPassWord = mStrPWTemp[i] + strPassWord;

                                    }

                                }



                                if (strPassYearMonth.Length < 8)

                                {

                                    int padCount = 8 - strPassYearMonth.Length;

                                    for (int i = 0; i < padCount; i++)

                                    {

                                        strPassYearMonth = mStrPWTemp[i] + strPassYearMonth;

                                    }

                                }



                                ////写密码



                                byteTime[1] = Convert.ToByte(strPassWord.Substring(6, 2), 16);

                                byteTime[2] = Convert.ToByte(strPassWord.Substring(4, 2), 16);

                                byteTime[4] = Convert.ToByte(strPassWord.Substring(2, 2), 16);

                                byteTime[5] = Convert.ToByte(strPassWord.Substring(0, 2), 16);



                                // Same checksum rule: byte 6 is the low byte of the sum of bytes 1
                                // to 5.
                                for (int i = 1; i < 6; i++)

                                {

                                    byteTime[6] = (byte)(byteTime[6] + byteTime[i]);

                                }



                                equipment.EquipmentSend(byteTime);

                                MainForm.MyDelay(500);

                                //////写断点

                                byteEndTime[1] = Convert.ToByte(strPassYearMonth.Substring(6, 2), 16);

                                byteEndTime[2] = Convert.ToByte(strPassYearMonth.Substring(4, 2), 16);

                                byteEndTime[4] = Convert.ToByte(strPassYearMonth.Substring(2, 2), 16);

                                byteEndTime[5] = Convert.ToByte(strPassYearMonth.Substring(0, 2), 16);

                                // The whole of CK is parsed as hex and only its low byte is kept.
                                // An empty CK throws.
                                byteEndTime[6] = (byte)Convert.ToInt32(strPassImpl, 16);



                                equipment.EquipmentSend(byteEndTime);

                            }

                            if (flag2)

                            {

                                MainForm.MyDelay(500);

                                byteDel3[2] = Convert.ToByte(strStartTime.Substring(0, 2), 16);

                                byteDel3[3] = Convert.ToByte(strStartTime.Substring(2, 2), 16);

                                byteDel3[4] = Convert.ToByte(strStartTime.Substring(4, 2), 16);

                                byteDel3[5] = Convert.ToByte(strStartTime.Substring(6, 2), 16);

                                byteDel3[6] = Convert.ToByte(strStartTime.Substring(8, 2), 16);

                                equipment.EquipmentSend(byteDel3);



                                MainForm.MyDelay(500);

                                byteDel4[2] = Convert.ToByte(strEndTime.Substring(0, 2), 16);

                                byteDel4[3] = Convert.ToByte(strEndTime.Substring(2, 2), 16);

                                byteDel4[4] = Convert.ToByte(strEndTime.Substring(4, 2), 16);

                                byteDel4[5] = Convert.ToByte(strEndTime.Substring(6, 2), 16);

                                byteDel4[6] = Convert.ToByte(strEndTime.Substring(8, 2), 16);

                                equipment.EquipmentSend(byteDel4);

                            }

                        }

                    }

                    if (strSection == "1")


                    {



                        // Section 1 reads key PWD, not PWD1, and sends only the single password
                        // command.
                        strPassWord = GetValue("Information", "PWD", path);



                        if (!(strPassWord.Length == 8))

                        {

                            if (RegLanFlag)

                            {

                                MessageBox.Show("配置文件不完整");

                            }

                            else

                            {

                                string msg = "Incomplete configuration file";

                                MessageBoxLanguage msLan = new MessageBoxLanguage(msg, "OK", "Cancel");

                                msLan.ShowDialog(this);

                            }

                            return;

                        }





                        byteSetPW2[1] = Convert.ToByte(strPassWord.Substring(6, 2), 16);

                        byteSetPW2[2] = Convert.ToByte(strPassWord.Substring(4, 2), 16);

                        byteSetPW2[4] = Convert.ToByte(strPassWord.Substring(2, 2), 16);

                        byteSetPW2[5] = Convert.ToByte(strPassWord.Substring(0, 2), 16);



                        for (int i = 1; i < 6; i++)

                        {

                            byteSetPW2[6] = (byte)(byteSetPW2[6] + byteSetPW2[i]);

                        }



                        equipment.EquipmentSend(byteSetPW2);



                    }

                }

                else

                {

                    if (RegLanFlag)

                    {

                        MessageBox.Show("文件不存在");

                    }

                    else

                    {

                        string msg = "File does not exist";

                        MessageBoxLanguage msLan = new MessageBoxLanguage(msg, "OK", "Cancel");

                        msLan.ShowDialog(this);

                    }



                }



            }

        }



        void btnMessage_Click(object sender, EventArgs e)

        {

            byte[] RevDatame = { 0x36, 0x78, 0x56, 0x57, 0x34, 0x12, 0x00 };



            // Fixed request whose byte 6 is the same checksum, the low byte of the sum of bytes 1
            // to 5.
            RevDatame[6] = (byte)(RevDatame[1] + RevDatame[2] + RevDatame[3] + RevDatame[4] + RevDatame[5]);

            equipment.EquipmentSend(RevDatame);

        }



        //获取配置文件路径

        private string GetFilePath()

        {

            string pathStr = "";

            System.Windows.Forms.OpenFileDialog openfile = new System.Windows.Forms.OpenFileDialog();



            if (RegLanFlag)

            {

                openfile.Title = "读取配置文件";

            }

            else

            {

                openfile.Title = "Reads the configuration file";

            }



            openfile.Multiselect = false;

            // The dialog opens in the process's current working directory.
            pathStr = System.Environment.CurrentDirectory;

            openfile.InitialDirectory = pathStr;



            if (RegLanFlag)

            {

                openfile.Filter = "配置文件|*.ini";

            }

            else

            {

                openfile.Filter = "Configuration file|*.ini";

            }

            openfile.ShowDialog();

            // Returns an empty string when the dialog is cancelled. That clears the path box, so
            // Apply then asks for a file.
            return openfile.FileName;

        }



        [DllImport("kernel32")]

        private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);





        /// <summary>
        /// Returns the empty default when the key or file is missing. Values are capped by the
        /// 1024-character buffer, and any exception is swallowed, leaving an empty result.
        /// </summary>
        private string GetValue(string pathSection, string markName, string path)

        {

            StringBuilder temp = new StringBuilder(1024);

            try

            {

                GetPrivateProfileString(pathSection, markName, "", temp, 1024, path);

            }

            catch

            {



            }

            return temp.ToString();

        }



        private void RegisterChinese()

        {

            this.Text = "注册";

            btnPath.Text = "请选择路径";

            btnApply.Text = "应用";

            btnMessage.Text = "查看信息";

        }



        private void RegisterEnglish()

        {

            this.Text = "Registered";

            btnPath.Text = "Path";

            btnApply.Text = "Apply";

            btnMessage.Text = "Information";

        }



        protected override void Dispose(bool disposing)

        {

            if (disposing && components != null)

            {

                components.Dispose();

            }

            base.Dispose(disposing);

        }



        private void InitializeComponent()

        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRegister));

            this.btnApply = new System.Windows.Forms.Button();

            this.btnMessage = new System.Windows.Forms.Button();

            this.txtFilePath = new System.Windows.Forms.TextBox();

            this.btnPath = new System.Windows.Forms.Button();

            this.SuspendLayout();

            // 

            // btnApply

            // 

            this.btnApply.Location = new System.Drawing.Point(26, 91);

            this.btnApply.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);

            this.btnApply.Name = "btnApply";

            this.btnApply.Size = new System.Drawing.Size(85, 36);

            this.btnApply.TabIndex = 0;

            this.btnApply.Text = "应用";

            this.btnApply.UseVisualStyleBackColor = true;

            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);

            // 

            // btnMessage

            // 

            this.btnMessage.Location = new System.Drawing.Point(202, 91);

            this.btnMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);

            this.btnMessage.Name = "btnMessage";

            this.btnMessage.Size = new System.Drawing.Size(85, 36);

            this.btnMessage.TabIndex = 1;

            this.btnMessage.Text = "查看信息";

            this.btnMessage.UseVisualStyleBackColor = true;

            this.btnMessage.Click += new System.EventHandler(this.btnMessage_Click);

            // 

            // txtFilePath

            // 

            this.txtFilePath.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

            this.txtFilePath.Location = new System.Drawing.Point(26, 41);

            this.txtFilePath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);

            this.txtFilePath.Multiline = true;

            this.txtFilePath.Name = "txtFilePath";

            this.txtFilePath.Size = new System.Drawing.Size(261, 29);

            this.txtFilePath.TabIndex = 2;

            // 

            // btnPath

            // 

            this.btnPath.Location = new System.Drawing.Point(311, 31);

            this.btnPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);

            this.btnPath.Name = "btnPath";

            this.btnPath.Size = new System.Drawing.Size(85, 44);

            this.btnPath.TabIndex = 3;

            this.btnPath.Text = "请选择路径";

            this.btnPath.UseVisualStyleBackColor = true;

            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);

            // 

            // FrmRegister

            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.BackColor = System.Drawing.SystemColors.Control;

            this.ClientSize = new System.Drawing.Size(436, 195);

            this.Controls.Add(this.btnPath);

            this.Controls.Add(this.txtFilePath);

            this.Controls.Add(this.btnMessage);

            this.Controls.Add(this.btnApply);

            this.Font = new System.Drawing.Font("Golos Text", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;

            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));

            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);

            this.MaximizeBox = false;

            this.Name = "FrmRegister";

            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            this.Text = "注册";

            this.Load += new System.EventHandler(this.FrmRegister_Load);

            this.ResumeLayout(false);

            this.PerformLayout();

        }

		}

	}
