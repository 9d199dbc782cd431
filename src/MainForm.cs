using System.Windows.Forms;
using System.IO.Ports;

namespace ScreenControl

{
	public partial class MainForm : Form
	{
        /// <summary>
        /// Set back to true by FrameSet_FormClosing whenever the frame window closes.
        /// </summary>
        public static bool frameFlag = true;
        private static byte modeFlag = 1;
        public static bool wordFlag = true;
        public static bool imgFlag = true;
	}
}
