/*
 * Lets the user add or delete a vendor's control protocol for one of four matrix types, storing
 * records through AccessFunction and keeping the matching vendor list on the owning MatrixSet in
 * step. The constructor takes the MatrixSet, the four ProtocolInfo slots and a language flag, and
 * Load then picks the first type and sets the captions in Chinese or English from that flag. Both
 * add buttons refuse a vendor already in the chosen type's list, then build the same 14-field
 * record, differing only in which nine boxes feed it and in the kind marker at the end. Delete
 * checks the stored record and also resets the slot and list selection that named the vendor.
 */
using ScreenControl.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ScreenControl
{
    public partial class AddPro : Form
    {
        /// <summary>
        /// Owning settings form whose four vendor lists are read and edited here, one per type:
        /// comMVP for video, comMRP for vga, comMDP for dvi and comMHP for hdmi.
        /// </summary>
        MatrixSet matrixSet;
        /// <summary>
        /// Protocol slots indexed like comMatrixType: 0 video, 1 vga, 2 dvi, 3 hdmi. Only the
        /// Delete handler reads or changes them.
        /// </summary>
        ProtocolInfo[] protocolInfo = new ProtocolInfo[4];
        /// <summary>
        /// True selects Chinese captions and plain MessageBox notices; false selects English
        /// captions, and most notices then go through MessageBoxLanguage dialogs.
        /// </summary>
        bool AddLanFlag = true;
        /// <summary>
        /// protocolI must hold at least four entries, or the copy below throws; only the first four
        /// are taken, one per matrix type.
        /// </summary>
        public AddPro(MatrixSet matrixS, ProtocolInfo[] protocolI,bool mainLanFlag)
        {
            InitializeComponent();
            matrixSet = matrixS;
            protocolInfo[0] = protocolI[0];
            protocolInfo[1] = protocolI[1];
            protocolInfo[2] = protocolI[2];
            protocolInfo[3] = protocolI[3];
            AddLanFlag = mainLanFlag;
        }

        /// <summary>
        /// The language is applied once here, so changing AddLanFlag after Load would not relabel
        /// the form.
        /// </summary>
        private void AddPro_Load(object sender, EventArgs e)
        {
            // Index 0 is "video". The box takes no typed text, so the type is always one of the four.
            comMatrixType.SelectedIndex = 0;
            if (AddLanFlag)
            {
                AddProChinese();
            }
            else
            {
                AddProEnglish();
            }
        }

        /// <summary>
        /// Deletes the record keyed vendor-type for the chosen type, then removes the vendor from
        /// that type's list on matrixSet and resets any selection or slot that named it.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // An empty vendor name does nothing and shows no message.
            if (textClientName.Text.Length > 0)
            {
                
                    // The fallback vendor name is refused with a notice, because the steps below
                    // reset the selection and the slot to that very name.
                    if (textClientName.Text != "Pelmedor(valvidor)")
                    {
                        // Built the same way as Pid[0] in the add handlers, so vendor ABC with
                        // type vga gives the key ABC-vga.
                        string protocolName = textClientName.Text + "-" + comMatrixType.Text + "";
                        DataTable dtClientProtocol = AccessFunction.GetClientProtocol(protocolName);
                    // Existence is judged by the stored rows, not by matrixSet's lists, so a
                    // vendor that is listed but has no stored record gets the not-exists notice.
                    if (dtClientProtocol.Rows.Count != 0)
                    {
                        AccessFunction.DeleteClientProtocol(textClientName.Text + "-" + comMatrixType.Text + "");
                        if (AddLanFlag)
                        {
                            MessageBox.Show(textClientName.Text + "-" + comMatrixType.Text + "协议删除完成！！！");
                        }
                        else
                        {
                            // Unlike the other English notices, this success message uses a plain
                            // MessageBox rather than MessageBoxLanguage.
                            MessageBox.Show(textClientName.Text + "-" + comMatrixType.Text + "Remove complete agreement！！！");
                        }
                        // Only the slot of the chosen matrix type falls back; the slots are in the
                        // box's order, video, vga, dvi, hdmi.
                        if (protocolInfo[comMatrixType.SelectedIndex].Client == textClientName.Text)
                        {
                            protocolInfo[comMatrixType.SelectedIndex].Client = "Pelmedor(valvidor)";
                        }
                        // Only the chosen matrix type's list drops the vendor; where it was that
                        // list's selection, the selection falls back first.
                        if (comMatrixType.Text == "video")
                        {
                            if (matrixSet.comMVP.Text == textClientName.Text)
                            {
                                matrixSet.comMVP.Text = "Pelmedor(valvidor)";
                            }
                            matrixSet.comMVP.Items.Remove(textClientName.Text);
                        }
                        if (comMatrixType.Text == "vga")
                        {
                            if (matrixSet.comMRP.Text == textClientName.Text)
                            {
                                matrixSet.comMRP.Text = "Pelmedor(valvidor)";
                            }
                            matrixSet.comMRP.Items.Remove(textClientName.Text);
                        }
                        if (comMatrixType.Text == "dvi")
                        {
                            if (matrixSet.comMDP.Text == textClientName.Text)
                            {
                                matrixSet.comMDP.Text = "Pelmedor(valvidor)";
                            }
                            matrixSet.comMDP.Items.Remove(textClientName.Text);
                        }
                        if (comMatrixType.Text == "hdmi")
                        {
                            if (matrixSet.comMHP.Text == textClientName.Text)
                            {
                                matrixSet.comMHP.Text = "Pelmedor(valvidor)";
                            }
                            matrixSet.comMHP.Items.Remove(textClientName.Text);
                        }
                    }
                    else
                    {
                        if (AddLanFlag)
                        {
                            MessageBox.Show("此协议不存在！！！");
                        }
                        else
                        {
                            string s = "This agreement does not exist！！！";
                            MessageBoxLanguage boxLanguage = new MessageBoxLanguage(s, "OK", "Cancel");
                            boxLanguage.ShowDialog(this);
                        }
                    }
                    }
                    else
                    {
                        if (AddLanFlag)
                        {
                            MessageBox.Show("此协议不能删除！！！");
                        }
                        else
                        {
                            string s = "This agreement can not be deleted！！！";
                            MessageBoxLanguage boxLanguage = new MessageBoxLanguage(s,"OK","Cancel");
                            boxLanguage.ShowDialog(this);
                        }

                    }
               
            }

        }

        /// <summary>
        /// Adds a string-type protocol: after the duplicate check it stores the nine textcode boxes
        /// plus the digit-format code, then lists the vendor under the chosen type.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Stays false unless a scan below finds the name.
            bool clientExists = false;
            // An empty vendor name is ignored with no message.
            if (textClientName.Text.Length > 0)
            {
                // Only the chosen type's list is scanned, with exact, case-sensitive comparison,
                // so the same vendor may be added once under each of the four types.
                if (comMatrixType.Text == "video")
                {
                    for (int i = 0; i < matrixSet.comMVP.Items.Count; i++)
                    {
                        if (matrixSet.comMVP.Items[i].ToString() == textClientName.Text)
                        {
                           clientExists=true;
                            break;
                        }
                    }
                  
                }
                if (comMatrixType.Text == "vga")
                {
                    for (int i = 0; i < matrixSet.comMRP.Items.Count; i++)
                    {
                        if (matrixSet.comMRP.Items[i].ToString() == textClientName.Text)
                        {
                            clientExists = true;
                            break;
                        }
                    }
                    
                }
                if (comMatrixType.Text == "dvi")
                {
                    for (int i = 0; i < matrixSet.comMDP.Items.Count; i++)
                    {
                        if (matrixSet.comMDP.Items[i].ToString() == textClientName.Text)
                        {
                            clientExists = true;
                            break;
                        }
                    }
                  
                }
                if (comMatrixType.Text == "hdmi")
                {
                    for (int i = 0; i < matrixSet.comMHP.Items.Count; i++)
                    {
                        if (matrixSet.comMHP.Items[i].ToString() == textClientName.Text)
                        {
                            clientExists = true;
                            break;
                        }
                    }
                   
                }
                
                // The duplicate check uses matrixSet's lists, not the store, so a stored key whose
                // vendor is missing from the list is still passed to the insert.
                if (!clientExists)
                {
                    // Record layout: 0 key, 1 type, 2 vendor, 3 to 11 the nine code boxes in
                    // order, 12 digit-format code, 13 kind marker. Empty boxes are stored as empty
                    // strings.
                    string[] Pid = new string[14];
                    Pid[0] = textClientName.Text + "-" + comMatrixType.Text;
                    Pid[1] = comMatrixType.Text;
                    Pid[2] = textClientName.Text;
                    Pid[3] = textcode1.Text;
                    Pid[4] = textcode2.Text;
                    Pid[5] = textcode3.Text;
                    Pid[6] = textcode4.Text;
                    Pid[7] = textcode5.Text;
                    Pid[8] = textcode6.Text;
                    Pid[9] = textcode7.Text;
                    Pid[10] = textcode8.Text;
                    Pid[11] = textcode9.Text;
                    // Format code is 2 for the 00..09 mode and 1 for the 0..9 mode, followed by
                    // whatever digits textBox1 holds. For example, 00..09 with 01 typed gives 201,
                    // and an empty box gives just 2.
                    Pid[12] = radioNN.Checked ? "2" : "1";
                    Pid[12] = Pid[12] + textBox1.Text;
                    // The string kind writes 1 here, and btnAddHex writes 2.
                    Pid[13] = "1";//用来标志协议类型
                    // The list on matrixSet is updated only after this call returns, so if the
                    // insert throws, the list keeps its old items.
                    AccessFunction.InsertClientProtocol(Pid);
                    if (comMatrixType.Text == "video")
                    {
                        matrixSet.comMVP.Items.Add(textClientName.Text);
                    }
                    if (comMatrixType.Text == "vga")
                    {
                        matrixSet.comMRP.Items.Add(textClientName.Text);
                    }
                    if (comMatrixType.Text == "dvi")
                    {
                        matrixSet.comMDP.Items.Add(textClientName.Text);
                    }
                    if (comMatrixType.Text == "hdmi")
                    {
                        matrixSet.comMHP.Items.Add(textClientName.Text);
                    }
                    if (AddLanFlag)
                    {
                        MessageBox.Show("添加协议完成！！！");
                    }
                    else
                    {
                        string s = "Completion of the addition protocol！！！";
                        MessageBoxLanguage boxLanguage = new MessageBoxLanguage(s, "OK", "Cancel");
                        boxLanguage.ShowDialog(this);
                    }
                }
                else
                {
                    if (AddLanFlag)
                    {
                        MessageBox.Show("协议重复！！！");
                    }
                    else
                    {
                        string s = "Repeat agreement！！！";
                        MessageBoxLanguage boxLanguage = new MessageBoxLanguage(s, "OK", "Cancel");
                        boxLanguage.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a HEX-type protocol the same way btnAdd_Click does, but takes the nine textc boxes,
        /// checks the first one's length, uses a fixed format prefix and writes kind 2.
        /// </summary>
        private void btnAddHex_Click(object sender, EventArgs e)
        {
            bool clientExists = false;
            if (textClientName.Text.Length > 0)
            {
                // Same per-type duplicate scan as the string handler, with the same exact,
                // case-sensitive comparison.
                if (comMatrixType.Text == "video")
                {
                    for (int i = 0; i < matrixSet.comMVP.Items.Count; i++)
                    {
                        if (matrixSet.comMVP.Items[i].ToString() == textClientName.Text)
                        {
                            clientExists = true;
                            break;
                        }
                    }
                }
                if (comMatrixType.Text == "vga")
                {
                    for (int i = 0; i < matrixSet.comMRP.Items.Count; i++)
                    {
                        if (matrixSet.comMRP.Items[i].ToString() == textClientName.Text)
                        {
                            clientExists = true;
                            break;
                        }
                    }
                }
                if (comMatrixType.Text == "dvi")
                {
                    for (int i = 0; i < matrixSet.comMDP.Items.Count; i++)
                    {
                        if (matrixSet.comMDP.Items[i].ToString() == textClientName.Text)
                        {
                            clientExists = true;
                            break;
                        }
                    }
                }
                if (comMatrixType.Text == "hdmi")
                {
                    for (int i = 0; i < matrixSet.comMHP.Items.Count; i++)
                    {
                        if (matrixSet.comMHP.Items[i].ToString() == textClientName.Text)
                        {
                            clientExists = true;
                            break;
                        }
                    }
                }
                
                if (!clientExists)
                {
                    string[] Pid = new string[14];
                    Pid[0] = textClientName.Text + "-" + comMatrixType.Text;
                    Pid[1] = comMatrixType.Text;
                    Pid[2] = textClientName.Text;
                    Pid[3] = textc1.Text;
                    // Only the first field must have an even number of characters. A0 passes,
                    // while A01 is refused and nothing is stored. Fields 2 to 9 are taken as
                    // typed.
                    if (Pid[3].Length % 2 != 0)
                    {
                        if (AddLanFlag)
                        {
                            MessageBox.Show("输入错误,请重新输入");
                        }
                        else
                        {
                            string s= "Input errors, please re-enter";
                            MessageBoxLanguage boxLanguage = new MessageBoxLanguage(s, "OK", "Cancel");
                            boxLanguage.ShowDialog(this);
                        }
                        // Leaves before any insert or list change, so the user can correct the
                        // field and press Add again.
                        return;
                    }
                    Pid[4] = textc2.Text;
                    Pid[5] = textc3.Text;
                    Pid[6] = textc4.Text;
                    Pid[7] = textc5.Text;
                    Pid[8] = textc6.Text;
                    Pid[9] = textc7.Text;
                    Pid[10] = textc8.Text;
                    Pid[11] = textc9.Text;
                    // HEX records offer no 00..09 or 0..9 choice, so the code always starts with 1
                    // and then adds textBox2's digits. For example, 01 typed gives 101.
                    Pid[12] = "1";
                    Pid[12] = Pid[12] + textBox2.Text;
                    Pid[13] = "2";//用来标志协议类型
                    AccessFunction.InsertClientProtocol(Pid);
                    if (comMatrixType.Text == "video")
                    {
                        matrixSet.comMVP.Items.Add(textClientName.Text);
                    }
                    if (comMatrixType.Text == "vga")
                    {
                        matrixSet.comMRP.Items.Add(textClientName.Text);
                    }
                    if (comMatrixType.Text == "dvi")
                    {
                        matrixSet.comMDP.Items.Add(textClientName.Text);
                    }
                    if (comMatrixType.Text == "hdmi")
                    {
                        matrixSet.comMHP.Items.Add(textClientName.Text);
                    }
                    if (AddLanFlag)
                    {
                        MessageBox.Show("添加协议完成！！！");
                    }
                    else
                    {
                        string s= "Completion of the addition protocol！！！";
                        MessageBoxLanguage boxLanguage = new MessageBoxLanguage(s, "OK", "Cancel");
                        boxLanguage.ShowDialog(this);
                    }
                }
                else
                {
                    if (AddLanFlag)
                    {
                        MessageBox.Show("协议重复！！！");
                    }
                    else
                    {
                        string s = "Repeat agreement！！！";
                        MessageBoxLanguage boxLanguage = new MessageBoxLanguage(s, "OK", "Cancel");
                        boxLanguage.ShowDialog(this);
                    }
                }
            }
        }
        // 设置TextBox只能输入数字
        private void LimitNumber(object sender, KeyPressEventArgs e)
        {
            // Accepts any character that char.IsNumber reports as numeric, plus backspace (code 8)
            // so typed digits can still be erased; all other keys are swallowed. The length is not
            // limited, so more than two digits can be typed.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Sets the same captions as AddProEnglish, in Chinese. Most match the designer defaults,
        /// so this mainly matters if the captions were changed before it runs.
        /// </summary>
        private void AddProChinese()
        {
            Text = "添加协议";
            label1.Text = "矩阵类型";
            label2.Text = "厂商名";
            btnDel.Text = "删除";
            label4.Text = "特殊字符串：#id表示矩阵id，#in表示输入通道，#out表示输出通道";
            groupBox1.Text = "字符串类型协议";
            label5.Text = "数字0到9格式选择:";
            radioNN.Text = "00..09模式";
            radioN.Text = "0..9模式";
            label7.Text = "填入两个数字0或1:";
            btnAdd.Text = "添加";
            label3.Text = "例：协议格式为PH(头码)，ID（#id），SW（操作码），in(#in),out(#out),NT(结束码)；文本框填：PH  #id  SW  #in  #out  NT；多余文本框留空";
            groupBox2.Text = "HEX类型协议";
            label8.Text = "填入两个数字0或1:";
            btnAddHex.Text = "添加";
            label6.Text = "Tips：可填入公式,提供出c1..c9作为变量分别代表数据框1--9内的数据;#inh #inl #outh #outl分别代表输入输出高低位";
        }
        /// <summary>
        /// The English captions use \r\n to split the longer texts over two lines, because the
        /// wording is longer than the Chinese it replaces in the same auto-sized labels.
        /// </summary>
        private void AddProEnglish()
        {
            this.Text = "Add Protocol";
            label1.Text = "Matrix\r\nType";
            label2.Text = "Firm";
            btnDel.Text = "Delete";
            label4.Text = "Special string: #id representation matrix id, # in denotes an \r\ninput channel, # out represents the output channel";
            groupBox1.Text = "String Type Protocol";
            label5.Text = "Digital Format\r\nSelect 0-9:";
            radioNN.Text = "00..09 Mode";
            radioN.Text = "0..9 Mode";
            label7.Text = "Fill two digits\r\n0 or 1:";
            btnAdd.Text = "Add";
            label3.Text = "Example: protocol format PH (first code), ID (#id), SW (opcode), in (#in), out (#out), NT (end code); \r\nfill the text box: PH #id SW # in #out NT; superfluous text box blank";
            groupBox2.Text = "HEX Type Protocol";
            label8.Text = "Fill two digits\r\n0 or 1::";
            btnAddHex.Text = "Add";
            label6.Text = "Tips：Can be filled with formula, provided the data within 1--9 c1..c9\r\nas a variable representing the data frame; #inh #inl #outh #outl represent the input and output high-low";
        }
    }
}
