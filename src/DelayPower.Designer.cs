namespace ScreenControl
{
    partial class DelayPower
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DelayPower));
            this.label1 = new System.Windows.Forms.Label();
            this.textPdelay = new System.Windows.Forms.TextBox();
            this.checkBoxOff = new System.Windows.Forms.CheckBox();
            this.checkBoxOn = new System.Windows.Forms.CheckBox();
            this.btnSure = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkPowerTime = new System.Windows.Forms.CheckBox();
            this.shutdownTime = new System.Windows.Forms.DateTimePicker();
            this.openTime = new System.Windows.Forms.DateTimePicker();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(68, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "间隔时间(ms)";
            // 
            // textPdelay
            // 
            this.textPdelay.Location = new System.Drawing.Point(151, 41);
            this.textPdelay.Name = "textPdelay";
            this.textPdelay.Size = new System.Drawing.Size(87, 21);
            this.textPdelay.TabIndex = 2;
            this.textPdelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textPdelay_KeyPress);
            // 
            // checkBoxOff
            // 
            this.checkBoxOff.AutoSize = true;
            this.checkBoxOff.Location = new System.Drawing.Point(190, 84);
            this.checkBoxOff.Name = "checkBoxOff";
            this.checkBoxOff.Size = new System.Drawing.Size(48, 16);
            this.checkBoxOff.TabIndex = 3;
            this.checkBoxOff.Text = "关机";
            this.checkBoxOff.UseVisualStyleBackColor = true;
            // 
            // checkBoxOn
            // 
            this.checkBoxOn.AutoSize = true;
            this.checkBoxOn.Location = new System.Drawing.Point(76, 84);
            this.checkBoxOn.Name = "checkBoxOn";
            this.checkBoxOn.Size = new System.Drawing.Size(48, 16);
            this.checkBoxOn.TabIndex = 4;
            this.checkBoxOn.Text = "开机";
            this.checkBoxOn.UseVisualStyleBackColor = true;
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(285, 39);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(68, 20);
            this.btnSure.TabIndex = 5;
            this.btnSure.Text = "应用";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSure);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.checkBoxOn);
            this.groupBox1.Controls.Add(this.textPdelay);
            this.groupBox1.Controls.Add(this.checkBoxOff);
            this.groupBox1.Location = new System.Drawing.Point(27, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(419, 128);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "延时开关机";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.checkPowerTime);
            this.groupBox2.Controls.Add(this.shutdownTime);
            this.groupBox2.Controls.Add(this.openTime);
            this.groupBox2.Location = new System.Drawing.Point(27, 185);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(419, 127);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "定时开关机";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(83, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "关机时间";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(83, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "开机时间";
            // 
            // checkPowerTime
            // 
            this.checkPowerTime.AutoSize = true;
            this.checkPowerTime.Location = new System.Drawing.Point(16, 41);
            this.checkPowerTime.Name = "checkPowerTime";
            this.checkPowerTime.Size = new System.Drawing.Size(48, 16);
            this.checkPowerTime.TabIndex = 2;
            this.checkPowerTime.Text = "启用";
            this.checkPowerTime.UseVisualStyleBackColor = true;
            this.checkPowerTime.CheckedChanged += new System.EventHandler(this.checkPowerTime_CheckedChanged);
            // 
            // shutdownTime
            // 
            this.shutdownTime.CustomFormat = "HH:mm:ss";
            this.shutdownTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.shutdownTime.Location = new System.Drawing.Point(151, 76);
            this.shutdownTime.Name = "shutdownTime";
            this.shutdownTime.ShowUpDown = true;
            this.shutdownTime.Size = new System.Drawing.Size(202, 21);
            this.shutdownTime.TabIndex = 1;
            // 
            // openTime
            // 
            this.openTime.CustomFormat = "HH:mm:ss";
            this.openTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.openTime.Location = new System.Drawing.Point(151, 38);
            this.openTime.Name = "openTime";
            this.openTime.ShowUpDown = true;
            this.openTime.Size = new System.Drawing.Size(202, 21);
            this.openTime.TabIndex = 0;
            // 
            // DelayPower
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 343);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DelayPower";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "开关机设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DelayPower_FormClosing);
            this.Load += new System.EventHandler(this.DelayPower_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textPdelay;
        private System.Windows.Forms.CheckBox checkBoxOff;
        private System.Windows.Forms.CheckBox checkBoxOn;
        private System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkPowerTime;
        private System.Windows.Forms.DateTimePicker shutdownTime;
        private System.Windows.Forms.DateTimePicker openTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
    }
}
