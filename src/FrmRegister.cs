/*
 * Reads an INI profile that the user picks and turns its values into fixed-length command frames,
 * which it sends through the Equipment object passed in. The Section key under [Information]
 * selects one of three layouts. Layouts 3 and 2 carry a machine number, two codes, a counter and
 * two 10-character time strings; layout 1 carries a single 8-digit code. For layouts 3 and 2, a
 * number derived from the time strings is compared with the counter. That comparison chooses
 * between sending only the systemTime frame, or sending the code frames followed by two time
 * frames. Every file read goes through GetValue.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

namespace ScreenControl
{
    public partial class FrmRegister : Form
    {
        /// <summary>
        /// Every frame this form builds is handed to its EquipmentSend, from both btnApply_Click
        /// and btnMessage_Click.
        /// </summary>
        private Equipment equipment;  //通讯类

        //中英文标示
        private bool RegLanFlag = true;

        //初始化函数
        public FrmRegister(Equipment equip, bool mainLanFlag)
        {
            InitializeComponent();

            equipment = equip; 

            // Controls the captions, the text of each message box and the file dialog's title and
            // filter.
            RegLanFlag = mainLanFlag;
        }

        private void FrmRegister_Load(object sender, EventArgs e)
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


        private void btnPath_Click(object sender, EventArgs e)
        {
            string filePath = "";

            // A cancelled dialog yields an empty name, which clears the box so that Apply asks for
            // a profile again.
            filePath = GetFilePath();

            txtFilePath.Text = filePath;
            
        }


        #region 应用按钮对应的事件
        private void btnApply_Click(object sender, EventArgs e)
        {
            string filePath = "";
            string filemark = "";
            string macNo = "";

            string valdationID = "";         //密码字段
            string DTM = "";                 //加密计数器
            string CK = "";
            string remarkPWD = "";           //备用密码

            string sTim = "";
            string eTim = "";
            // All frames are local and rebuilt on each click, so each checksum byte that later
            // code adds into with += starts from the zero its literal holds.
            byte[] mymu_pwd = { 0x36, 0x21, 0x43, 0xA9, 0x65, 0x00, 0x00 };    //开关机帧命令字节

            byte[] mymu_openpwd = { 0x36, 0x00, 0x00, 0x76, 0x00, 0x00, 0x00 };     //开机密码帧命令字节
            byte[] mymu_closedpwd = { 0x36, 0x00, 0x00, 0x87, 0x00, 0x00, 0x00 };    //关机密码帧命令字节

            byte[] stim = { 0x3B, 0x55, 0x00, 0x00, 0x00, 0x00, 0x00, 0xAA };           //上电时间帧命令字节
            byte[] etim = { 0x3B, 0xAA, 0x00, 0x00, 0x00, 0x00, 0x00, 0xAA };           //断电时间帧命令字节
            byte[] postpwd = { 0x36, 0x00, 0x00, 0x96, 0x00, 0x00, 0x00 };      //过期密码帧命令字节

            byte[] stim1 = { 0x3B, 0x55, 0x00, 0x00, 0x00, 0x00, 0x00, 0xAA };  //上电时间帧命令字节
            byte[] etim1 = { 0x3B, 0xAA, 0x00, 0x00, 0x00, 0x00, 0x00, 0xAA };  //断电时间帧命令字节
            byte[] postpwd1 = { 0x36, 0x00, 0x00, 0xB6, 0x00, 0x00, 0x00 };     //过期密码帧命令字节

            byte[] allobscureData = { 0x36, 0x00, 0x00, 0xD6, 0x00, 0x00, 0x00 };     //全屏加密密码帧命令字节
            // Only a source of '0' characters for left-padding the layout-2 code and counter to
            // eight hex digits.
            string formatTime = "00000000";
            byte[] systemTime = { 0xD5, 0x11, 0x11, 0xFB, 0x01, 0xAA };

            // The first flag is set when the time check exceeds its limit, so only systemTime goes
            // out. The second is set when the check passes, so time frames follow the code frames.
            // Both stay false when the check does not run.
            bool PWDequalToFalse1 = false;
            bool PWDequalToFalse2 = false;

            if (txtFilePath.Text == "")
            {
                if (RegLanFlag)
                {
                    MessageBox.Show("请选择配置文件");
                }
                else
                {
                    string info = "Choose a profile";
                    MessageBoxLanguage infoBox = new MessageBoxLanguage(info, "OK", "Cancel");
                    infoBox.ShowDialog(this);
                }
                return;
            }

            filePath = txtFilePath.Text.Trim();

            if (File.Exists(filePath))
            {
                // A missing Section key reads as an empty string, which matches none of the three
                // layouts, so nothing is sent and no message is shown.
                filemark = GetValue("Information", "Section", filePath);

                if (filemark == "3")
                {
                    macNo = GetValue("Information", "Switch_Info", filePath);
                    valdationID = GetValue("Information", "PWD1", filePath); //校验码
                    // Layout 3 rejects a code that is not exactly eight characters before anything
                    // is sent; layout 2 pads a short one instead.
                    if (valdationID.Length != 8)
                    {
                        if (RegLanFlag)
                        {
                            MessageBox.Show("配置文件不完整");
                        }
                        else
                        {
                            string info = "Incomplete configuration file";
                            MessageBoxLanguage infoBox = new MessageBoxLanguage(info, "OK", "Cancel");
                            infoBox.ShowDialog(this);
                        }
                        return;
                    }
                    DTM = GetValue("Information", "DTM", filePath);    //计数器
                    CK = GetValue("Information", "CK", filePath);
                    sTim = GetValue("Information", "sTime", filePath);
                    eTim = GetValue("Information", "eTime", filePath);

                    // The time check needs both time strings at ten characters and an
                    // eight-character counter; otherwise neither flag is set.
                    if (sTim.Length == 10 && eTim.Length == 10 && DTM.Length == 8)
                    {
                        // Only characters 3–7 of the counter count, read as five hex digits:
                        // "000001F4" gives "001F4" = 500.
                        long dtm = Convert.ToInt64(DTM.Substring(3, 5), 16);
                        // The first four two-character pairs of each time string are read as
                        // decimal for this check. The fifth pair is ignored here, and all five
                        // pairs are read as hex when the time frames are filled.
                        int sHour = Convert.ToInt32(sTim.Substring(0, 2), 10);
                        int sDay = Convert.ToInt32(sTim.Substring(2, 2), 10);
                        int sMinute = Convert.ToInt32(sTim.Substring(4, 2), 10);
                        int sSecond = Convert.ToInt32(sTim.Substring(6, 2), 10);

                        int eHour = Convert.ToInt32(eTim.Substring(0, 2), 10);
                        int eDay = Convert.ToInt32(eTim.Substring(2, 2), 10);
                        int eMinute = Convert.ToInt32(eTim.Substring(4, 2), 10);
                        int eSecond = Convert.ToInt32(eTim.Substring(6, 2), 10);

                        // Worked example: sTime "0105000000" and eTime "0201000000" give 2−1 = 1,
                        // then 1+1·12−5 = 8, then 8·30.462 = 243.696, which Convert.ToInt32 rounds
                        // to 244. That gives 0+244−0 = 244 and finally 0+244·24−0 = 5856.
                        int epoch = eHour - sHour;
                        int month = eDay + epoch * 12 - sDay;
                        double day = Convert.ToDouble(month);
                        int minute = eMinute + Convert.ToInt32(day * 30.462) - sMinute;
                        int second = eSecond + minute * 24 - sSecond;

                        // With that 5856 and the counter value 500 from above, 5856−500 = 5356 >
                        // 240, so systemTime alone is sent and the code frames below are skipped.
                        if ((second - dtm) > 240)
                        {
                            equipment.EquipmentSend(systemTime);
                            PWDequalToFalse1 = true;
                        }
                        else
                        {
                            PWDequalToFalse2 = true;
                        }
                    }

                    if (!PWDequalToFalse1)
                    {
                        // Code frames go out when both time strings have ten characters or both
                        // are empty; with empty strings no flag was set, so no time frames follow.
                        if ((sTim.Length == 10 && eTim.Length == 10) || (sTim.Length == 0 && eTim.Length == 0))
                        {
                            // Switch_Info is parsed as one hex byte. Bytes 1–5 are then summed
                            // into byte 6 with byte wrap-around: for "01",
                            // 0x21+0x43+0xA9+0x65+0x01 = 371, which is stored as 371−256 = 115
                            // (0x73).
                            mymu_pwd[5] = Convert.ToByte(macNo, 16);              //机号
                            for (int i = 1; i < 6; i++)
                            {
                                mymu_pwd[6] += mymu_pwd[i];                           //计算check值
                            }
                            equipment.EquipmentSend(mymu_pwd);
                            MainForm.MyDelay(500);

                            // The eight hex digits go in lowest pair first, and byte 3 keeps its
                            // literal value: "12345678" fills bytes 1, 2, 4 and 5 with 0x78, 0x56,
                            // 0x34 and 0x12. Byte 6 takes the first two characters of CK; the next
                            // frame takes CK's last two.
                            mymu_openpwd[1] = Convert.ToByte(valdationID.Substring(6, 2), 16);   //软件校验字 校验码
                            mymu_openpwd[2] = Convert.ToByte(valdationID.Substring(4, 2), 16);
                            mymu_openpwd[4] = Convert.ToByte(valdationID.Substring(2, 2), 16);
                            mymu_openpwd[5] = Convert.ToByte(valdationID.Substring(0, 2), 16);
                            mymu_openpwd[6] = Convert.ToByte(CK.Substring(0, 2), 16);
                            equipment.EquipmentSend(mymu_openpwd);
                            MainForm.MyDelay(500);

                            // The counter uses the same lowest-pair-first placement as the code in
                            // the frame before.
                            mymu_closedpwd[1] = Convert.ToByte(DTM.Substring(6, 2), 16);   //加密计数器字
                            mymu_closedpwd[2] = Convert.ToByte(DTM.Substring(4, 2), 16);
                            mymu_closedpwd[4] = Convert.ToByte(DTM.Substring(2, 2), 16);
                            mymu_closedpwd[5] = Convert.ToByte(DTM.Substring(0, 2), 16);
                            mymu_closedpwd[6] = Convert.ToByte(CK.Substring(CK.Length - 2, 2), 16);
                            equipment.EquipmentSend(mymu_closedpwd);
                        }
                        if(PWDequalToFalse2)
                        {
                            MainForm.MyDelay(500);
                            // Each pair is parsed as hex, so the digits pass through unchanged:
                            // "0312150830" fills bytes 2–6 with 0x03, 0x12, 0x15, 0x08 and 0x30.
                            stim[2] = Convert.ToByte(sTim.Substring(0, 2), 16);
                            stim[3] = Convert.ToByte(sTim.Substring(2, 2), 16);
                            stim[4] = Convert.ToByte(sTim.Substring(4, 2), 16);
                            stim[5] = Convert.ToByte(sTim.Substring(6, 2), 16);
                            stim[6] = Convert.ToByte(sTim.Substring(8, 2), 16);
                            equipment.EquipmentSend(stim);
                            MainForm.MyDelay(500);

                            etim[2] = Convert.ToByte(eTim.Substring(0, 2), 16);
                            etim[3] = Convert.ToByte(eTim.Substring(2, 2), 16);
                            etim[4] = Convert.ToByte(eTim.Substring(4, 2), 16);
                            etim[5] = Convert.ToByte(eTim.Substring(6, 2), 16);
                            etim[6] = Convert.ToByte(eTim.Substring(8, 2), 16);
                            equipment.EquipmentSend(etim);
                        }
                       
                    }
                }
                // Layout 2 accepts a counter of seven or more characters and reads all of it for
                // the time check. It pads a short code or counter instead of rejecting it.
                if (filemark == "2")
                {
                    PWDequalToFalse1 = false;
                    PWDequalToFalse2 = false;

                    macNo = GetValue("Information", "Switch_Info", filePath);
                    valdationID = GetValue("Information", "PWD1", filePath);  //校验吗一
                    DTM = GetValue("Information", "DTM", filePath);     //计数器
                    CK = GetValue("Information", "CK", filePath);
                    sTim = GetValue("Information", "sTime", filePath);
                    eTim = GetValue("Information", "eTime", filePath);

                    if (sTim.Length == 10 && eTim.Length == 10 && DTM.Length >= 7)
                    {
                        // The whole counter is read as hex, then reduced by 36915033 and halved
                        // with integer division: a counter worth 36916033 gives 1000/2 = 500.
                        long dtm = Convert.ToInt64(DTM,16);
                        dtm = (dtm - 36915033) / 2;
                        int sHour = Convert.ToInt32(sTim.Substring(0, 2), 10);
                        int sDay = Convert.ToInt32(sTim.Substring(2, 2), 10);
                        int sMinute = Convert.ToInt32(sTim.Substring(4, 2), 10);
                        int sSecond = Convert.ToInt32(sTim.Substring(6, 2), 10);

                        int eHour = Convert.ToInt32(eTim.Substring(0, 2), 10);
                        int eDay = Convert.ToInt32(eTim.Substring(2, 2), 10);
                        int eMinute = Convert.ToInt32(eTim.Substring(4, 2), 10);
                        int eSecond = Convert.ToInt32(eTim.Substring(6, 2), 10);

                        int epoch = eHour - sHour;
                        int month = eDay + epoch * 12 - sDay;
                        double day = Convert.ToDouble(month);
                        int minute = eMinute + Convert.ToInt32(day * 30.462) - sMinute;
                        int second = eSecond + minute * 24 - sSecond;

                        if ((second - dtm) > 240)
                        {
                            PWDequalToFalse1 = true;
                            equipment.EquipmentSend(systemTime);
                        }
                        else
                        {
                            PWDequalToFalse2 = true;
                        }
                    }

                    if (!PWDequalToFalse1)
                    {
                        if ((sTim.Length == 10 && eTim.Length == 10) || (sTim.Length == 0 && eTim.Length == 0))
                        {
                            // Left-padding with '0' up to eight characters: "12345" needs three,
                            // so it becomes "00012345"; a value already eight or more long is left
                            // alone.
                            if (valdationID.Length < 8)
                            {
                                int padCount = 8 - valdationID.Length;
                                for (int i = 0; i < padCount; i++)
                                {
                                    valdationID = formatTime[i] + valdationID;
                                }
                            }

                            if (DTM.Length < 8)
                            {
                                int padCount = 8 - DTM.Length;
                                for (int i = 0; i < padCount; i++)
                                {
                                    DTM = formatTime[i] + DTM;
                                }
                            }

                            postpwd[1] = Convert.ToByte(valdationID.Substring(6, 2), 16);   //软件校验字 校验码
                            postpwd[2] = Convert.ToByte(valdationID.Substring(4, 2), 16);
                            postpwd[4] = Convert.ToByte(valdationID.Substring(2, 2), 16);
                            postpwd[5] = Convert.ToByte(valdationID.Substring(0, 2), 16);

                            // Bytes 1–5 are summed into byte 6 with byte wrap-around, as in layout
                            // 3.
                            for (int i = 1; i < 6; i++)
                            {
                                postpwd[6] += postpwd[i];  //计算后导字
                            }

                            equipment.EquipmentSend(postpwd);
                            MainForm.MyDelay(500);

                            postpwd1[1] = Convert.ToByte(DTM.Substring(6, 2), 16);
                            postpwd1[2] = Convert.ToByte(DTM.Substring(4, 2), 16);
                            postpwd1[4] = Convert.ToByte(DTM.Substring(2, 2), 16);
                            postpwd1[5] = Convert.ToByte(DTM.Substring(0, 2), 16);
                            // Only the low byte of the whole CK value is kept: "1A3" is 0x1A3,
                            // which the cast turns into 0xA3.
                            postpwd1[6] = (byte)Convert.ToInt32(CK, 16);
                            equipment.EquipmentSend(postpwd1);
                        }
                        
                        // Same time frames as layout 3, built from separate arrays with identical
                        // literals.
                        if (PWDequalToFalse2)
                        {
                            MainForm.MyDelay(500);
                            stim1[2] = Convert.ToByte(sTim.Substring(0, 2), 16);
                            stim1[3] = Convert.ToByte(sTim.Substring(2, 2), 16);
                            stim1[4] = Convert.ToByte(sTim.Substring(4, 2), 16);
                            stim1[5] = Convert.ToByte(sTim.Substring(6, 2), 16);
                            stim1[6] = Convert.ToByte(sTim.Substring(8, 2), 16);
                            equipment.EquipmentSend(stim1);
                            MainForm.MyDelay(500);

                            etim1[2] = Convert.ToByte(eTim.Substring(0, 2), 16);
                            etim1[3] = Convert.ToByte(eTim.Substring(2, 2), 16);
                            etim1[4] = Convert.ToByte(eTim.Substring(4, 2), 16);
                            etim1[5] = Convert.ToByte(eTim.Substring(6, 2), 16);
                            etim1[6] = Convert.ToByte(eTim.Substring(8, 2), 16);
                            equipment.EquipmentSend(etim1);
                        }
                    }
                }
                if (filemark == "1")
                {
                    // Layout 1 sends one frame from an eight-character PWD value and skips the
                    // time check; any other length stops with a message.
                    remarkPWD = GetValue("Information", "PWD", filePath);
                    if (remarkPWD.Length != 8)
                    {
                        if (RegLanFlag)
                        {
                            MessageBox.Show("配置文件不完整");
                        }
                        else
                        {
                            string info = "Incomplete configuration file";
                            MessageBoxLanguage infoBox = new MessageBoxLanguage(info, "OK", "Cancel");
                            infoBox.ShowDialog(this);
                        }
                        return;
                    }

                    // Same lowest-pair-first placement, followed by the wrap-around sum of bytes
                    // 1–5 into byte 6.
                    allobscureData[1] = Convert.ToByte(remarkPWD.Substring(6, 2), 16);
                    allobscureData[2] = Convert.ToByte(remarkPWD.Substring(4, 2), 16);
                    allobscureData[4] = Convert.ToByte(remarkPWD.Substring(2, 2), 16);
                    allobscureData[5] = Convert.ToByte(remarkPWD.Substring(0, 2), 16);

                    for (int i = 1; i < 6; i++)
                    {
                        allobscureData[6] += allobscureData[i];  //计算后导字
                    }

                    equipment.EquipmentSend(allobscureData);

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
                    string info = "File does not exist";
                    MessageBoxLanguage infoBox = new MessageBoxLanguage(info, "OK", "Cancel");
                    infoBox.ShowDialog(this);
                }
            }
        }

        private void btnMessage_Click(object sender, EventArgs e)
        {
            // Fixed frame whose last byte is the sum of bytes 1–5 cut to a byte:
            // 0x78+0x56+0x57+0x34+0x12 = 363, stored as 107 (0x6B).
            byte[] message = { 0x36, 0x78, 0x56, 0x57, 0x34, 0x12, 0x00 };

            message[6] = (byte)(message[1] + message[2] + message[3] + message[4] + message[5]);

            equipment.EquipmentSend(message);
        }
        #endregion 

        
        #region 打开配置文件的相关事件应用
        private string GetFilePath()
        {
            string fileDir = "";

            // Single-file picker that starts in the process's current directory and lists only
            // .ini files. It returns FileName whichever button closed it, so a cancel yields an
            // empty string.
            OpenFileDialog openFileDialog = new OpenFileDialog();

            if (RegLanFlag)
            {
                openFileDialog.Title = "读取配置文件";
            }
            else
            {
                openFileDialog.Title = "Reads the configuration file";
            }

            openFileDialog.Multiselect = false;

            fileDir = Environment.CurrentDirectory;
            openFileDialog.InitialDirectory = fileDir;


            if (RegLanFlag)
            {
                openFileDialog.Filter = "配置文件|*.ini";
            }
            else
            {
                openFileDialog.Filter = "Configuration file|*.ini";
            }

            openFileDialog.ShowDialog();

            return openFileDialog.FileName;
        }
        #region 读取INI文件
        /// <summary>
        /// 读INI文件函数
        /// </summary>
        /// <param name="section">分区名</param>
        /// <param name="key">键名</param>
        /// <param name="def">初始值，如果不存在就返回初始值</param>
        /// <param name="retVal">返回值</param>
        /// <param name="size">字符数</param>
        /// <param name="filePath">路径</param>
        /// <returns></returns>
        [DllImport("kernel32")]
        private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// INI文件读取操作
        /// </summary>
        /// <param name="pathSection">分区名</param>
        /// <param name="markName">键名 </param>
        /// <param name="path">路径</param>
        /// <returns></returns>
        private string GetValue(string pathSection, string markName, string path)
        {
            // The 1024-character buffer caps a value at 1023 characters. The "" default makes a
            // missing file, section or key read as an empty string, and an exception from the call
            // is swallowed with the same empty result.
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
        #endregion
        #endregion

        #region register中英文控制
        private void RegisterChinese()
        {
            this.Text = "注册";
            btnPath.Text = "请选择路径";
            btnApply.Text = "应用";
            btnMessage.Text = "查看信息";

        }

        /// <summary>
        /// Changes only the captions; the English message texts are chosen where each message is
        /// shown.
        /// </summary>
        private void RegisterEnglish()
        {
            this.Text = "Registered";
            btnPath.Text = "Path";
            btnApply.Text = "Apply";
            btnMessage.Text = "Information";
        }
        #endregion

    }
}
