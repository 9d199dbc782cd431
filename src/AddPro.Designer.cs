namespace ScreenControl
{
    partial class AddPro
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddPro));
            this.comMatrixType = new System.Windows.Forms.ComboBox();
            this.textClientName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.radioN = new System.Windows.Forms.RadioButton();
            this.radioNN = new System.Windows.Forms.RadioButton();
            this.textcode9 = new System.Windows.Forms.TextBox();
            this.textcode8 = new System.Windows.Forms.TextBox();
            this.textcode7 = new System.Windows.Forms.TextBox();
            this.textcode6 = new System.Windows.Forms.TextBox();
            this.textcode5 = new System.Windows.Forms.TextBox();
            this.textcode4 = new System.Windows.Forms.TextBox();
            this.textcode3 = new System.Windows.Forms.TextBox();
            this.textcode2 = new System.Windows.Forms.TextBox();
            this.textcode1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnAddHex = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.textc9 = new System.Windows.Forms.TextBox();
            this.textc8 = new System.Windows.Forms.TextBox();
            this.textc7 = new System.Windows.Forms.TextBox();
            this.textc6 = new System.Windows.Forms.TextBox();
            this.textc5 = new System.Windows.Forms.TextBox();
            this.textc4 = new System.Windows.Forms.TextBox();
            this.textc3 = new System.Windows.Forms.TextBox();
            this.textc2 = new System.Windows.Forms.TextBox();
            this.textc1 = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // comMatrixType
            // 
            this.comMatrixType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comMatrixType.FormattingEnabled = true;
            this.comMatrixType.Items.AddRange(new object[] {
            "video",
            "vga",
            "dvi",
            "hdmi"});
            this.comMatrixType.Location = new System.Drawing.Point(97, 12);
            this.comMatrixType.Name = "comMatrixType";
            this.comMatrixType.Size = new System.Drawing.Size(98, 20);
            this.comMatrixType.TabIndex = 0;
            // 
            // textClientName
            // 
            this.textClientName.Location = new System.Drawing.Point(267, 11);
            this.textClientName.Name = "textClientName";
            this.textClientName.Size = new System.Drawing.Size(90, 21);
            this.textClientName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "矩阵类型:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(220, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "厂商名:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.radioN);
            this.groupBox1.Controls.Add(this.radioNN);
            this.groupBox1.Controls.Add(this.textcode9);
            this.groupBox1.Controls.Add(this.textcode8);
            this.groupBox1.Controls.Add(this.textcode7);
            this.groupBox1.Controls.Add(this.textcode6);
            this.groupBox1.Controls.Add(this.textcode5);
            this.groupBox1.Controls.Add(this.textcode4);
            this.groupBox1.Controls.Add(this.textcode3);
            this.groupBox1.Controls.Add(this.textcode2);
            this.groupBox1.Controls.Add(this.textcode1);
            this.groupBox1.Location = new System.Drawing.Point(12, 47);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(805, 166);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "字符串类型协议";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(476, 66);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(47, 21);
            this.textBox1.TabIndex = 17;
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LimitNumber);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(363, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "填入两个数字0或1:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 133);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(791, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "例：协议格式为PH(头码)，ID（#id），SW（操作码），in(#in),out(#out),NT(结束码)；文本框填：PH  #id  SW  #in  #out  NT；多余文本框留空";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(159, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "数字0到9格式选择:";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(576, 69);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 34);
            this.btnAdd.TabIndex = 12;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // radioN
            // 
            this.radioN.AutoSize = true;
            this.radioN.Location = new System.Drawing.Point(273, 102);
            this.radioN.Name = "radioN";
            this.radioN.Size = new System.Drawing.Size(71, 16);
            this.radioN.TabIndex = 11;
            this.radioN.Text = "0..9模式";
            this.radioN.UseVisualStyleBackColor = true;
            // 
            // radioNN
            // 
            this.radioNN.AutoSize = true;
            this.radioNN.Checked = true;
            this.radioNN.Location = new System.Drawing.Point(273, 69);
            this.radioNN.Name = "radioNN";
            this.radioNN.Size = new System.Drawing.Size(83, 16);
            this.radioNN.TabIndex = 10;
            this.radioNN.TabStop = true;
            this.radioNN.Text = "00..09模式";
            this.radioNN.UseVisualStyleBackColor = true;
            // 
            // textcode9
            // 
            this.textcode9.Location = new System.Drawing.Point(604, 29);
            this.textcode9.Name = "textcode9";
            this.textcode9.Size = new System.Drawing.Size(47, 21);
            this.textcode9.TabIndex = 8;
            // 
            // textcode8
            // 
            this.textcode8.Location = new System.Drawing.Point(542, 29);
            this.textcode8.Name = "textcode8";
            this.textcode8.Size = new System.Drawing.Size(47, 21);
            this.textcode8.TabIndex = 7;
            // 
            // textcode7
            // 
            this.textcode7.Location = new System.Drawing.Point(476, 29);
            this.textcode7.Name = "textcode7";
            this.textcode7.Size = new System.Drawing.Size(47, 21);
            this.textcode7.TabIndex = 6;
            // 
            // textcode6
            // 
            this.textcode6.Location = new System.Drawing.Point(414, 29);
            this.textcode6.Name = "textcode6";
            this.textcode6.Size = new System.Drawing.Size(47, 21);
            this.textcode6.TabIndex = 5;
            // 
            // textcode5
            // 
            this.textcode5.Location = new System.Drawing.Point(352, 29);
            this.textcode5.Name = "textcode5";
            this.textcode5.Size = new System.Drawing.Size(47, 21);
            this.textcode5.TabIndex = 4;
            // 
            // textcode4
            // 
            this.textcode4.Location = new System.Drawing.Point(291, 29);
            this.textcode4.Name = "textcode4";
            this.textcode4.Size = new System.Drawing.Size(47, 21);
            this.textcode4.TabIndex = 3;
            // 
            // textcode3
            // 
            this.textcode3.Location = new System.Drawing.Point(227, 29);
            this.textcode3.Name = "textcode3";
            this.textcode3.Size = new System.Drawing.Size(47, 21);
            this.textcode3.TabIndex = 2;
            // 
            // textcode2
            // 
            this.textcode2.Location = new System.Drawing.Point(164, 29);
            this.textcode2.Name = "textcode2";
            this.textcode2.Size = new System.Drawing.Size(47, 21);
            this.textcode2.TabIndex = 1;
            // 
            // textcode1
            // 
            this.textcode1.Location = new System.Drawing.Point(101, 29);
            this.textcode1.Name = "textcode1";
            this.textcode1.Size = new System.Drawing.Size(47, 21);
            this.textcode1.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(446, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(371, 17);
            this.label4.TabIndex = 5;
            this.label4.Text = "特殊字符串：#id表示矩阵id，#in表示输入通道，#out表示输出通道";
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(363, 9);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 13;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox2);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.btnAddHex);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.textc9);
            this.groupBox2.Controls.Add(this.textc8);
            this.groupBox2.Controls.Add(this.textc7);
            this.groupBox2.Controls.Add(this.textc6);
            this.groupBox2.Controls.Add(this.textc5);
            this.groupBox2.Controls.Add(this.textc4);
            this.groupBox2.Controls.Add(this.textc3);
            this.groupBox2.Controls.Add(this.textc2);
            this.groupBox2.Controls.Add(this.textc1);
            this.groupBox2.Location = new System.Drawing.Point(12, 230);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(799, 152);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "HEX类型协议";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(476, 76);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(47, 21);
            this.textBox2.TabIndex = 21;
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LimitNumber);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(363, 79);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 12);
            this.label8.TabIndex = 20;
            this.label8.Text = "填入两个数字0或1:";
            // 
            // btnAddHex
            // 
            this.btnAddHex.Location = new System.Drawing.Point(576, 68);
            this.btnAddHex.Name = "btnAddHex";
            this.btnAddHex.Size = new System.Drawing.Size(75, 34);
            this.btnAddHex.TabIndex = 19;
            this.btnAddHex.Text = "添加";
            this.btnAddHex.UseVisualStyleBackColor = true;
            this.btnAddHex.Click += new System.EventHandler(this.btnAddHex_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 118);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(647, 12);
            this.label6.TabIndex = 18;
            this.label6.Text = "Tips：可填入公式,提供出c1..c9作为变量分别代表数据框1--9内的数据;#inh #inl #outh #outl分别代表输入输出高低位";
            // 
            // textc9
            // 
            this.textc9.Location = new System.Drawing.Point(604, 31);
            this.textc9.Name = "textc9";
            this.textc9.Size = new System.Drawing.Size(47, 21);
            this.textc9.TabIndex = 17;
            // 
            // textc8
            // 
            this.textc8.Location = new System.Drawing.Point(542, 31);
            this.textc8.Name = "textc8";
            this.textc8.Size = new System.Drawing.Size(47, 21);
            this.textc8.TabIndex = 16;
            // 
            // textc7
            // 
            this.textc7.Location = new System.Drawing.Point(476, 31);
            this.textc7.Name = "textc7";
            this.textc7.Size = new System.Drawing.Size(47, 21);
            this.textc7.TabIndex = 15;
            // 
            // textc6
            // 
            this.textc6.Location = new System.Drawing.Point(414, 31);
            this.textc6.Name = "textc6";
            this.textc6.Size = new System.Drawing.Size(47, 21);
            this.textc6.TabIndex = 14;
            // 
            // textc5
            // 
            this.textc5.Location = new System.Drawing.Point(352, 31);
            this.textc5.Name = "textc5";
            this.textc5.Size = new System.Drawing.Size(47, 21);
            this.textc5.TabIndex = 13;
            // 
            // textc4
            // 
            this.textc4.Location = new System.Drawing.Point(291, 31);
            this.textc4.Name = "textc4";
            this.textc4.Size = new System.Drawing.Size(47, 21);
            this.textc4.TabIndex = 12;
            // 
            // textc3
            // 
            this.textc3.Location = new System.Drawing.Point(227, 31);
            this.textc3.Name = "textc3";
            this.textc3.Size = new System.Drawing.Size(47, 21);
            this.textc3.TabIndex = 11;
            // 
            // textc2
            // 
            this.textc2.Location = new System.Drawing.Point(164, 31);
            this.textc2.Name = "textc2";
            this.textc2.Size = new System.Drawing.Size(47, 21);
            this.textc2.TabIndex = 10;
            // 
            // textc1
            // 
            this.textc1.Location = new System.Drawing.Point(101, 31);
            this.textc1.Name = "textc1";
            this.textc1.Size = new System.Drawing.Size(47, 21);
            this.textc1.TabIndex = 9;
            // 
            // AddPro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(829, 385);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textClientName);
            this.Controls.Add(this.comMatrixType);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "AddPro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加协议";
            this.Load += new System.EventHandler(this.AddPro_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox comMatrixType;
        private System.Windows.Forms.TextBox textClientName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.RadioButton radioN;
        private System.Windows.Forms.RadioButton radioNN;
        private System.Windows.Forms.TextBox textcode9;
        private System.Windows.Forms.TextBox textcode8;
        private System.Windows.Forms.TextBox textcode7;
        private System.Windows.Forms.TextBox textcode6;
        private System.Windows.Forms.TextBox textcode5;
        private System.Windows.Forms.TextBox textcode4;
        private System.Windows.Forms.TextBox textcode3;
        private System.Windows.Forms.TextBox textcode2;
        private System.Windows.Forms.TextBox textcode1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textc9;
        private System.Windows.Forms.TextBox textc8;
        private System.Windows.Forms.TextBox textc7;
        private System.Windows.Forms.TextBox textc6;
        private System.Windows.Forms.TextBox textc5;
        private System.Windows.Forms.TextBox textc4;
        private System.Windows.Forms.TextBox textc3;
        private System.Windows.Forms.TextBox textc2;
        private System.Windows.Forms.TextBox textc1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnAddHex;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label8;
    }
}
