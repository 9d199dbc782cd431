namespace ScreenControl
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuSearchIP = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMatrixSet = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFrameSet = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelayPower = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.groupConnect = new System.Windows.Forms.GroupBox();
            this.radioUart = new System.Windows.Forms.RadioButton();
            this.radioNet = new System.Windows.Forms.RadioButton();
            this.labelCom = new System.Windows.Forms.Label();
            this.comPortName = new System.Windows.Forms.ComboBox();
            this.labelBaud = new System.Windows.Forms.Label();
            this.comBaud = new System.Windows.Forms.ComboBox();
            this.labelIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.groupScreen = new System.Windows.Forms.GroupBox();
            this.labelRow = new System.Windows.Forms.Label();
            this.numRow = new System.Windows.Forms.NumericUpDown();
            this.labelColumn = new System.Windows.Forms.Label();
            this.numColumn = new System.Windows.Forms.NumericUpDown();
            this.screenGrid = new System.Windows.Forms.DataGridView();
            this.tvwSignalType = new System.Windows.Forms.TreeView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxDebugInfo = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.groupConnect.SuspendLayout();
            this.groupScreen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.screenGrid)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSearchIP,
            this.menuMatrixSet,
            this.menuFrameSet,
            this.menuDelayPower,
            this.menuRegister,
            this.menuLanguage});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(900, 25);
            this.menuStrip1.TabIndex = 0;
            // 
            // menuSearchIP
            // 
            this.menuSearchIP.Name = "menuSearchIP";
            this.menuSearchIP.Text = "搜索板卡";
            this.menuSearchIP.Click += new System.EventHandler(this.menuSearchIP_Click);
            // 
            // menuMatrixSet
            // 
            this.menuMatrixSet.Name = "menuMatrixSet";
            this.menuMatrixSet.Text = "矩阵设置";
            this.menuMatrixSet.Click += new System.EventHandler(this.menuMatrixSet_Click);
            // 
            // menuFrameSet
            // 
            this.menuFrameSet.Name = "menuFrameSet";
            this.menuFrameSet.Text = "框架效果";
            this.menuFrameSet.Click += new System.EventHandler(this.menuFrameSet_Click);
            // 
            // menuDelayPower
            // 
            this.menuDelayPower.Name = "menuDelayPower";
            this.menuDelayPower.Text = "开关机设置";
            this.menuDelayPower.Click += new System.EventHandler(this.menuDelayPower_Click);
            // 
            // menuRegister
            // 
            this.menuRegister.Name = "menuRegister";
            this.menuRegister.Text = "注册";
            this.menuRegister.Click += new System.EventHandler(this.menuRegister_Click);
            // 
            // menuLanguage
            // 
            this.menuLanguage.Image = global::ScreenControl.Properties.Resources.language_128px_1181977_easyicon_net;
            this.menuLanguage.Name = "menuLanguage";
            this.menuLanguage.Text = "English";
            this.menuLanguage.Click += new System.EventHandler(this.menuLanguage_Click);
            // 
            // groupConnect
            // 
            this.groupConnect.Controls.Add(this.radioUart);
            this.groupConnect.Controls.Add(this.radioNet);
            this.groupConnect.Controls.Add(this.labelCom);
            this.groupConnect.Controls.Add(this.comPortName);
            this.groupConnect.Controls.Add(this.labelBaud);
            this.groupConnect.Controls.Add(this.comBaud);
            this.groupConnect.Controls.Add(this.labelIP);
            this.groupConnect.Controls.Add(this.txtIP);
            this.groupConnect.Controls.Add(this.labelPort);
            this.groupConnect.Controls.Add(this.numPort);
            this.groupConnect.Controls.Add(this.btnConnect);
            this.groupConnect.Controls.Add(this.btnDisconnect);
            this.groupConnect.Location = new System.Drawing.Point(10, 35);
            this.groupConnect.Name = "groupConnect";
            this.groupConnect.Size = new System.Drawing.Size(260, 225);
            this.groupConnect.TabIndex = 1;
            this.groupConnect.TabStop = false;
            this.groupConnect.Text = "连接设置";
            // 
            // radioUart
            // 
            this.radioUart.AutoSize = true;
            this.radioUart.Checked = true;
            this.radioUart.Location = new System.Drawing.Point(15, 22);
            this.radioUart.Name = "radioUart";
            this.radioUart.TabIndex = 0;
            this.radioUart.TabStop = true;
            this.radioUart.Text = "串口";
            this.radioUart.UseVisualStyleBackColor = true;
            // 
            // radioNet
            // 
            this.radioNet.AutoSize = true;
            this.radioNet.Location = new System.Drawing.Point(120, 22);
            this.radioNet.Name = "radioNet";
            this.radioNet.TabIndex = 1;
            this.radioNet.Text = "网络";
            this.radioNet.UseVisualStyleBackColor = true;
            // 
            // labelCom
            // 
            this.labelCom.AutoSize = true;
            this.labelCom.Location = new System.Drawing.Point(15, 59);
            this.labelCom.Name = "labelCom";
            this.labelCom.Text = "串口号";
            // 
            // comPortName
            // 
            this.comPortName.FormattingEnabled = true;
            this.comPortName.Location = new System.Drawing.Point(90, 55);
            this.comPortName.Name = "comPortName";
            this.comPortName.Size = new System.Drawing.Size(150, 21);
            // 
            // labelBaud
            // 
            this.labelBaud.AutoSize = true;
            this.labelBaud.Location = new System.Drawing.Point(15, 91);
            this.labelBaud.Name = "labelBaud";
            this.labelBaud.Text = "波特率";
            // 
            // comBaud
            // 
            this.comBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBaud.FormattingEnabled = true;
            this.comBaud.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.comBaud.Location = new System.Drawing.Point(90, 87);
            this.comBaud.Name = "comBaud";
            this.comBaud.Size = new System.Drawing.Size(150, 21);
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Location = new System.Drawing.Point(15, 123);
            this.labelIP.Name = "labelIP";
            this.labelIP.Text = "IP地址";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(90, 119);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(150, 21);
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(15, 155);
            this.labelPort.Name = "labelPort";
            this.labelPort.Text = "端口号";
            // 
            // numPort
            // 
            this.numPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPort.Location = new System.Drawing.Point(90, 151);
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(150, 21);
            // 
            // btnConnect
            // 
            this.btnConnect.Image = global::ScreenControl.Properties.Resources.connect;
            this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConnect.Location = new System.Drawing.Point(15, 185);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(105, 30);
            this.btnConnect.Text = "连接";
            this.btnConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Image = global::ScreenControl.Properties.Resources.disconnect;
            this.btnDisconnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDisconnect.Location = new System.Drawing.Point(135, 185);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(105, 30);
            this.btnDisconnect.Text = "断开";
            this.btnDisconnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Enabled = false;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // groupScreen
            // 
            this.groupScreen.Controls.Add(this.labelRow);
            this.groupScreen.Controls.Add(this.numRow);
            this.groupScreen.Controls.Add(this.labelColumn);
            this.groupScreen.Controls.Add(this.numColumn);
            this.groupScreen.Controls.Add(this.screenGrid);
            this.groupScreen.Location = new System.Drawing.Point(280, 35);
            this.groupScreen.Name = "groupScreen";
            this.groupScreen.Size = new System.Drawing.Size(610, 335);
            this.groupScreen.TabIndex = 2;
            this.groupScreen.TabStop = false;
            this.groupScreen.Text = "屏幕墙";
            // 
            // labelRow
            // 
            this.labelRow.AutoSize = true;
            this.labelRow.Location = new System.Drawing.Point(10, 24);
            this.labelRow.Name = "labelRow";
            this.labelRow.Text = "行数";
            // 
            // numRow
            // 
            this.numRow.Location = new System.Drawing.Point(60, 20);
            this.numRow.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRow.Name = "numRow";
            this.numRow.Size = new System.Drawing.Size(60, 21);
            this.numRow.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numRow.ValueChanged += new System.EventHandler(this.numScreen_ValueChanged);
            // 
            // labelColumn
            // 
            this.labelColumn.AutoSize = true;
            this.labelColumn.Location = new System.Drawing.Point(150, 24);
            this.labelColumn.Name = "labelColumn";
            this.labelColumn.Text = "列数";
            // 
            // numColumn
            // 
            this.numColumn.Location = new System.Drawing.Point(200, 20);
            this.numColumn.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numColumn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numColumn.Name = "numColumn";
            this.numColumn.Size = new System.Drawing.Size(60, 21);
            this.numColumn.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numColumn.ValueChanged += new System.EventHandler(this.numScreen_ValueChanged);
            // 
            // screenGrid
            // 
            this.screenGrid.AllowUserToAddRows = false;
            this.screenGrid.AllowUserToDeleteRows = false;
            this.screenGrid.AllowUserToResizeColumns = false;
            this.screenGrid.AllowUserToResizeRows = false;
            this.screenGrid.ColumnHeadersVisible = false;
            this.screenGrid.Location = new System.Drawing.Point(10, 50);
            this.screenGrid.Name = "screenGrid";
            this.screenGrid.ReadOnly = true;
            this.screenGrid.RowHeadersVisible = false;
            this.screenGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.screenGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.screenGrid.Size = new System.Drawing.Size(590, 275);
            this.screenGrid.SelectionChanged += new System.EventHandler(this.screenGrid_SelectionChanged);
            // 
            // tvwSignalType
            // 
                        this.tvwSignalType.Location = new System.Drawing.Point(10, 270);
            this.tvwSignalType.Name = "tvwSignalType";
            this.tvwSignalType.Size = new System.Drawing.Size(260, 320);
            this.tvwSignalType.TabIndex = 3;
            this.tvwSignalType.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwSignalType_NodeMouseClick);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCamera});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(101, 26);
            // 
            // menuCamera
            // 
            this.menuCamera.Name = "menuCamera";
            this.menuCamera.Size = new System.Drawing.Size(100, 22);
            this.menuCamera.Text = "查看";
            this.menuCamera.Click += new System.EventHandler(this.menuCamera_Click);
            // 
            // textBoxDebugInfo
            // 
            this.textBoxDebugInfo.Location = new System.Drawing.Point(280, 380);
            this.textBoxDebugInfo.Multiline = true;
            this.textBoxDebugInfo.Name = "textBoxDebugInfo";
            this.textBoxDebugInfo.ReadOnly = true;
            this.textBoxDebugInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDebugInfo.Size = new System.Drawing.Size(610, 210);
            this.textBoxDebugInfo.TabIndex = 4;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.textBoxDebugInfo);
            this.Controls.Add(this.tvwSignalType);
            this.Controls.Add(this.groupScreen);
            this.Controls.Add(this.groupConnect);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "屏幕控制";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupConnect.ResumeLayout(false);
            this.groupConnect.PerformLayout();
            this.groupScreen.ResumeLayout(false);
            this.groupScreen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.screenGrid)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuSearchIP;
        private System.Windows.Forms.ToolStripMenuItem menuMatrixSet;
        private System.Windows.Forms.ToolStripMenuItem menuFrameSet;
        private System.Windows.Forms.ToolStripMenuItem menuDelayPower;
        private System.Windows.Forms.ToolStripMenuItem menuRegister;
        private System.Windows.Forms.ToolStripMenuItem menuLanguage;
        private System.Windows.Forms.GroupBox groupConnect;
        private System.Windows.Forms.RadioButton radioUart;
        private System.Windows.Forms.RadioButton radioNet;
        private System.Windows.Forms.Label labelCom;
        private System.Windows.Forms.ComboBox comPortName;
        private System.Windows.Forms.Label labelBaud;
        private System.Windows.Forms.ComboBox comBaud;
        private System.Windows.Forms.Label labelIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.NumericUpDown numPort;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.GroupBox groupScreen;
        private System.Windows.Forms.Label labelRow;
        private System.Windows.Forms.NumericUpDown numRow;
        private System.Windows.Forms.Label labelColumn;
        private System.Windows.Forms.NumericUpDown numColumn;
        private System.Windows.Forms.DataGridView screenGrid;
        public System.Windows.Forms.TreeView tvwSignalType;
        public System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem menuCamera;
        public System.Windows.Forms.TextBox textBoxDebugInfo;
        private System.Windows.Forms.Timer timer1;
    }
}
