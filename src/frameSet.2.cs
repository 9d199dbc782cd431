using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace ScreenControl
{
	/// <summary>
	/// Window that sends the horizontal and vertical frame sizes for the area currently selected in
	/// simpleScreen.
	/// </summary>
	public class FrameSet : Form
	{
        private SimpleScreen simpleScreen;
        private Equipment equipment;
        private System.Windows.Forms.TrackBar trackFramLSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TrackBar trackFramUDSize;
        private System.Windows.Forms.Button btnFramReset;
        private System.Windows.Forms.Button btnFramSure;
        private System.Windows.Forms.Label labelL;
        private System.Windows.Forms.Label labelUD;
        /// <summary>
        /// Pause in milliseconds between the two commands of one apply or reset. Thread.Sleep runs
        /// on the UI thread, so the window stays frozen for the pause.
        /// </summary>
        private readonly int dlytime = 100;
        private bool frameLanFlag = true;
        private System.ComponentModel.IContainer components = null;
		
		public FrameSet(SimpleScreen simpleS, Equipment equip, bool mainLanFlag)
		{
			InitializeComponent();         
            simpleScreen = simpleS;
            equipment = equip;
            frameLanFlag = mainLanFlag;
		}
        
        void FrameSet_Load(object sender, EventArgs e)
        {
            if (frameLanFlag) 
            {
                FrameChinese();
            } 
            else 
            { 
                FrameEnglish();
            }

        }
        /// <summary>
        /// Both track bars share this Scroll handler, so each scroll refreshes both value labels.
        /// </summary>
        void showTrackFramSize(object sender, EventArgs e)
        {
            labelL.Text = trackFramLSize.Value.ToString();
            labelUD.Text = trackFramUDSize.Value.ToString();
        }

        /// <summary>
        /// Sends two commands that reuse the same array. The first carries code 0x5A with the
        /// horizontal size, and the second carries 0x5B with the vertical size. The size byte must
        /// be rewritten before the second send.
        /// </summary>
        void btnFramSure_Click(object sender, EventArgs e)
        {
            // Large-screen layout: start column, start row, end column and end row each take a
            // whole byte (bytes 1 to 4).
            byte[] arrayFram = { 0xD5, 00, 00, 00, 00, 0x5A, 0x00, 0xAA };
            // Small-screen layout: column and row are packed into one byte for the start and one
            // for the end.
            byte[] framSmallArray = { 0xD5, 00, 00, 0x5A, 0x00, 0xAA };
            if (simpleScreen.LargeScreen)
            {
                arrayFram[1] = (byte)simpleScreen.SelectSC;
                arrayFram[2] = (byte)simpleScreen.SelectSR;
                arrayFram[3] = (byte)simpleScreen.SelectEC;
                arrayFram[4] = (byte)simpleScreen.SelectER;
                // Both track bars run from 0 to 100, so the byte cast never truncates.
                arrayFram[6] = (byte)trackFramLSize.Value;
                equipment.EquipmentSend(arrayFram);
                System.Threading.Thread.Sleep(dlytime);
                arrayFram[5] = 0x5B;
                arrayFram[6] = (byte)trackFramUDSize.Value;
                equipment.EquipmentSend(arrayFram);
            }
            else
            {
                // Column goes in the high nibble and row in the low one. For example, column 2 and
                // row 5 give 0x25. The packing holds only while both are 0 to 15.
                framSmallArray[1] = (byte)(simpleScreen.SelectSC * 16 + simpleScreen.SelectSR);
                framSmallArray[2] = (byte)(simpleScreen.SelectEC * 16 + simpleScreen.SelectER);
                framSmallArray[4] = (byte)trackFramLSize.Value;
                equipment.EquipmentSend(framSmallArray);
                System.Threading.Thread.Sleep(dlytime);
                framSmallArray[3] = 0x5B;
                framSmallArray[4] = (byte)trackFramUDSize.Value;
                equipment.EquipmentSend(framSmallArray);
            }
        }

        /// <summary>
        /// Sets both sliders and labels to 0, then sends the same two commands with the size byte
        /// left at 0. Setting Value in code does not raise Scroll, so the labels are set by hand.
        /// </summary>
        void btnFramReset_Click(object sender, EventArgs e)
        {
            byte[] arrayFram = { 0xD5, 00, 00, 00, 00, 0x5A, 0x00, 0xAA };
            byte[] framSmallArray = { 0xD5, 00, 00, 0x5A, 0x00, 0xAA };

            trackFramLSize.Value = 0;
            trackFramUDSize.Value = 0;
            labelL.Text = "0";
            labelUD.Text = "0";
            if (simpleScreen.LargeScreen)
            {
                arrayFram[1] = (byte)simpleScreen.SelectSC;
                arrayFram[2] = (byte)simpleScreen.SelectSR;
                arrayFram[3] = (byte)simpleScreen.SelectEC;
                arrayFram[4] = (byte)simpleScreen.SelectER;

                equipment.EquipmentSend(arrayFram);
                System.Threading.Thread.Sleep(dlytime);
                arrayFram[5] = 0x5B;
                equipment.EquipmentSend(arrayFram);
            }
            else
            {
                framSmallArray[1] = (byte)(simpleScreen.SelectSC * 16 + simpleScreen.SelectSR);
                framSmallArray[2] = (byte)(simpleScreen.SelectEC * 16 + simpleScreen.SelectER);

                equipment.EquipmentSend(framSmallArray);
                System.Threading.Thread.Sleep(dlytime);
                framSmallArray[3] = 0x5B;
                equipment.EquipmentSend(framSmallArray);
            }
        }
        void FrameSet_FormClosing(object sender, FormClosingEventArgs e)
        {
			MainForm.frameFlag = true;
        }
        
        void FrameChinese()
        {
            this.Text = "框架效果";
            label1.Text = "框架水平尺寸调节";
            label2.Text = "框架上下尺寸调节";
            btnFramSure.Text = "应用";
            btnFramReset.Text = "复位";
        }
        
        void FrameEnglish()
        {
            this.Text = "Frame Effect";
            label1.Text = "Horizontal Adjust";
            label2.Text = "Vertical Adjust";
            btnFramSure.Text = "Apply";
            btnFramReset.Text = "Reset";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameSet));
            this.trackFramLSize = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.trackFramUDSize = new System.Windows.Forms.TrackBar();
            this.btnFramReset = new System.Windows.Forms.Button();
            this.btnFramSure = new System.Windows.Forms.Button();
            this.labelL = new System.Windows.Forms.Label();
            this.labelUD = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackFramLSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackFramUDSize)).BeginInit();
            this.SuspendLayout();
            // 
            // trackFramLSize
            // 
            this.trackFramLSize.Location = new System.Drawing.Point(92, 46);
            this.trackFramLSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.trackFramLSize.Maximum = 100;
            this.trackFramLSize.Name = "trackFramLSize";
            this.trackFramLSize.Size = new System.Drawing.Size(343, 45);
            this.trackFramLSize.TabIndex = 0;
            this.trackFramLSize.Scroll += new System.EventHandler(this.showTrackFramSize);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Golos Text", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(103, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "框架水平尺寸调节";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Golos Text", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(103, 115);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "框架上下尺寸调节";
            // 
            // trackFramUDSize
            // 
            this.trackFramUDSize.Location = new System.Drawing.Point(92, 140);
            this.trackFramUDSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.trackFramUDSize.Maximum = 100;
            this.trackFramUDSize.Name = "trackFramUDSize";
            this.trackFramUDSize.Size = new System.Drawing.Size(343, 45);
            this.trackFramUDSize.TabIndex = 2;
            this.trackFramUDSize.Scroll += new System.EventHandler(this.showTrackFramSize);
            // 
            // btnFramReset
            // 
            this.btnFramReset.Image = ((System.Drawing.Image)(resources.GetObject("btnFramReset.Image")));
            this.btnFramReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFramReset.Location = new System.Drawing.Point(289, 204);
            this.btnFramReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFramReset.Name = "btnFramReset";
            this.btnFramReset.Size = new System.Drawing.Size(76, 38);
            this.btnFramReset.TabIndex = 4;
            this.btnFramReset.Text = "复位";
            this.btnFramReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFramReset.UseVisualStyleBackColor = true;
            this.btnFramReset.Click += new System.EventHandler(this.btnFramReset_Click);
            // 
            // btnFramSure
            // 
            this.btnFramSure.Image = ((System.Drawing.Image)(resources.GetObject("btnFramSure.Image")));
            this.btnFramSure.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFramSure.Location = new System.Drawing.Point(145, 205);
            this.btnFramSure.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFramSure.Name = "btnFramSure";
            this.btnFramSure.Size = new System.Drawing.Size(71, 38);
            this.btnFramSure.TabIndex = 5;
            this.btnFramSure.Text = "应用";
            this.btnFramSure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFramSure.UseVisualStyleBackColor = true;
            this.btnFramSure.Click += new System.EventHandler(this.btnFramSure_Click);
            // 
            // labelL
            // 
            this.labelL.AutoSize = true;
            this.labelL.Location = new System.Drawing.Point(230, 21);
            this.labelL.Name = "labelL";
            this.labelL.Size = new System.Drawing.Size(14, 15);
            this.labelL.TabIndex = 6;
            this.labelL.Text = "0";
            // 
            // labelUD
            // 
            this.labelUD.AutoSize = true;
            this.labelUD.Location = new System.Drawing.Point(230, 115);
            this.labelUD.Name = "labelUD";
            this.labelUD.Size = new System.Drawing.Size(14, 15);
            this.labelUD.TabIndex = 7;
            this.labelUD.Text = "0";
            // 
            // FrameSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(541, 272);
            this.Controls.Add(this.labelUD);
            this.Controls.Add(this.labelL);
            this.Controls.Add(this.btnFramSure);
            this.Controls.Add(this.btnFramReset);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.trackFramUDSize);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trackFramLSize);
            this.Font = new System.Drawing.Font("Golos Text", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "FrameSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "框架效果";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrameSet_FormClosing);
            this.Load += new System.EventHandler(this.FrameSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackFramLSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackFramUDSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
