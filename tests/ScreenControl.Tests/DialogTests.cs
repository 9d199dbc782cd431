/*
 * Drives MainForm's dialogs from its menu: the power delay settings, the matrix protocol list and
 * its AddPro window, the matrix output map and the board address map. Each test types into named
 * controls and clicks handlers through Ui. It then checks the values stored on MainForm, the
 * protocol rows read back through AccessFunction, or the layout saved through GetSaveInfo. The
 * protocol tests delete the vendors they add, since those rows outlast the test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ScreenControl.Tests
{
    public class DialogTests : IDisposable
    {
        readonly MainForm main = Ui.Main();

        public void Dispose()
        {
            main.Dispose();
        }

        void Menu(string item, Action<Form> body)
        {
            // Ui.OnNextForm runs body against the window this menu click opens.
            Ui.OnNextForm(() => Ui.Get<ToolStripMenuItem>(main, item).PerformClick(), body);
        }

        [Fact]
        public void PowerSettingsAreKeptAndShownAgain()
        {
            Menu("menuDelayPower", f =>
            {
                Ui.Get<TextBox>(f, "textPdelay").Text = "300";
                Ui.Get<CheckBox>(f, "checkBoxOn").Checked = true;
                Ui.Get<CheckBox>(f, "checkPowerTime").Checked = true;
                Ui.Get<DateTimePicker>(f, "openTime").Value = new DateTime(2016, 1, 1, 8, 30, 15);
                Ui.Get<DateTimePicker>(f, "shutdownTime").Value = new DateTime(2016, 1, 1, 18, 5, 0);
                Ui.Click(f, "btnSure_Click");
            });
            // Only the boxes that were ticked become true: PowerOffDly stays false because
            // checkBoxOff was not ticked.
            Assert.Equal(300, main.DelayTim);
            Assert.True(main.PowerOnDly);
            Assert.False(main.PowerOffDly);
            Assert.True(main.timPowerFlag);
            // Only hour, minute and second of each picker are kept, as three ints.
            Assert.Equal(new[] { 8, 30, 15 }, main.stim);
            Assert.Equal(new[] { 18, 5, 0 }, main.etim);
            Menu("menuDelayPower", f =>
            {
                Assert.Equal("300", Ui.Get<TextBox>(f, "textPdelay").Text);
                Assert.True(Ui.Get<CheckBox>(f, "checkBoxOn").Checked);
                // Reopening shows the stored values, with the shutdown picker enabled because the
                // power time box was kept ticked.
                Assert.True(Ui.Get<DateTimePicker>(f, "shutdownTime").Enabled);
                Assert.Equal(new DateTime(2016, 1, 1, 8, 30, 15), Ui.Get<DateTimePicker>(f, "openTime").Value);
            });
        }

        [Fact]
        public void EmptyOrOverlongIntervalWithADelayTickedIsRefused()
        {
            Menu("menuDelayPower", f =>
            {
                Ui.Get<TextBox>(f, "textPdelay").Text = "";
                Ui.Get<CheckBox>(f, "checkBoxOff").Checked = true;
                // With the off delay ticked, an empty interval is refused.
                Assert.Equal("请填写正确的延时时间！！！", Ui.BoxText(() => Ui.Click(f, "btnSure_Click")));
                // Eleven digits is more than an int holds, and is refused with the same message.
                Ui.Get<TextBox>(f, "textPdelay").Text = "99999999999";
                Assert.Equal("请填写正确的延时时间！！！", Ui.BoxText(() => Ui.Click(f, "btnSure_Click")));
                Assert.True(f.Visible);
            });
            // Nothing is stored on refusal, and the window stays open.
            Assert.False(main.PowerOffDly);
            Assert.Equal(0, main.DelayTim);
        }

        /// <summary>
        /// Opens MatrixSet from the main menu and AddPro from its button, as a user does.
        /// </summary>
        void InAddPro(Action<MatrixSet, Form> body)
        {
            // Two nested windows: MatrixSet opened from the menu, then AddPro from MatrixSet's
            // button. The body gets both, with MatrixSet already cast.
            Menu("menuMatrixSet", m => Ui.OnNextForm(() => Ui.Click(m, "btnAddPro_Click"), a => body((MatrixSet)m, a)));
        }

        /// <summary>
        /// The type is set as the combo box text and the vendor as the client name.
        /// </summary>
        static void Fill(Form addPro, string type, string client)
        {
            Ui.Get<ComboBox>(addPro, "comMatrixType").Text = type;
            Ui.Get<TextBox>(addPro, "textClientName").Text = client;
        }

        [Fact]
        public void StringAndHexProtocolsAreAddedListedAndDeleted()
        {
            InAddPro((m, a) =>
            {
                Fill(a, "vga", "TestVendorS");
                Ui.Get<TextBox>(a, "textcode1").Text = "PH";
                Ui.Get<TextBox>(a, "textBox1").Text = "01";
                Assert.Equal("添加协议完成！！！", Ui.BoxText(() => Ui.Click(a, "btnAdd_Click")));
                // A vga protocol lands in comMRP and not in comMVP, so the type chooses the list a
                // vendor joins.
                Assert.Contains("TestVendorS", m.comMRP.Items.Cast<string>());
                Assert.DoesNotContain("TestVendorS", m.comMVP.Items.Cast<string>());
                // Adding the same vendor and type again is refused.
                Assert.Equal("协议重复！！！", Ui.BoxText(() => Ui.Click(a, "btnAdd_Click")));

                Fill(a, "hdmi", "TestVendorH");
                Ui.Get<TextBox>(a, "textc1").Text = "A1F";
                // Three hex digits are refused and nothing is stored for the vendor.
                Assert.Equal("输入错误,请重新输入", Ui.BoxText(() => Ui.Click(a, "btnAddHex_Click")));
                Assert.Equal(0, AccessFunction.GetClientProtocol("TestVendorH-hdmi").Rows.Count);
                Ui.Get<TextBox>(a, "textc1").Text = "A1";
                Assert.Equal("添加协议完成！！！", Ui.BoxText(() => Ui.Click(a, "btnAddHex_Click")));
                Assert.Contains("TestVendorH", m.comMHP.Items.Cast<string>());

                // Choosing the vendor sets the main window's protocol; deleting it falls back.
                m.comMRP.SelectedItem = "TestVendorS";
                // Index 1 of the main window's protocolInfo goes with the comMRP list.
                Assert.Equal("TestVendorS", Ui.Get<ProtocolInfo[]>(main, "protocolInfo")[1].Client);
                Fill(a, "vga", "TestVendorS");
                Assert.Equal("TestVendorS-vga协议删除完成！！！", Ui.BoxText(() => Ui.Click(a, "btnDel_Click")));
                Assert.DoesNotContain("TestVendorS", m.comMRP.Items.Cast<string>());
                // Deleting the selected vendor puts the default vendor back into index 1.
                Assert.Equal("Pelmedor(valvidor)", Ui.Get<ProtocolInfo[]>(main, "protocolInfo")[1].Client);
                // A vendor that is not the list's selection leaves the list too.
                Fill(a, "hdmi", "TestVendorH");
                // Only the list is checked here; the box's text is ignored.
                Ui.BoxText(() => Ui.Click(a, "btnDel_Click"));
                Assert.DoesNotContain("TestVendorH", m.comMHP.Items.Cast<string>());
            });
            Assert.Equal(0, AccessFunction.GetClientProtocol("TestVendorS-vga").Rows.Count);
            Assert.Equal(0, AccessFunction.GetClientProtocol("TestVendorH-hdmi").Rows.Count);
            // The reopened MatrixSet shows that no added vendor remains in the hdmi list.
            Menu("menuMatrixSet", m => Assert.Equal(new[] { "Pelmedor(valvidor)" }, ((MatrixSet)m).comMHP.Items.Cast<string>()));
        }

        [Fact]
        public void ProtocolAddedInOneWindowIsListedNextTime()
        {
            InAddPro((m, a) =>
            {
                Fill(a, "dvi", "TestVendorD");
                Ui.BoxText(() => Ui.Click(a, "btnAdd_Click"));
            });
            DataTable row = AccessFunction.GetClientProtocol("TestVendorD-dvi");
            // The row's key is vendor-type, followed by the type, the vendor, the empty code
            // fields and the last two values as stored.
            Assert.Equal(new object[] { "TestVendorD-dvi", "dvi", "TestVendorD", "", "", "", "", "", "", "", "", "", "2", "1" }, row.Rows[0].ItemArray);
            Menu("menuMatrixSet", m => Assert.Contains("TestVendorD", ((MatrixSet)m).comMDP.Items.Cast<string>()));
            // Removed by hand because the row outlasts the test and the window.
            AccessFunction.DeleteClientProtocol("TestVendorD-dvi");
        }

        [Fact]
        public void DefaultVendorCannotBeDeletedAndUnknownOneIsReported()
        {
            InAddPro((m, a) =>
            {
                Fill(a, "video", "Pelmedor(valvidor)");
                Assert.Equal("此协议不能删除！！！", Ui.BoxText(() => Ui.Click(a, "btnDel_Click")));
                Fill(a, "video", "NoSuchVendor");
                Assert.Equal("此协议不存在！！！", Ui.BoxText(() => Ui.Click(a, "btnDel_Click")));
            });
            // The refused delete left the default vendor's row in place.
            Assert.Equal(1, AccessFunction.GetClientProtocol("Pelmedor(valvidor)-video").Rows.Count);
            // After this language switch, the same refusal comes back in English.
            Ui.Get<ToolStripMenuItem>(main, "menuLanguage").PerformClick();
            InAddPro((m, a) =>
            {
                Fill(a, "video", "NoSuchVendor");
                Assert.Equal("This agreement does not exist！！！", Ui.BoxText(() => Ui.Click(a, "btnDel_Click")));
            });
        }

        [Fact]
        public void MatrixMapKeepsOutputsAndTakesDigitsOnly()
        {
            Menu("menuMatrixSet", m => Ui.OnNextForm(() => Ui.Click(m, "btnMatrixMap_Click"), map =>
            {
                DataGridView vga = Ui.Get<DataGridView>(map, "vgaMMap");
                // The vga map has 3 rows and 4 columns.
                Assert.Equal(3, vga.RowCount);
                Assert.Equal(4, vga.ColumnCount);
                vga.Rows[1].Cells[2].Value = "9";
                Ui.Get<DataGridView>(map, "hdmiMMap").Rows[0].Cells[0].Value = "12";
                // A value too large for an int is not stored: protocols[2].OutputMap[1] stays 0
                // below.
                Ui.Get<DataGridView>(map, "dviMMap").Rows[0].Cells[0].Value = "99999999999";
                KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('5');
                // The key handler accepts digits only: the letter is marked handled, which drops
                // it, and the digit passes.
                Ui.Click(map, "textBox_KeyPress", null, letter);
                Ui.Click(map, "textBox_KeyPress", null, digit);
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);
            }));
            ProtocolInfo[] protocols = Ui.Get<ProtocolInfo[]>(main, "protocolInfo");
            // A cell's entry is at row * 4 + column + 1, so row 1, column 2 is 1 * 4 + 2 + 1 = 7.
            Assert.Equal(9, protocols[1].OutputMap[1 * 4 + 2 + 1]);
            // The hdmi grid feeds protocols[3]; its cell at row 0, column 0 is entry 0 + 0 + 1 =
            // 1.
            Assert.Equal(12, protocols[3].OutputMap[1]);
            // The same entry of protocols[0] stays 0, since no other grid was edited there.
            Assert.Equal(0, protocols[0].OutputMap[7]);
            Assert.Equal(0, protocols[2].OutputMap[1]);
            Menu("menuMatrixSet", m => Ui.OnNextForm(() => Ui.Click(m, "btnMatrixMap_Click"), map =>
                Assert.Equal(9, Ui.Get<DataGridView>(map, "vgaMMap").Rows[1].Cells[2].Value)));
        }

        /// <summary>
        /// DoEvents lets the form finish showing before the grid is read.
        /// </summary>
        static DataGridView Show(BoardIPMap map)
        {
            map.Show();
            Application.DoEvents();
            return Ui.Get<DataGridView>(map, "screenMap");
        }

        [Fact]
        public void BoardIPMapSavesTheLayoutAndRestoresIt()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SaveInfo.xml"));
            Ui.Get<NumericUpDown>(main, "numRow").Value = 2;
            Ui.Get<NumericUpDown>(main, "numColumn").Value = 2;
            List<string> checkedIPs = new List<string> { "127.0.0.2", "127.0.0.3", "127.0.0.20" };
            using (BoardIPMap map = new BoardIPMap(main, checkedIPs))
            {
                DataGridView grid = Show(map);
                // Cells read row-column counted from 1, then the board address.
                Assert.Equal("1-1\n127.0.0.2", grid.Rows[0].Cells[0].Value);
                Assert.Equal("1-2\n127.0.0.3", grid.Rows[0].Cells[1].Value);
                // Addresses fill the 2x2 wall row by row. The saved entries count from 0, as
                // address!row-column.
                Assert.Equal(new[] { "127.0.0.2!0-0", "127.0.0.3!0-1", "127.0.0.20!1-0" }, GetSaveInfo.GetM628IP());

                TreeNode node = Ui.Get<TreeView>(map, "tvwIP").Nodes[0];
                // GetCellDisplayRectangle takes the column first; this is the centre of row 1,
                // column 1.
                Rectangle cell = grid.GetCellDisplayRectangle(1, 1, false);
                // DragEventArgs carries screen coordinates, so the centre point is converted from
                // grid coordinates.
                Point drop = grid.PointToScreen(new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                DragEventArgs args = new DragEventArgs(new DataObject(node), 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move);
                Ui.Click(map, "screenMap_DragDrop", grid, args);
                Assert.Equal("2-2\n127.0.0.2", grid.Rows[1].Cells[1].Value);
                Assert.Equal("1-1", grid.Rows[0].Cells[0].Value);
                Assert.Equal("2-1\n127.0.0.20", grid.Rows[1].Cells[0].Value);
            }
            // The layout is restored on every later opening, not only the next one.
            for (int opening = 2; opening <= 3; opening++)
            {
                // The save is checked before each opening, so the second pass shows that the first
                // reopening did not overwrite the layout with the default order.
                Assert.Equal(new[] { "127.0.0.2!1-1", "127.0.0.3!0-1", "127.0.0.20!1-0" }, GetSaveInfo.GetM628IP());
                using (BoardIPMap map = new BoardIPMap(main, checkedIPs))
                {
                    DataGridView grid = Show(map);
                    Assert.Equal("2-2\n127.0.0.2", grid.Rows[1].Cells[1].Value);
                    Assert.Equal("1-2\n127.0.0.3", grid.Rows[0].Cells[1].Value);
                    Assert.Equal("1-1", grid.Rows[0].Cells[0].Value);
                }
            }
        }
    }
}
