using System.Drawing;
using System.Windows.Forms;
using System;

namespace ScreenControl
{
    public partial class MatrixMap : Form
    {
        private ProtocolInfo[] protocolInfo = new ProtocolInfo[4];
        private bool mapLanFlag = true;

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
            #region MatrixMap页面设计
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatrixMap));
            this.tabMatrixMap = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.videoMMap = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.vgaMMap = new System.Windows.Forms.DataGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dviMMap = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.hdmiMMap = new System.Windows.Forms.DataGridView();
            this.tabMatrixMap.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoMMap)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgaMMap)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dviMMap)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hdmiMMap)).BeginInit();
            this.SuspendLayout();
            // 
            // tabMatrixMap
            // 
            tabMatrixMap.Controls.Add(tabPage1);
            tabMatrixMap.Controls.Add(tabPage2);
            tabMatrixMap.Controls.Add(tabPage3);
            tabMatrixMap.Controls.Add(tabPage4);
            tabMatrixMap.Dock = DockStyle.Fill;
            tabMatrixMap.ItemSize = new Size(60, 24);
            tabMatrixMap.Location = new Point(0, 0);
            tabMatrixMap.Name = "tabMatrixMap";
            tabMatrixMap.SelectedIndex = 0;
            tabMatrixMap.Size = new Size(642, 315);
            tabMatrixMap.TabIndex = 0;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(videoMMap);
            tabPage1.Location = new Point(4, 28);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(634, 283);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "视频矩阵";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // videoMMap
            // 
            this.videoMMap.AllowUserToAddRows = false;
            this.videoMMap.AllowUserToDeleteRows = false;
            this.videoMMap.AllowUserToResizeColumns = false;
            this.videoMMap.AllowUserToResizeRows = false;
            this.videoMMap.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.videoMMap.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.videoMMap.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.videoMMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.videoMMap.ColumnHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = "0";
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.videoMMap.DefaultCellStyle = dataGridViewCellStyle1;
            this.videoMMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoMMap.Location = new System.Drawing.Point(3, 3);
            this.videoMMap.Name = "videoMMap";
            this.videoMMap.RowHeadersVisible = false;
            this.videoMMap.RowTemplate.Height = 23;
            this.videoMMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.videoMMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.videoMMap.Size = new System.Drawing.Size(628, 277);
            this.videoMMap.TabIndex = 0;
            this.videoMMap.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.MatrixMap_EditingControlShowing);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.vgaMMap);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(634, 283);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "VGA矩阵";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // vgaMMap
            // 
            this.vgaMMap.AllowUserToDeleteRows = false;
            this.vgaMMap.AllowUserToResizeColumns = false;
            this.vgaMMap.AllowUserToResizeRows = false;
            this.vgaMMap.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.vgaMMap.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.vgaMMap.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.vgaMMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.vgaMMap.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = "0";
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.vgaMMap.DefaultCellStyle = dataGridViewCellStyle2;
            this.vgaMMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vgaMMap.Location = new System.Drawing.Point(3, 3);
            this.vgaMMap.Name = "vgaMMap";
            this.vgaMMap.RowHeadersVisible = false;
            this.vgaMMap.RowTemplate.Height = 23;
            this.vgaMMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.vgaMMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.vgaMMap.Size = new System.Drawing.Size(628, 277);
            this.vgaMMap.TabIndex = 1;
            this.vgaMMap.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.MatrixMap_EditingControlShowing);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dviMMap);
            this.tabPage3.Location = new System.Drawing.Point(4, 28);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(634, 283);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "DVI矩阵";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dviMMap
            // 
            this.dviMMap.AllowUserToDeleteRows = false;
            this.dviMMap.AllowUserToResizeColumns = false;
            this.dviMMap.AllowUserToResizeRows = false;
            this.dviMMap.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dviMMap.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dviMMap.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dviMMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dviMMap.ColumnHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = "0";
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dviMMap.DefaultCellStyle = dataGridViewCellStyle3;
            this.dviMMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dviMMap.Location = new System.Drawing.Point(3, 3);
            this.dviMMap.Name = "dviMMap";
            this.dviMMap.RowHeadersVisible = false;
            this.dviMMap.RowTemplate.Height = 23;
            this.dviMMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dviMMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dviMMap.Size = new System.Drawing.Size(628, 277);
            this.dviMMap.TabIndex = 1;
            this.dviMMap.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.MatrixMap_EditingControlShowing);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.hdmiMMap);
            this.tabPage4.Location = new System.Drawing.Point(4, 28);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(634, 283);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "HDMI矩阵";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // hdmiMMap
            // 
            this.hdmiMMap.AllowUserToDeleteRows = false;
            this.hdmiMMap.AllowUserToResizeColumns = false;
            this.hdmiMMap.AllowUserToResizeRows = false;
            this.hdmiMMap.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.hdmiMMap.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.hdmiMMap.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hdmiMMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.hdmiMMap.ColumnHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = "0";
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.hdmiMMap.DefaultCellStyle = dataGridViewCellStyle4;
            this.hdmiMMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hdmiMMap.Location = new System.Drawing.Point(3, 3);
            this.hdmiMMap.Name = "hdmiMMap";
            this.hdmiMMap.RowHeadersVisible = false;
            this.hdmiMMap.RowTemplate.Height = 23;
            this.hdmiMMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.hdmiMMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.hdmiMMap.Size = new System.Drawing.Size(628, 277);
            this.hdmiMMap.TabIndex = 1;
            this.hdmiMMap.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.MatrixMap_EditingControlShowing);
            // 
			// MatrixMap
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(642, 315);
            Controls.Add(tabMatrixMap);
            Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "MatrixMap";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "矩阵输出设置";
            FormClosing += new FormClosingEventHandler(this.MatrixMap_FormClosing);
            Load += new EventHandler(this.MatrixMap_Load);
            tabMatrixMap.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.videoMMap)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgaMMap)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dviMMap)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hdmiMMap)).EndInit();
            this.ResumeLayout(false);
            #endregion
        }
        #endregion

        private TabControl tabMatrixMap;
        private TabPage tabPage1;
        private DataGridView videoMMap;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private DataGridView vgaMMap;
        private DataGridView dviMMap;
        private DataGridView hdmiMMap;
        private System.ComponentModel.IContainer components = null;
    }
}
