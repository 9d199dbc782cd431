/*
 * Lets the user pick a vendor protocol for each of four matrix types. On load, each combo is
 * filled with the names `AccessFunction.GetClientName` returns for its type and shows the current
 * Client of the matching `protocolInfo` entry. Choosing an entry writes the Client straight into
 * that array. The array is the caller's own, and the same array is passed to the `AddPro` and
 * `MatrixMap` dialogs, so edits are seen there with no save step. `lanFlag` true gives Chinese
 * captions, false English.
 */
using System;
using System.Windows.Forms;

namespace ScreenControl
{
    public partial class MatrixSet : Form
    {
        /// <summary>
        /// The main form's four protocols, in the order video, VGA, DVI, HDMI; the combos at the
        /// same index choose their vendor.
        /// </summary>
        private ProtocolInfo[] protocolInfo;
        private SimpleScreen simpleScreen;
        private bool lanFlag = true;
        /// <summary>
        /// Index i here, in `Combos()` and in `protocolInfo` must name the same matrix type, so the
        /// three orders must stay in step.
        /// </summary>
        private static readonly string[] matrixTypes = { "video", "vga", "dvi", "hdmi" };

        public MatrixSet(ProtocolInfo[] protocolI, SimpleScreen simpleS, bool mainLanFlag)
        {
            InitializeComponent();
            protocolInfo = protocolI;
            simpleScreen = simpleS;
            lanFlag = mainLanFlag;
        }

        /// <summary>
        /// Builds a new array on each call; the selection handler depends on its order to map a
        /// sender back to an index.
        /// </summary>
        private ComboBox[] Combos()
        {
            return new ComboBox[] { comMVP, comMRP, comMDP, comMHP };
        }

        private void MatrixSet_Load(object sender, EventArgs e)
        {
            ComboBox[] combos = Combos();
            // The fixed count of 4 requires `protocolInfo` to hold at least four entries.
            for (int i = 0; i < 4; i++)
            {
                combos[i].Items.AddRange(AccessFunction.GetClientName(matrixTypes[i]).ToArray());
                combos[i].Text = protocolInfo[i].Client;
                // The handler is attached only after Text is set, so filling the combo never
                // writes back into `protocolInfo`.
                combos[i].SelectedIndexChanged += new EventHandler(this.comProtocol_SelectedIndexChanged);
            }
            if (lanFlag)
            {
                MatrixSetChinese();
            }
            else
            {
                MatrixSetEnglish();
            }
        }

        //选择厂商协议
        private void comProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For example, `comMDP` gives index 2, so the DVI entry `protocolInfo[2]` is updated.
            int i = Array.IndexOf(Combos(), sender);
            protocolInfo[i].Client = ((ComboBox)sender).Text;
        }

        private void btnAddPro_Click(object sender, EventArgs e)
        {
            new AddPro(this, protocolInfo, lanFlag).ShowDialog(this);
        }

        private void btnMatrixMap_Click(object sender, EventArgs e)
        {
            new MatrixMap(protocolInfo, simpleScreen, lanFlag).ShowDialog(this);
        }

        private void MatrixSetChinese()
        {
            this.Text = "矩阵设置";
            labelVideo.Text = "视频矩阵协议";
            labelVga.Text = "VGA矩阵协议";
            labelDvi.Text = "DVI矩阵协议";
            labelHdmi.Text = "HDMI矩阵协议";
            btnAddPro.Text = "添加协议";
            btnMatrixMap.Text = "输出设置";
        }

        private void MatrixSetEnglish()
        {
            this.Text = "Matrix Setting";
            labelVideo.Text = "Video Matrix";
            labelVga.Text = "VGA Matrix";
            labelDvi.Text = "DVI Matrix";
            labelHdmi.Text = "HDMI Matrix";
            btnAddPro.Text = "Add Protocol";
            btnMatrixMap.Text = "Output Setting";
        }
    }
}
