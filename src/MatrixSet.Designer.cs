namespace ScreenControl
{
    partial class MatrixSet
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatrixSet));
            this.labelVideo = new System.Windows.Forms.Label();
            this.comMVP = new System.Windows.Forms.ComboBox();
            this.labelVga = new System.Windows.Forms.Label();
            this.comMRP = new System.Windows.Forms.ComboBox();
            this.labelDvi = new System.Windows.Forms.Label();
            this.comMDP = new System.Windows.Forms.ComboBox();
            this.labelHdmi = new System.Windows.Forms.Label();
            this.comMHP = new System.Windows.Forms.ComboBox();
            this.btnAddPro = new System.Windows.Forms.Button();
            this.btnMatrixMap = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelVideo
            // 
            this.labelVideo.AutoSize = true;
            this.labelVideo.Location = new System.Drawing.Point(20, 24);
            this.labelVideo.Name = "labelVideo";
            this.labelVideo.Size = new System.Drawing.Size(77, 12);
            this.labelVideo.Text = "视频矩阵协议";
            // 
            // comMVP
            // 
            this.comMVP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comMVP.FormattingEnabled = true;
            this.comMVP.Location = new System.Drawing.Point(120, 20);
            this.comMVP.Name = "comMVP";
            this.comMVP.Size = new System.Drawing.Size(160, 20);
            // 
            // labelVga
            // 
            this.labelVga.AutoSize = true;
            this.labelVga.Location = new System.Drawing.Point(20, 59);
            this.labelVga.Name = "labelVga";
            this.labelVga.Size = new System.Drawing.Size(77, 12);
            this.labelVga.Text = "VGA矩阵协议";
            // 
            // comMRP
            // 
            this.comMRP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comMRP.FormattingEnabled = true;
            this.comMRP.Location = new System.Drawing.Point(120, 55);
            this.comMRP.Name = "comMRP";
            this.comMRP.Size = new System.Drawing.Size(160, 20);
            // 
            // labelDvi
            // 
            this.labelDvi.AutoSize = true;
            this.labelDvi.Location = new System.Drawing.Point(20, 94);
            this.labelDvi.Name = "labelDvi";
            this.labelDvi.Size = new System.Drawing.Size(77, 12);
            this.labelDvi.Text = "DVI矩阵协议";
            // 
            // comMDP
            // 
            this.comMDP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comMDP.FormattingEnabled = true;
            this.comMDP.Location = new System.Drawing.Point(120, 90);
            this.comMDP.Name = "comMDP";
            this.comMDP.Size = new System.Drawing.Size(160, 20);
            // 
            // labelHdmi
            // 
            this.labelHdmi.AutoSize = true;
            this.labelHdmi.Location = new System.Drawing.Point(20, 129);
            this.labelHdmi.Name = "labelHdmi";
            this.labelHdmi.Size = new System.Drawing.Size(77, 12);
            this.labelHdmi.Text = "HDMI矩阵协议";
            // 
            // comMHP
            // 
            this.comMHP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comMHP.FormattingEnabled = true;
            this.comMHP.Location = new System.Drawing.Point(120, 125);
            this.comMHP.Name = "comMHP";
            this.comMHP.Size = new System.Drawing.Size(160, 20);
            // 
            // btnAddPro
            // 
            this.btnAddPro.Location = new System.Drawing.Point(40, 165);
            this.btnAddPro.Name = "btnAddPro";
            this.btnAddPro.Size = new System.Drawing.Size(100, 28);
            this.btnAddPro.Text = "添加协议";
            this.btnAddPro.UseVisualStyleBackColor = true;
            this.btnAddPro.Click += new System.EventHandler(this.btnAddPro_Click);
            // 
            // btnMatrixMap
            // 
            this.btnMatrixMap.Location = new System.Drawing.Point(170, 165);
            this.btnMatrixMap.Name = "btnMatrixMap";
            this.btnMatrixMap.Size = new System.Drawing.Size(100, 28);
            this.btnMatrixMap.Text = "输出设置";
            this.btnMatrixMap.UseVisualStyleBackColor = true;
            this.btnMatrixMap.Click += new System.EventHandler(this.btnMatrixMap_Click);
            // 
            // MatrixSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 210);
            this.Controls.Add(this.labelVideo);
            this.Controls.Add(this.comMVP);
            this.Controls.Add(this.labelVga);
            this.Controls.Add(this.comMRP);
            this.Controls.Add(this.labelDvi);
            this.Controls.Add(this.comMDP);
            this.Controls.Add(this.labelHdmi);
            this.Controls.Add(this.comMHP);
            this.Controls.Add(this.btnAddPro);
            this.Controls.Add(this.btnMatrixMap);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MatrixSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "矩阵设置";
            this.Load += new System.EventHandler(this.MatrixSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelVideo;
        public System.Windows.Forms.ComboBox comMVP;
        private System.Windows.Forms.Label labelVga;
        public System.Windows.Forms.ComboBox comMRP;
        private System.Windows.Forms.Label labelDvi;
        public System.Windows.Forms.ComboBox comMDP;
        private System.Windows.Forms.Label labelHdmi;
        public System.Windows.Forms.ComboBox comMHP;
        private System.Windows.Forms.Button btnAddPro;
        private System.Windows.Forms.Button btnMatrixMap;
    }
}
