/*
 * Edits power settings that live in public fields of the MainForm passed in. Load copies DelayTim,
 * PowerOnDly, PowerOffDly, timPowerFlag and the stim/etim hour-minute-second arrays into the
 * controls. Values go back at different moments. The timer flag is written on every toggle of its
 * checkbox, while the delay and the two delay checkboxes are written only when Apply succeeds. The
 * two times are written in FormClosing, which runs on every close, including the closes Apply
 * triggers. The language flag given to the constructor picks which caption set Load applies.
 */
using System;
using System.Windows.Forms;

namespace ScreenControl
{
    public partial class DelayPower : Form
    {
        /// <summary>
        /// Every read and write of settings in this form goes through this object, so it must be
        /// non-null by the time Load runs.
        /// </summary>
        private MainForm mainForm;   //主窗体

        //中英文标示
        private bool DelayLanFlag = true;
        
        
        #region 初始化窗体
        public DelayPower(MainForm mainF, bool mainLanFlag)
        {
            InitializeComponent();
            
            mainForm = mainF;

            // Kept for Load only: true applies the Chinese captions and false the English ones,
            // replacing whatever the designer set.
            DelayLanFlag = mainLanFlag;
        }

        //窗体Load事件响应函数
        private void DelayPower_Load(object sender, EventArgs e)
        {
            //显示出上次的延时间隔
            textPdelay.Text = mainForm.DelayTim.ToString();

            //是否选择了延时开关机
            checkBoxOff.Checked = mainForm.PowerOffDly;
            checkBoxOn.Checked = mainForm.PowerOnDly;
            
            //是否选择了定时开关机
            checkPowerTime.Checked = mainForm.timPowerFlag;
            // The pickers start enabled or disabled to match the restored flag, the same rule
            // checkPowerTime_CheckedChanged applies on later toggles.
            openTime.Enabled = checkPowerTime.Checked;
            shutdownTime.Enabled = checkPowerTime.Checked;

            //定时开关机的时间
            openTime.Value = new DateTime(2016, 1, 1, mainForm.stim[0], mainForm.stim[1], mainForm.stim[2]);
            // As with the line above, the fixed date only carries a time of day; stim and etim
            // must hold an hour of 0–23 and a minute and second of 0–59, or the DateTime
            // constructor throws during Load.
            shutdownTime.Value = new DateTime(2016, 1, 1, mainForm.etim[0], mainForm.etim[1], mainForm.etim[2]);

            //中英文界面
            if (DelayLanFlag)
            {
                DelayChinese();
            }
            else
            {
                DelayEnglish();
            }
        }

        //只允许输入数字
        private void textPdelay_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only characters that char.IsNumber accepts, plus backspace, reach the text box;
            // int.TryParse in btnSure_Click still decides whether the text is usable.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8)  //8为退格的键值
            {
                e.Handled = true;
            }
        }

        //确定延时开关机的方式
        private void btnSure_Click(object sender, EventArgs e)
        {
            //如果间隔时间没有填写
            if (textPdelay.Text.Length < 1)
            {
                // With an empty delay, a ticked box keeps the dialog open with a warning; with
                // both boxes clear it closes and leaves DelayTim and both delay flags as they
                // were.
                if (checkBoxOn.Checked == true || checkBoxOff.Checked == true)
                {
                    MessageBox.Show("请填写正确的延时时间！！！");
                    return;
                }
                else
                {
                    this.Close();                
                }
            }
            else
            {
                // The checkbox states are stored only on this path, and only for a delay that
                // fits an int.
                int delayTim;
                if (!int.TryParse(textPdelay.Text, out delayTim))
                {
                    MessageBox.Show("请填写正确的延时时间！！！");
                    return;
                }
                mainForm.DelayTim = delayTim;

                //开关机延时
                mainForm.PowerOnDly = checkBoxOn.Checked;
                mainForm.PowerOffDly = checkBoxOff.Checked;

                // Closing here still raises DelayPower_FormClosing, so Apply also saves the timer
                // times when the timer is enabled.
                this.Close();
            }
        }

        private void checkPowerTime_CheckedChanged(object sender, EventArgs e)
        {
            openTime.Enabled = checkPowerTime.Checked;
            shutdownTime.Enabled = checkPowerTime.Checked;
            // Written at once, not on Apply, so closing the dialog any way keeps the new timer
            // state; setting Checked in Load can raise this too, which writes back the value just
            // read.
            mainForm.timPowerFlag = checkPowerTime.Checked;
        }

        private void DelayPower_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close, including the title bar button; with the timer disabled, stim
            // and etim keep their previous values.
            if (checkPowerTime.Checked)
            {
                mainForm.stim[0] = openTime.Value.Hour;
                mainForm.stim[1] = openTime.Value.Minute;
                mainForm.stim[2] = openTime.Value.Second;

                mainForm.etim[0] = shutdownTime.Value.Hour;
                mainForm.etim[1] = shutdownTime.Value.Minute;
                mainForm.etim[2] = shutdownTime.Value.Second;
            }
        }
        #endregion

        #region 中英文界面
        private void DelayChinese()
        {
            this.Text = "开关机设置";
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

        private void DelayEnglish()
        {
            this.Text = "Switch Setting";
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
        #endregion

    }
}
