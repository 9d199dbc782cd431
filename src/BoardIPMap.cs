/*
 * Shows a dialog that maps board IPs onto a grid sized to the main form's screen rows and columns,
 * with the IPs listed in a tree on the left. On load the grid is filled from the stored mappings
 * when GetSaveInfo.GetM628IP returns any. Otherwise the passed IPs are laid out row by row and
 * each placement is saved. Dragging a tree node onto a cell labels that cell with the IP, clears
 * that IP from any other cell and saves the new zero-based "row-col" position. Cell labels are
 * one-based, so row index 1, column index 2 reads "2-3".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ScreenControl
{
    public partial class BoardIPMap : Form
    {
        /// <summary>
        /// Read only for simpleScreen's row and column counts, which set the grid's size here and
        /// bound the drop handler's loops.
        /// </summary>
        private MainForm mainform;
        /// <summary>
        /// Holds the caller's list object itself, not a copy, so its order is the order used when
        /// nothing is stored.
        /// </summary>
        List<string> ipMapList = new List<string>();
        /// <summary>
        /// Stored entries, read as an IP before "!" and a zero-based "row-col" after it; reloaded
        /// on each ScreenSet.
        /// </summary>
        List<string> getIPList = new List<string>();
 
        public BoardIPMap(MainForm mainForm, List<string> ipList)
        {
            InitializeComponent();
            this.ipMapList = ipList;
            this.mainform = mainForm;
        }

        /// <summary>
        /// Builds the grid first, then adds one tree node per passed IP, in list order, to serve as
        /// drag sources.
        /// </summary>
        private void BoardIPMap_Load(object sender, EventArgs e)
        {
            int rowNumber = 0;
            int columnNumber = 0;
             rowNumber = mainform.simpleScreen.RowNumber;
             columnNumber = mainform.simpleScreen.ColumnNumber;
             ScreenSet(rowNumber, columnNumber);

             for (int i = 0; i < ipMapList.Count; i++)
             {
                 TreeNode node = new TreeNode();
                 node.Text = ipMapList[i];
                 this.tvwIP.Nodes.Add(node);
             }
        }

        private void ScreenSet(int rowNumber, int columnNumber)
        {
            int width;
            int height;
            String name = "";
            String IPContent = "";
            String IPAddress = "";
            String rowNumberAdress = "";
            String columnNumberAdress = "";
            int rowNumb = 0;
            int columnNumb = 0;

            int rowStart = 0;
            int rowEnd = 0;
            int columnStart = 0;
            int columnEnd = 0;

            getIPList = GetSaveInfo.GetM628IP();

            // Cells share the panel evenly, less a 5-pixel margin: a panel 560 wide with 4 columns
            // gives (560 - 5) / 4 = 138 pixels per column, the remainder dropped by integer
            // division.
            width = (panel1.Width - 5) / columnNumber;
            height = (panel1.Height - 5) / rowNumber;

            this.screenMap.RowCount = rowNumber;
            this.screenMap.ColumnCount = columnNumber;

            for (int i = 0; i < rowNumber; i++)
            {
                this.screenMap.Rows[i].Height = height;
            }
            for (int j = 0; j < columnNumber; j++)
            {
                this.screenMap.Columns[j].Width = width;
            }

            if (getIPList.Count>0)
            {
                //初始化表格
                for (int i = 0; i < rowNumber; i++)
                {
                    for (int j = 0; j < columnNumber; j++)
                    {
                        name = (i + 1).ToString() + "-" + (j + 1).ToString();
                        this.screenMap.Rows[i].Cells[j].Value = name;
                    }
                }
                
                for (int i = 0; i < getIPList.Count; i++)
                {
                    for (int j = 0; j < ipMapList.Count; j++)
                    {
                        IPAddress = getIPList[i].Substring(0, getIPList[i].IndexOf("!"));
                        if (IPAddress == ipMapList[j])
                        {
                            if (getIPList[i].Contains("!") && getIPList[i].Contains("-"))
                            {
                                IPContent = getIPList[i];
                                rowStart = IPContent.IndexOf("!") + 1;
                                rowEnd = IPContent.IndexOf("-");
                                columnStart = IPContent.IndexOf("-") + 1;
                                columnEnd = IPContent.Length;
                                rowNumberAdress = IPContent.Substring(rowStart, rowEnd - rowStart);
                                columnNumberAdress = IPContent.Substring(columnStart, columnEnd - columnStart);

                                // A position is used only when both parts start with a digit and
                                // fall inside the grid; otherwise the cell keeps its plain label.
                                if ((rowNumberAdress != "") && (columnNumberAdress != "") && (char.IsNumber(rowNumberAdress, 0)) && (char.IsNumber(columnNumberAdress, 0)))
                                {
                                    rowNumb = int.Parse(rowNumberAdress);
                                    columnNumb = int.Parse(columnNumberAdress);
                                    if (rowNumb <= rowNumber - 1)
                                    {
                                        if (columnNumb <= columnNumber - 1)
                                        {
                                            this.screenMap.Rows[rowNumb].Cells[columnNumb].Value = ((rowNumb + 1).ToString() + "-" + (columnNumb + 1).ToString() + "\n" + IPContent.Substring(0, IPContent.IndexOf("!")));
                                        }       
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // With nothing stored, GetSaveInfo.DelM628IP is called, then each cell in turn
                // takes the next passed IP and that placement is saved.
                GetSaveInfo.DelM628IP();
                //初始化表格
                for (int i = 0; i < rowNumber; i++)
                {
                    for (int j = 0; j < columnNumber; j++)
                    {
                        // IPs fill the grid row by row: with 3 columns, cell (1, 2) takes
                        // ipMapList[1 * 3 + 2] = ipMapList[5]; cells past the list's end keep only
                        // their label.
                        if (ipMapList.Count >= (i * mainform.simpleScreen.ColumnNumber + j + 1))
                        {
                            name = (i + 1).ToString() + "-" + (j + 1).ToString();
                            this.screenMap.Rows[i].Cells[j].Value = name + "\n" +ipMapList[i * mainform.simpleScreen.ColumnNumber + j];
                            // Saved zero-based, the same form the stored branch parses and the
                            // drop handler writes.
                            GetSaveInfo.SaveM628IP(ipMapList[i * mainform.simpleScreen.ColumnNumber + j], i + "-" + j);
                        }
                        else
                        {
                            name = (i + 1).ToString() + "-" + (j + 1).ToString();
                            this.screenMap.Rows[i].Cells[j].Value = name;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only a left-button drag starts a move; the TreeNode itself is the drag data, which
        /// screenMap_DragDrop looks for by type.
        /// </summary>
        private void tvwIP_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.tvwIP.SelectedNode = (TreeNode)e.Item;
                this.DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// e.X and e.Y are screen coordinates, so they are turned into grid client coordinates
        /// before hit-testing; a drop outside a cell does nothing.
        /// </summary>
        private void screenMap_DragDrop(object sender, DragEventArgs e)
        {
            int index = 0;
            int columnIndex = 0;
            TreeNode node = null;
            bool isFound;
            string ipString = "";

            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                node = (TreeNode)e.Data.GetData(typeof(TreeNode));
                DataGridView dgv = (DataGridView)sender;
                DataGridView.HitTestInfo hit;
                Point p = new Point();
                p.X = e.X;
                p.Y = e.Y;
                Point p2 = screenMap.PointToClient(p);
                hit = dgv.HitTest(p2.X, p2.Y);
                if (hit.Type == DataGridViewHitTestType.Cell)
                {
                    index = hit.RowIndex;
                    columnIndex = hit.ColumnIndex;
                    // The target cell takes the label and the IP. The loop below then resets every
                    // other cell ending in that IP to its plain label, so an IP shows in one cell
                    // at most. It reads each cell's Value, which ScreenSet has set for all cells.
                    this.screenMap.Rows[index].Cells[columnIndex].Value = ((index + 1).ToString() + "-" + (columnIndex + 1).ToString() + "\n" + node.Text);
                    //判断scree列表中有没有相同的ip，有相同的则清空对应值
                    for (int i = 0; i < mainform.simpleScreen.RowNumber; i++)
                    {
                        for (int j = 0; j < mainform.simpleScreen.ColumnNumber; j++)
                        {
                            if (i != index || j != columnIndex)
                            {
                                // Matched as the whole IP after the label, so 127.0.0.1 leaves 127.0.0.10.
                                if (this.screenMap.Rows[i].Cells[j].Value.ToString().EndsWith("\n" + node.Text))
                                {
                                    this.screenMap.Rows[i].Cells[j].Value = (i + 1).ToString() + "-" + (j + 1).ToString();
                                }
                            }
                        }
                    }
                    // The position is zero-based, for example "1-2" for the cell labelled "2-3";
                    // SaveM628IP is called only when GetSaveIP returns false for this IP and
                    // position.
                    ipString = index.ToString() + "-" + columnIndex.ToString();
                    isFound = GetSaveInfo.GetSaveIP(node.Text, ipString);
                    if (!isFound)
                    {
                        GetSaveInfo.SaveM628IP(node.Text, ipString);
                    }
                }
            }
        }

        /// <summary>
        /// Accepts any dragged data as a move; the type check is left to DragDrop.
        /// </summary>
        private void screenMap_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = System.Windows.Forms.DragDropEffects.Move;
        }
    }
}
