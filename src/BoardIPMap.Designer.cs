namespace ScreenControl
{
    partial class BoardIPMap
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

        #region 组件设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoardIPMap));
            this.tvwIP = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.screenMap = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.screenMap)).BeginInit();
            this.SuspendLayout();
            // 
            // tvwIP
            // 
            this.tvwIP.BackColor = System.Drawing.Color.White;
            this.tvwIP.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvwIP.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvwIP.Location = new System.Drawing.Point(0, 0);
            this.tvwIP.Name = "tvwIP";
            this.tvwIP.Size = new System.Drawing.Size(139, 426);
            this.tvwIP.TabIndex = 0;
            this.tvwIP.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvwIP_ItemDrag);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.screenMap);
            this.panel1.Location = new System.Drawing.Point(141, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(560, 426);
            this.panel1.TabIndex = 1;
            // 
            // screenMap
            // 
            this.screenMap.AllowDrop = true;
            this.screenMap.AllowUserToAddRows = false;
            this.screenMap.AllowUserToDeleteRows = false;
            this.screenMap.AllowUserToResizeColumns = false;
            this.screenMap.AllowUserToResizeRows = false;
            this.screenMap.BackgroundColor = System.Drawing.Color.White;
            this.screenMap.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.screenMap.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.screenMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.screenMap.ColumnHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.screenMap.DefaultCellStyle = dataGridViewCellStyle1;
            this.screenMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.screenMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.screenMap.Location = new System.Drawing.Point(0, 0);
            this.screenMap.Name = "screenMap";
            this.screenMap.ReadOnly = true;
            this.screenMap.RowHeadersVisible = false;
            this.screenMap.RowTemplate.Height = 23;
            this.screenMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.screenMap.Size = new System.Drawing.Size(556, 422);
            this.screenMap.TabIndex = 0;
            this.screenMap.DragDrop += new System.Windows.Forms.DragEventHandler(this.screenMap_DragDrop);
            this.screenMap.DragEnter += new System.Windows.Forms.DragEventHandler(this.screenMap_DragEnter);
            // 
            // BoardIPMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 426);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tvwIP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "BoardIPMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "板子IP映射配置";
            this.Load += new System.EventHandler(this.BoardIPMap_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.screenMap)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView tvwIP;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView screenMap;
    }
}
