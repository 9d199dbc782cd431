using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ScreenControl
{
    public partial class AddPro : Form
    {
        /// <summary>
        /// The four slots are copied from the caller's array one by one. Changes made here to a
        /// slot's Client reach the caller only if ProtocolInfo is a reference type.
        /// </summary>
        private ProtocolInfo[] protocolInfo = new ProtocolInfo[4];
        MatrixSet matrixSet;
        private bool AddLanFlag = true;
        /// <summary>
        /// mainLanFlag chooses the language: true means Chinese and false means English. The
        /// caller's array must hold at least four entries.
        /// </summary>
        public AddPro(MatrixSet matrixS, ProtocolInfo[] protocolI, bool mainLanFlag)
        {
            InitializeComponent();
            matrixSet = matrixS;
            protocolInfo[0] = protocolI[0];
            protocolInfo[1] = protocolI[1];
            protocolInfo[2] = protocolI[2];
            protocolInfo[3] = protocolI[3];
            AddLanFlag = mainLanFlag;
        }
        private void AddPro_Load(object sender, EventArgs e)
        {
            // Selecting the first type, video, on load means the buttons never start with an empty
            // matrix type.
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
        private void btnDel_Click(object sender, EventArgs e)
        {
            // An empty vendor name makes this handler return without any message.
            if (textClientName.Text.Length > 0)
            {
                // This entry name is the fallback that the deleted protocol's users are switched
                // to below, so it must not be deleted itself.
                if (textClientName.Text != "Pelmedor(valvidor)")
                {
                    // Deletion goes ahead only when the store returns at least one row for this
                    // key. Otherwise only a "does not exist" message is shown.
                    DataTable protocols = AccessFunction.GetClientProtocol(textClientName.Text + "-" + comMatrixType.Text);
                    if (protocols.Rows.Count != 0)
                    {
                        AccessFunction.DeleteClientProtocol(textClientName.Text + "-" + comMatrixType.Text);
                        if (AddLanFlag)
                        {
                            MessageBox.Show(textClientName.Text + "-" + comMatrixType.Text + "协议删除完成！！！");
                        }
                        else
                        {
                            MessageBox.Show(textClientName.Text + "-" + comMatrixType.Text + "Remove complete agreement！！！");
                        }
                        // Every protocolInfo slot that used this vendor falls back to the default
                        // entry. The check is by client name alone, so it does not depend on the
                        // selected matrix type.
                        for (int i = 0; i < 4; i++)
                        {
                            if (protocolInfo[i].Client == textClientName.Text)
                            {
                                protocolInfo[i].Client = "Pelmedor(valvidor)";
                            }
                        }
                        // A name is removed from a settings combo only while it is the selected
                        // text there. The default text is set before the removal so the combo does
                        // not show a name that has just been deleted.
                        if (matrixSet.comMVP.Text == textClientName.Text)
                        {
                            matrixSet.comMVP.Text = "Pelmedor(valvidor)";
                            matrixSet.comMVP.Items.Remove(textClientName.Text);
                        }
                        if (matrixSet.comMRP.Text == textClientName.Text)
                        {
                            matrixSet.comMRP.Text = "Pelmedor(valvidor)";
                            matrixSet.comMRP.Items.Remove(textClientName.Text);
                        }
                        if (matrixSet.comMDP.Text == textClientName.Text)
                        {
                            matrixSet.comMDP.Text = "Pelmedor(valvidor)";
                            matrixSet.comMDP.Items.Remove(textClientName.Text);
                        }
                        if (matrixSet.comMHP.Text == textClientName.Text)
                        {
                            matrixSet.comMHP.Text = "Pelmedor(valvidor)";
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
                            string mess = "This agreement does not exist！！！";
                            // In English mode a MessageBoxLanguage dialog with English button
                            // captions is used. In Chinese mode the plain MessageBox is used.
                            MessageBoxLanguage messageBoxLanguage = new MessageBoxLanguage(mess, "OK", "Cancel");
                            messageBoxLanguage.ShowDialog(this);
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
                        string mess = "This agreement can not be deleted！！！";
                        MessageBoxLanguage messageBoxLanguage = new MessageBoxLanguage(mess, "OK", "Cancel");
                        messageBoxLanguage.ShowDialog(this);
                    }
                }
            }
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            bool fl = false;
            // An empty vendor name makes this handler return silently. Nothing is checked or
            // stored.
            if (textClientName.Text.Length > 0)
            {
                // The type strings must match the items added to comMatrixType in the designer.
                // Any other text typed into the combo matches no list, so nothing counts as a
                // duplicate and the new name is added to no list.
                if (comMatrixType.Text == "video")
                {
                    for (int i = 0; i < matrixSet.comMVP.Items.Count; i++)
                    {
                        if (matrixSet.comMVP.Items[i].ToString() == textClientName.Text)
                        {
                            fl = true;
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
                            fl = true;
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
                            fl = true;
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
                            fl = true;
                            break;
                        }
                    }
                }
                // The duplicate check uses only the name list of the matrix settings combo for the
                // selected type. The same vendor name can be added once per type, because the key
                // includes the type.
                if (!fl)
                {
                    string[] protocol = new string[14];
                    // The record key is the vendor name and matrix type joined by a hyphen, for
                    // example "Acme-vga". btnDel_Click rebuilds the same key to look the record
                    // up, so both places must build it the same way.
                    protocol[0] = textClientName.Text + "-" + comMatrixType.Text;
                    protocol[1] = comMatrixType.Text;
                    protocol[2] = textClientName.Text;
                    protocol[3] = textcode1.Text;
                    protocol[4] = textcode2.Text;
                    protocol[5] = textcode3.Text;
                    protocol[6] = textcode4.Text;
                    protocol[7] = textcode5.Text;
                    protocol[8] = textcode6.Text;
                    protocol[9] = textcode7.Text;
                    protocol[10] = textcode8.Text;
                    protocol[11] = textcode9.Text;
                    // The first character of this field records the digit format: "2" for the
                    // two-digit 00..09 mode, "1" for the single-digit 0..9 mode. The two digits
                    // typed in textBox1 follow it, so radioNN with "01" stores "201".
                    protocol[12] = radioNN.Checked ? "2" : "1";
                    protocol[12] = protocol[12] + textBox1.Text;
                    protocol[13] = "1";
                    // The combo list is updated only after the insert call. If the insert throws,
                    // no name is added to the settings list.
                    AccessFunction.InsertClientProtocol(protocol);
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
                        string mess = "Completion of the addition protocol！！！";
                        MessageBoxLanguage messageBoxLanguage = new MessageBoxLanguage(mess, "OK", "Cancel");
                        messageBoxLanguage.ShowDialog(this);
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
                        string mess = "Repeat agreement！！！";
                        MessageBoxLanguage messageBoxLanguage = new MessageBoxLanguage(mess, "OK", "Cancel");
                        messageBoxLanguage.ShowDialog(this);
                    }
                }
            }
        }
        private void btnAddHex_Click(object sender, EventArgs e)
        {
            bool fl = false;
            if (textClientName.Text.Length > 0)
            {
                if (comMatrixType.Text == "video")
                {
                    for (int i = 0; i < matrixSet.comMVP.Items.Count; i++)
                    {
                        if (matrixSet.comMVP.Items[i].ToString() == textClientName.Text)
                        {
                            fl = true;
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
                            fl = true;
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
                            fl = true;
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
                            fl = true;
                            break;
                        }
                    }
                }
                if (!fl)
                {
                    string[] protocol = new string[14];
                    protocol[0] = textClientName.Text + "-" + comMatrixType.Text;
                    protocol[1] = comMatrixType.Text;
                    protocol[2] = textClientName.Text;
                    protocol[3] = textc1.Text;
                    // Only the first hex field is checked: an odd character count cannot form
                    // whole bytes, so the add stops here before anything is written to the store
                    // or the lists.
                    if (protocol[3].Length % 2 != 0)
                    {
                        if (AddLanFlag)
                        {
                            MessageBox.Show("输入错误,请重新输入");
                        }
                        else
                        {
                            string mess = "Input errors, please re-enter";
                            MessageBoxLanguage messageBoxLanguage = new MessageBoxLanguage(mess, "OK", "Cancel");
                            messageBoxLanguage.ShowDialog(this);
                        }
                        return;
                    }
                    protocol[4] = textc2.Text;
                    protocol[5] = textc3.Text;
                    protocol[6] = textc4.Text;
                    protocol[7] = textc5.Text;
                    protocol[8] = textc6.Text;
                    protocol[9] = textc7.Text;
                    protocol[10] = textc8.Text;
                    protocol[11] = textc9.Text;
                    // Hex protocols always store "1" as the format prefix, followed by the digits
                    // from textBox2. For example, "10" becomes "110".
                    protocol[12] = "1";
                    protocol[12] = protocol[12] + textBox2.Text;
                    // The last field tells the store how to read the template: "1" is a text
                    // protocol and "2" is a hex protocol. btnAdd_Click writes "1".
                    protocol[13] = "2";
                    AccessFunction.InsertClientProtocol(protocol);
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
                        string mess = "Completion of the addition protocol！！！";
                        MessageBoxLanguage messageBoxLanguage = new MessageBoxLanguage(mess, "OK", "Cancel");
                        messageBoxLanguage.ShowDialog(this);
                    }
                }
                else
                {
                    if(AddLanFlag)
                    {
                        MessageBox.Show("协议重复！！！");
                    }
                    else
                    {
                        string mess = "Repeat agreement！！！";
                        MessageBoxLanguage messageBoxLanguage = new MessageBoxLanguage(mess, "OK", "Cancel");
                        messageBoxLanguage.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// This handler lets through only digits and Backspace, which is char 8. Pasted text does
        /// not go through KeyPress, and the length of the text is not limited here.
        /// </summary>
        private void LimitNumber(object sender, KeyPressEventArgs e)
        {
            if (char.IsNumber(e.KeyChar) == false && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// These texts replace the designer's captions, so both language methods must set the same
        /// set of controls.
        /// </summary>
        private void AddProChinese()
        {
            this.Text = "添加协议";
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
        /// The English captions contain \r\n line breaks so that they fit the fixed-size labels of
        /// this non-resizable dialog.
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
