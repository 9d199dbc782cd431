/*
 * A dialog with two 0–100 sliders that sends frame size values to a device through
 * Equipment.EquipmentSend, addressed to the area selected in SimpleScreen. Dragging a slider
 * copies both values into the labels. Apply sends two packets: the horizontal value, then after a
 * pause the vertical value with byte 0x5a changed to 0x5b. Reset zeroes the sliders and sends the
 * same pair with value 0. Load chooses Chinese or English texts from the constructor flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ScreenControl
{
	public class FrameSet : Form 		
	{
		private IContainer components;

		private TrackBar trackFramLSize;
		private Label label1;
		private Label label2;
		private TrackBar trackFramUDSize;

		private Button btnFramReset;
		private Button btnFramSure;

		private Label labelL;
		private Label labelUD;
		private SimpleScreen  simpleScreen;
		private Equipment  equipment;		
		/// <summary>
		/// Pause in milliseconds between the two sends; Thread.Sleep blocks the UI thread
		/// meanwhile.
		/// </summary>
		private readonly int dlytime= 100;
		private bool frameLanFlag = true;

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
			this.trackFramLSize.Location = new System.Drawing.Point(79, 37);
			this.trackFramLSize.Maximum = 100;
			this.trackFramLSize.Name = "trackFramLSize";
			this.trackFramLSize.Size = new System.Drawing.Size(294, 45);
			this.trackFramLSize.TabIndex = 0;
			this.trackFramLSize.Scroll += new System.EventHandler(this.showTrackFramSize);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(88, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(101, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "框架水平尺寸调节";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.Location = new System.Drawing.Point(88, 92);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(101, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "框架上下尺寸调节";
			// 
			// trackFramUDSize
			// 
			this.trackFramUDSize.Location = new System.Drawing.Point(79, 112);
			this.trackFramUDSize.Maximum = 100;
			this.trackFramUDSize.Name = "trackFramUDSize";
			this.trackFramUDSize.Size = new System.Drawing.Size(294, 45);
			this.trackFramUDSize.TabIndex = 2;
			this.trackFramUDSize.Scroll += new System.EventHandler(this.showTrackFramSize);
			// 
			// btnFramReset
			// 
			this.btnFramReset.Image = ((System.Drawing.Image)(resources.GetObject("btnFramReset.Image")));
			this.btnFramReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnFramReset.Location = new System.Drawing.Point(248, 163);
			this.btnFramReset.Name = "btnFramReset";
			this.btnFramReset.Size = new System.Drawing.Size(65, 30);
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
			this.btnFramSure.Location = new System.Drawing.Point(124, 164);
			this.btnFramSure.Name = "btnFramSure";
			this.btnFramSure.Size = new System.Drawing.Size(61, 30);
			this.btnFramSure.TabIndex = 5;
			this.btnFramSure.Text = "应用";
			this.btnFramSure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnFramSure.UseVisualStyleBackColor = true;
			this.btnFramSure.Click += new System.EventHandler(this.btnFramSure_Click);
			// 
			// labelL
			// 
			this.labelL.AutoSize = true;
			this.labelL.Location = new System.Drawing.Point(197, 17);
			this.labelL.Name = "labelL";
			this.labelL.Size = new System.Drawing.Size(11, 12);
			this.labelL.TabIndex = 6;
			this.labelL.Text = "0";
			// 
			// labelUD
			// 
			this.labelUD.AutoSize = true;
			this.labelUD.Location = new System.Drawing.Point(197, 92);
			this.labelUD.Name = "labelUD";
			this.labelUD.Size = new System.Drawing.Size(11, 12);
			this.labelUD.TabIndex = 7;
			this.labelUD.Text = "0";
			// 
			// FrameSet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(464, 218);
			this.Controls.Add(this.labelUD);
			this.Controls.Add(this.labelL);
			this.Controls.Add(this.btnFramSure);
			this.Controls.Add(this.btnFramReset);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.trackFramUDSize);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.trackFramLSize);
			this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FrameSet";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "框架效果";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrameSet_FormClosing);
			this.Load += new System.EventHandler(FrameSet_Load);
			((System.ComponentModel.ISupportInitialize)(this.trackFramLSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackFramUDSize)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// mainLanFlag true selects the Chinese texts when the form loads.
		/// </summary>
		public FrameSet(SimpleScreen  simpleS, Equipment    equip, bool mainLanFlag)
		{
			InitializeComponent();
			simpleScreen= simpleS;
			equipment= equip;
			frameLanFlag= mainLanFlag;			
		}
		
		private void FrameSet_Load(object sender, EventArgs e)
		{
			if(frameLanFlag)
			{
				this.FrameChinese();
			}
			else
			{
				this.FrameEnglish();
			}
		}
		private void showTrackFramSize(object sender, EventArgs e)
		{
			labelL.Text= trackFramLSize.Value.ToString();
			labelUD.Text= trackFramUDSize.Value.ToString();
		}
				
		private void btnFramSure_Click(object sender, EventArgs e)
		{						
			// Large-screen packet: start column, start row, end column and end row each get their
			// own byte.
			byte[] cmd= {0xd5, 0, 0, 0, 0, 0x5a, 0, 0xaa};
			byte[] ucmd= {0xd5, 0, 0, 0x5a, 0, 0xaa};
			if(simpleScreen.LargeScreen)
			{
				cmd[1]= (byte)simpleScreen.SelectSC;
				cmd[2]= (byte)simpleScreen.SelectSR;
				cmd[3]= (byte)simpleScreen.SelectEC;
				cmd[4]= (byte)simpleScreen.SelectER;
				// Slider maximum is 100, so the cast to byte cannot overflow.
				cmd[6]= (byte)trackFramLSize.Value;
				this.equipment.EquipmentSend(cmd);
				Thread.Sleep(dlytime);
				// Reuses the array, so the area bytes stay as set and only the marker and value
				// change.
				cmd[5]= 0x5b;
				cmd[6]= (byte)trackFramUDSize.Value;
				this.equipment.EquipmentSend(cmd);
			}
			else
			{
				// Packs column and row into one byte as high and low nibble, e.g. SC=2, SR=3 gives
				// 0x23; rows above 15 would spill into the column nibble.
				ucmd[1]= (byte)(simpleScreen.SelectSC*0x10+ simpleScreen.SelectSR);
                ucmd[2]= (byte)(simpleScreen.SelectEC*0x10+ simpleScreen.SelectER);
				ucmd[4]= (byte)trackFramLSize.Value;
				this.equipment.EquipmentSend(ucmd);
				Thread.Sleep(dlytime);
				ucmd[3]= 0x5b;
				ucmd[4]= (byte)trackFramUDSize.Value;
				this.equipment.EquipmentSend(ucmd);
			}
		}

		private void btnFramReset_Click(object sender, EventArgs e)
		{			
			byte[] cmd= {0xd5, 0, 0, 0, 0, 0x5a, 0, 0xaa};
			byte[] ucmd= {0xd5, 0, 0, 0x5a, 0, 0xaa};

			// Setting Value in code does not raise Scroll, so the labels are reset by hand.
			this.trackFramLSize.Value= 0;
			this.trackFramUDSize.Value= 0;
			this.labelL.Text= "0";
			this.labelUD.Text= "0";
			if(simpleScreen.LargeScreen)
			{
				cmd[1]= (byte)simpleScreen.SelectSC;
				cmd[2]= (byte)simpleScreen.SelectSR;
				cmd[3]= (byte)simpleScreen.SelectEC;
				cmd[4]= (byte)simpleScreen.SelectER;
				this.equipment.EquipmentSend(cmd);
				Thread.Sleep(dlytime);
				cmd[5]= 0x5b;
				this.equipment.EquipmentSend(cmd);
			}
			else
			{
                ucmd[1]= (byte)(simpleScreen.SelectSC*0x10+ simpleScreen.SelectSR);
                ucmd[2]= (byte)(simpleScreen.SelectEC*0x10+ simpleScreen.SelectER);
				this.equipment.EquipmentSend(ucmd);
				Thread.Sleep(dlytime);
                ucmd[3]= 0x5b;
				this.equipment.EquipmentSend(ucmd);
			}
		}

		private void FrameSet_FormClosing(object sender, FormClosingEventArgs e)
		{
			MainForm.frameFlag= true;
		}
		
		private void FrameChinese()
		{
			this.Text= "框架效果";
			this.label1.Text= "框架水平尺寸调节";
			this.label2.Text= "框架上下尺寸调节";			
			this.btnFramSure.Text= "应用";
			this.btnFramReset.Text= "复位";
		}

		private void FrameEnglish()
		{
			this.Text= "Frame Effect";
			this.label1.Text= "Horizontal Adjust";
			this.label2.Text= "Vertical Adjust";			
			this.btnFramSure.Text= "Apply";
			this.btnFramReset.Text= "Reset";
		}
	}
}
