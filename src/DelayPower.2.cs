using System;
using System.Windows.Forms;

namespace ScreenControl
{
    public partial class DelayPower : Form
    {
        MainForm mainForm;
        bool DelayLanFlag = true;
        
        public DelayPower(MainForm mainF,bool mainLanFlag)
        {
            InitializeComponent();
            mainForm = mainF;
            DelayLanFlag = mainLanFlag;

        }
        /// <summary>
        /// 加载界面，延时开关机界面初始状态及单选框状态；指定中英文 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelayPower_Load(object sender, EventArgs e)
        {
            // The form reads from and writes straight into the main form's fields, so Apply and
            // closing change the main settings with no copy.
            textPdelay.Text = mainForm.DelayTim.ToString();
            checkBoxOff.Checked = mainForm.PowerOffDly;
            checkBoxOn.Checked = mainForm.PowerOnDly;

            checkPowerTime.Checked = mainForm.timPowerFlag;
            openTime.Enabled = checkPowerTime.Checked;
            shutdownTime.Enabled = checkPowerTime.Checked;
            // The 2016-01-01 date is a placeholder; only hour, minute and second are read back on
            // closing. Values in stim/etim outside 0–23 or 0–59 make the DateTime constructor
            // throw.
            openTime.Value = new DateTime(2016,1,1,mainForm.stim[0], mainForm.stim[1], mainForm.stim[2]);
            shutdownTime.Value = new DateTime(2016,1,1,mainForm.etim[0], mainForm.etim[1], mainForm.etim[2]);
            
            if (DelayLanFlag)
            { 
                DelayChinese(); 
            }
            else
            { 
                DelayEnglish();
            }
        }

        private void textPdelay_KeyPress(object sender, KeyPressEventArgs e)
        { 
            //仅允许输入数字
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != 8) 
            {
                e.Handled = true; //处理事件
            }
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            //点击应用
            if (textPdelay.Text.Length < 1)
            {//当输入框为空的时候 
                // An empty delay is rejected only when a delay option is ticked; otherwise the
                // dialog closes and the old delay settings are kept.
                if (checkBoxOn.Checked || checkBoxOff.Checked)
                {
                    MessageBox.Show("请填写正确的延时时间！！！");
                }
                else  Close();
            }
            else
            {
                // Typed input is digits only, but a long number still overflows int and int.Parse
                // throws.
                mainForm.DelayTim = int.Parse(textPdelay.Text);
                mainForm.PowerOnDly = checkBoxOn.Checked;
                mainForm.PowerOffDly = checkBoxOff.Checked; 
                Close();
            }
        }

        private void checkPowerTime_CheckedChanged(object sender, EventArgs e)
        {
            openTime.Enabled = checkPowerTime.Checked;
            shutdownTime.Enabled = checkPowerTime.Checked;
            // The timer flag reaches the main form at once, even if the dialog is then closed
            // without Apply.
            mainForm.timPowerFlag = checkPowerTime.Checked;
        }
       
        private void DelayPower_FormClosing(object sender ,FormClosingEventArgs e)
        {
            //定时开关机时间窗口取值赋给主窗口 
            if(checkPowerTime.Checked)
            {
                mainForm.stim[0] = openTime.Value.Hour;
                mainForm.stim[1] = openTime.Value.Minute;
                mainForm.stim[2] = openTime.Value.Second;
                mainForm.etim[0] = shutdownTime.Value.Hour;
                mainForm.etim[1] = shutdownTime.Value.Minute;
                mainForm.etim[2] = shutdownTime.Value.Second;
            }
        }

        /// <summary>
        /// 指定中文显示内容 
        /// </summary>
        private void DelayChinese()
        {
            this.Text = "开关机设置";    //更改本窗口标题名;
            groupBox1.Text = "延时开关机";
            label1.Text = "间隔时间(ms)";
            btnSure.Text = "应用";
            checkBoxOn.Text = "开机";
            checkBoxOff.Text = "关机";
            groupBox2.Text = "定时开关机";
            checkPowerTime.Text = "启用";
            label2.Text = "开机时间";
            label3.Text = "关机时间";
        }
        /// <summary>
        /// 指定英文显示内容 
        /// </summary>
        private void DelayEnglish()
        {
            this.Text = "Switch Setting";    //更改本窗口标题名;
            groupBox1.Text = "Delay Switch Machine";
            label1.Text = "Intervals(ms)";
            btnSure.Text = "Apply";
            checkBoxOn.Text = "Power";
            checkBoxOff.Text = "Shutdown";
            groupBox2.Text = "Timer Switch";
            checkPowerTime.Text = "Enable";
            label2.Text = "Boot Time";
            label3.Text = "Off Time";
                
               
        }
    }
}
