using System;

namespace ScreenControl
{
    partial class SearchIP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchIP));
            this.lvwIP = new System.Windows.Forms.ListView();
            this.lvwColSelect = new System.Windows.Forms.ColumnHeader();
            this.lvwColIP = new System.Windows.Forms.ColumnHeader();
            this.lvwColMAC = new System.Windows.Forms.ColumnHeader();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.btnScan = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labTip = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSure = new System.Windows.Forms.Button();
            this.btnAllSelect = new System.Windows.Forms.Button();
            this.btnCancelSelect = new System.Windows.Forms.Button();
            this.btnIPMap = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvwIP
            // 
            this.lvwIP.BackColor = System.Drawing.Color.White;
            this.lvwIP.CheckBoxes = true;
            this.lvwIP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lvwColSelect,
            this.lvwColIP,
            this.lvwColMAC});
            this.lvwIP.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvwIP.GridLines = true;
            this.lvwIP.Location = new System.Drawing.Point(0, 0);
            this.lvwIP.Name = "lvwIP";
            this.lvwIP.Size = new System.Drawing.Size(594, 254);
            this.lvwIP.TabIndex = 0;
            this.lvwIP.UseCompatibleStateImageBehavior = false;
            this.lvwIP.View = System.Windows.Forms.View.Details;
            this.lvwIP.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvwIP_ItemCheck);
            // 
            // lvwColSelect
            // 
            this.lvwColSelect.Text = "选项";
            this.lvwColSelect.Width = 45;
            // 
            // lvwColIP
            // 
            this.lvwColIP.Text = "IP地址";
            this.lvwColIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lvwColIP.Width = 264;
            // 
            // lvwColMAC
            // 
            this.lvwColMAC.Text = "MAC";
            this.lvwColMAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lvwColMAC.Width = 264;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(32, 270);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(75, 26);
            this.btnScan.TabIndex = 1;
            this.btnScan.Text = "扫描";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(32, 319);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(525, 13);
            this.progressBar1.TabIndex = 2;
            // 
            // labTip
            // 
            this.labTip.AutoSize = true;
            this.labTip.Location = new System.Drawing.Point(282, 344);
            this.labTip.Name = "labTip";
            this.labTip.Size = new System.Drawing.Size(23, 12);
            this.labTip.TabIndex = 5;
            this.labTip.Text = "Tip";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(123, 270);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消扫描";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(482, 270);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(75, 26);
            this.btnSure.TabIndex = 7;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.Location = new System.Drawing.Point(213, 270);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(75, 26);
            this.btnAllSelect.TabIndex = 8;
            this.btnAllSelect.Text = "全选";
            this.btnAllSelect.UseVisualStyleBackColor = true;
            this.btnAllSelect.Click += new System.EventHandler(this.btnAllSelect_Click);
            // 
            // btnCancelSelect
            // 
            this.btnCancelSelect.Location = new System.Drawing.Point(302, 270);
            this.btnCancelSelect.Name = "btnCancelSelect";
            this.btnCancelSelect.Size = new System.Drawing.Size(75, 26);
            this.btnCancelSelect.TabIndex = 9;
            this.btnCancelSelect.Text = "取消全选";
            this.btnCancelSelect.UseVisualStyleBackColor = true;
            this.btnCancelSelect.Click += new System.EventHandler(this.btnCancelSelect_Click);
            // 
            // btnIPMap
            // 
            this.btnIPMap.Location = new System.Drawing.Point(392, 270);
            this.btnIPMap.Name = "btnIPMap";
            this.btnIPMap.Size = new System.Drawing.Size(75, 26);
            this.btnIPMap.TabIndex = 10;
            this.btnIPMap.Text = "IP映射";
            this.btnIPMap.UseVisualStyleBackColor = true;
            this.btnIPMap.Click += new System.EventHandler(this.btnIPMap_Click);
            // 
            // SearchIP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 365);
            this.Controls.Add(this.btnIPMap);
            this.Controls.Add(this.btnCancelSelect);
            this.Controls.Add(this.btnAllSelect);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labTip);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.lvwIP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SearchIP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "搜索IP";
            this.Load += new System.EventHandler(this.SearchIP_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvwIP;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labTip;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.ColumnHeader lvwColSelect;
        private System.Windows.Forms.ColumnHeader lvwColIP;
        private System.Windows.Forms.ColumnHeader lvwColMAC;
        private System.Windows.Forms.Button btnAllSelect;
        private System.Windows.Forms.Button btnCancelSelect;
        private int scannedCount;
        private static int maxThread = 100;   //最大扫描的线程数 
        private int runningThreadCount;    //正在运行的线程数 
        private string host;   //主机IP
        private int port = 54321;   //M628的端口号，默认是54321
        private int startIP = 1;  //扫描IP的起始地址，递增
        private int endIP = 255;  //扫描IP的终止地址，递增
        private string addresIP = "";    //IP前缀，例如：172.16.0.
        private MainForm mainForm;
        private System.Windows.Forms.Button btnIPMap;

        [System.Runtime.InteropServices.DllImport("user32", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
        private static extern int ShowScrollBar(int hwnd, int wBar, int bShow);

        [System.Runtime.InteropServices.DllImport("Iphlpapi.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
        private static extern int SendARP(Int32 dest, Int32 host, ref Int64 mac, ref Int32 length);

        [System.Runtime.InteropServices.DllImport("Ws2_32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern Int32 inet_addr(string ip);
    }
}
