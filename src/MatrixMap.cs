/*
 * Edits four grids of output numbers, one per matrix type (video, VGA, DVI, HDMI), each sized to
 * the screen's rows and columns. On load every cell is filled from the matching ProtocolInfo's
 * OutputMap, and on closing the cell values are parsed back into those same arrays. Cell editors
 * accept only digits and backspace, and a language flag picks Chinese or English captions.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;

namespace ScreenControl
{
    public partial class MatrixMap : Form
    {
        private SimpleScreen simpleScreen;
        private TextBox textBox;

        /// <summary>
        /// Reads prot[0] to prot[3], so prot needs at least four entries; index 0 is video, 1 VGA,
        /// 2 DVI and 3 HDMI throughout.
        /// </summary>
        public MatrixMap(ProtocolInfo[] prot, SimpleScreen simpleS, bool mainLanFlag)
        {
            InitializeComponent();
            for (int i = 0; i < 4; i++)
                protocolInfo[i] = prot[i];
            simpleScreen = simpleS;
            mapLanFlag = mainLanFlag;
        }

        private void MatrixMap_Load(object sender, EventArgs e)
        {
            // Rows and columns must be set before the loop below, which indexes every cell.
            videoMMap.RowCount = simpleScreen.RowNumber;
            videoMMap.ColumnCount = simpleScreen.ColumnNumber;
            vgaMMap.RowCount = simpleScreen.RowNumber;
            vgaMMap.ColumnCount = simpleScreen.ColumnNumber;
            dviMMap.RowCount = simpleScreen.RowNumber;
            dviMMap.ColumnCount = simpleScreen.ColumnNumber;
            hdmiMMap.RowCount = simpleScreen.RowNumber;
            hdmiMMap.ColumnCount = simpleScreen.ColumnNumber;
            for (int i = 0; i < simpleScreen.RowNumber; i++ )
            {
                for (int j = 0; j < simpleScreen.ColumnNumber;j++ )
                {
                    // OutputMap is read from index 1 in row-major order; for 2 columns, row 1
                    // column 0 maps to 1*2+0+1 = 3.
                    videoMMap.Rows[i].Cells[j].Value = protocolInfo[0].OutputMap[i * simpleScreen.ColumnNumber + j + 1];
                    vgaMMap.Rows[i].Cells[j].Value = protocolInfo[1].OutputMap[i * simpleScreen.ColumnNumber + j + 1];
                    dviMMap.Rows[i].Cells[j].Value = protocolInfo[2].OutputMap[i * simpleScreen.ColumnNumber + j + 1];
                    hdmiMMap.Rows[i].Cells[j].Value = protocolInfo[3].OutputMap[i * simpleScreen.ColumnNumber + j + 1];
                }
            }
            // True gives Chinese captions and false gives English.
            if (mapLanFlag)
                MatrixMapChinese();
            else
                MatrixMapEnglish();
        }

        private void MatrixMap_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box based editors get the key filter.
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                textBox = (TextBox)e.Control;
                // The grid reuses one editing box, so the filter is attached once.
                textBox.KeyPress -= new KeyPressEventHandler(textBox_KeyPress);
                textBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);
            }
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key code 8 is backspace; any other key that is not numeric is dropped by marking it
            // handled.
            if (!(char.IsNumber(e.KeyChar)||(e.KeyChar==8)))
            {
                e.Handled = true;
            }
        }

        private void MatrixMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Writes back with the same index formula used on load, so each cell returns to the
            // slot it came from.
            for (int i = 0; i < simpleScreen.RowNumber; i++)
            {
                for (int j = 0; j < simpleScreen.ColumnNumber; j++)
                {
                    // An empty cell, or one that is no int (a digit string past the Int32 range,
                    // other numerals), gives 0.
                    int.TryParse(Convert.ToString(videoMMap.Rows[i].Cells[j].Value), out protocolInfo[0].OutputMap[i * simpleScreen.ColumnNumber + j + 1]);
                    int.TryParse(Convert.ToString(vgaMMap.Rows[i].Cells[j].Value), out protocolInfo[1].OutputMap[i * simpleScreen.ColumnNumber + j + 1]);
                    int.TryParse(Convert.ToString(dviMMap.Rows[i].Cells[j].Value), out protocolInfo[2].OutputMap[i * simpleScreen.ColumnNumber + j + 1]);
                    int.TryParse(Convert.ToString(hdmiMMap.Rows[i].Cells[j].Value), out protocolInfo[3].OutputMap[i * simpleScreen.ColumnNumber + j + 1]);
                }
            }
        }

        /// <summary>
        /// Repeats the captions set in InitializeComponent, so a form built in English can be
        /// switched back.
        /// </summary>
        private void MatrixMapChinese()
        {
            this.Text = "矩阵输出设置";
            tabPage1.Text = "视频矩阵";
            tabPage2.Text = "VGA矩阵";
            tabPage3.Text = "DVI矩阵";
            tabPage4.Text = "HDMI矩阵";
        }

        private void MatrixMapEnglish()
        {
            this.Text = "Matrix Output Setting";
            tabPage1.Text = "Video Matrix";
            tabPage2.Text = "VGA Matrix";
            tabPage3.Text = "DVI Matrix";
            tabPage4.Text = "HDMI Matrix";
        }
    }
}
