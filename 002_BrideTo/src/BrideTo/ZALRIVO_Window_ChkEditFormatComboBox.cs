/*
 * Builds and runs the in-place ComboBox editor that changes one setting shown in a list view row,
 * then writes the chosen value back into MyParameter.BarcodeSetTable. A Chk method runs first: it
 * matches the row label and sets MyParameter.CheckTab_Place (the table column) and CheckTab_Index
 * (a bit position, or 9 for a whole byte), along with ItemIndex and DefaultIndex. It returns a
 * nonzero byte on a match and 0 otherwise. CreateObjComboBox must run after that, because
 * TextShow, CheckParameter and the starting InputIndex all read CheckTab_Place and CheckTab_Index.
 * The Enter, mouse and text-change handlers commit through WriteObjComboBox, which converts the
 * text or selection into a byte and stores it in row 3 of the table; Enter, Escape, focus loss,
 * mouse commits and text-change commits all close the box through ColseObjComboBox. Where row 3
 * equals row 0 the shown value carries a leading '*' default marker, and the converters accept
 * both the marked and the plain text.
 */
namespace BrideTo
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Text;

    public partial class ZALRIVO_Window
    {
        /// <summary>
        /// Matches a row label among the group and edit-format settings and records where its value
        /// lives: CheckTab_Place is the table column, CheckTab_Index is the bit position or 9 for a
        /// whole byte, and DefaultIndex is a list position. It returns a nonzero byte on a match
        /// and 0 for an unknown label.
        /// </summary>
        private byte Chk40EditFormatSet(string TxtStr)
        {
            // Every entry here covers a single bit or a single byte, so CheckParameter compares
            // only one binary digit for the bit entries.
            ItemIndex = 1;
            if (TxtStr == "Boot Group 1")
            {
                MyParameter.CheckTab_Place = 0x99;
                MyParameter.CheckTab_Index = 4;
                DefaultIndex = 2;
                return 1;
            }
            else if (TxtStr == "Use Group")
            {
                MyParameter.CheckTab_Place = 0x97;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 1;
                return 0x30;
            }
            else if (TxtStr == "Edit Format")
            {
                MyParameter.CheckTab_Place = 0x400;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 0;
                return 0xff;
            }
            else if (TxtStr == "G1:L32-11(Empty) Insert")
            {
                // The six G1 to G6 'Insert' entries share column 0x1f3 and differ only in bit
                // index, 0 for G1 up to 5 for G6, so each group owns one bit of that byte.
                MyParameter.CheckTab_Place = 0x1f3;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "G1:L32-11(Empty) insert character")
            {
                // Each group's 'insert character' entry has its own column, from 500 (0x1f4) for
                // G1 up to 0x1f9 for G6, always at bit index 1.
                MyParameter.CheckTab_Place = 500;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 0;
                return 0x97;
            }
            else if (TxtStr == "G2:L32-11(Empty) Insert")
            {
                MyParameter.CheckTab_Place = 0x1f3;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "G2:L32-11(Empty) insert character")
            {
                MyParameter.CheckTab_Place = 0x1f5;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 0;
                return 0x97;
            }
            else if (TxtStr == "G3:L32-11(Empty) Insert")
            {
                MyParameter.CheckTab_Place = 0x1f3;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "G3:L32-11(Empty) insert character")
            {
                MyParameter.CheckTab_Place = 0x1f6;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 0;
                return 0x97;
            }
            else if (TxtStr == "G4:L32-11(Empty) Insert")
            {
                MyParameter.CheckTab_Place = 0x1f3;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "G4:L32-11(Empty) insert character")
            {
                MyParameter.CheckTab_Place = 0x1f7;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 0;
                return 0x97;
            }
            else if (TxtStr == "G5:L32-11(Empty) Insert")
            {
                MyParameter.CheckTab_Place = 0x1f3;
                MyParameter.CheckTab_Index = 4;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "G5:L32-11(Empty) insert character")
            {
                MyParameter.CheckTab_Place = 0x1f8;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 0;
                return 0x97;
            }
            else if (TxtStr == "G6:L32-11(Empty) Insert")
            {
                MyParameter.CheckTab_Place = 0x1f3;
                MyParameter.CheckTab_Index = 5;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "G6:L32-11(Empty) insert character")
            {
                MyParameter.CheckTab_Place = 0x1f9;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 0;
                return 0x97;
            }
            else if (TxtStr == "G1:L32-10  15-Char")
            {
                // The '15-Char' entries use column 0x1f2 with the same group-to-bit layout as the
                // Insert entries: G1 at bit 0 through G6 at bit 5.
                MyParameter.CheckTab_Place = 0x1f2;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "G2:L32-10  15-Char")
            {
                MyParameter.CheckTab_Place = 0x1f2;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "G3:L32-10  15-Char")
            {
                MyParameter.CheckTab_Place = 0x1f2;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "G4:L32-10  15-Char")
            {
                MyParameter.CheckTab_Place = 0x1f2;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "G5:L32-10  15-Char")
            {
                MyParameter.CheckTab_Place = 0x1f2;
                MyParameter.CheckTab_Index = 4;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "G6:L32-10  15-Char")
            {
                MyParameter.CheckTab_Place = 0x1f2;
                MyParameter.CheckTab_Index = 5;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "Replace character 1")
            {
                // The three 'Replace character' entries step down two columns at a time (0x1f0,
                // 0x1ee, 0x1ec), while the bit index rises 0, 1, 2.
                MyParameter.CheckTab_Place = 0x1f0;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;
                return 0xce;
            }
            else if (TxtStr == "Replace character 2")
            {
                MyParameter.CheckTab_Place = 0x1ee;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;
                return 0xce;
            }
            else if (TxtStr == "Replace character 3")
            {
                MyParameter.CheckTab_Place = 0x1ec;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 1;
                return 0xce;
            }
            else
            {
                // An unknown label leaves CheckTab_Place, CheckTab_Index and DefaultIndex as the
                // previous entry set them; only ItemIndex has been reset to 1.
                return 0;
            }
        }

        /// <summary>
        /// Handles the two fixed format entries, then the entries whose labels start with
        /// MyParameter.EditFormatStr. The columns for those are fixed offsets from
        /// MyParameter.EditFormatShow, so the same set of labels addresses a different block of the
        /// table for each format shown.
        /// </summary>
        private byte Chk41FormatSet(string TxtStr)
        {
            ItemIndex = 1;
            if (TxtStr == "Force Data Edit")
            {
                MyParameter.CheckTab_Place = 260;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "Format On / Off")
            {
                MyParameter.CheckTab_Place = 0x100;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 1;
                return 0x25;
            }
            else if (MyParameter.EditFormatShow == 0)
            {
                return 0;
            }
            else if (TxtStr == (MyParameter.EditFormatStr + " Clear Format"))
            {
                MyParameter.CheckTab_Place = 600;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 0;
                return 200;
            }
            else if (TxtStr == (MyParameter.EditFormatStr + " Min Length"))
            {
                // Example with EditFormatShow 100: Min Length is column 116, Max Length 117, Find
                // String Position 121, Find Data Length 122 and Find String Data 123.
                MyParameter.CheckTab_Place = Convert.ToInt16((int)(0x10 + MyParameter.EditFormatShow));
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 0;
                // Numeric entries set an accepted range of 0 to 99 (0x63) in BarCode_MinLen and
                // BarCode_MaxLen.
                BarCode_MinLen = 0;
                BarCode_MaxLen = 0x63;
                return 10;
            }
            else if (TxtStr == (MyParameter.EditFormatStr + " Max Length"))
            {
                MyParameter.CheckTab_Place = Convert.ToInt16((int)(0x11 + MyParameter.EditFormatShow));
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 0;
                BarCode_MinLen = 0;
                BarCode_MaxLen = 0x63;
                return 10;
            }
            else if (TxtStr == (MyParameter.EditFormatStr + " Find String Position"))
            {
                MyParameter.CheckTab_Place = Convert.ToInt16((int)(0x15 + MyParameter.EditFormatShow));
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 0;
                BarCode_MinLen = 0;
                BarCode_MaxLen = 0x63;
                return 10;
            }
            else if (TxtStr == (MyParameter.EditFormatStr + " Find Data Length"))
            {
                MyParameter.CheckTab_Place = Convert.ToInt16((int)(0x16 + MyParameter.EditFormatShow));
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 0;
                BarCode_MinLen = 0;
                BarCode_MaxLen = 0x63;
                return 10;
            }
            else if (TxtStr == (MyParameter.EditFormatStr + " Find String Data"))
            {
                MyParameter.CheckTab_Place = Convert.ToInt16((int)(0x17 + MyParameter.EditFormatShow));
                // Find String Data is addressed at bit index 5 instead of as a whole byte.
                MyParameter.CheckTab_Index = 5;
                DefaultIndex = 0;
                return 0x9b;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Resolves labels of the form EditFormatStr + ' Block ' + Block + a field name. Each block
        /// takes five columns past EditFormatShow, and ItemIndex is reset to 1 before any test.
        /// </summary>
        private byte Chk42Block(string TxtStr, byte Block)
        {
            ItemIndex = 1;
            if (MyParameter.EditFormatShow == 0)
            {
                return 0;
            }
            else
            {
                string ParaStr = MyParameter.EditFormatStr + " Block " + Block.ToString();
                // Example: EditFormatShow 100 and Block 2 give ParaNum 105, so Data Length is
                // column 134, Find Data Length 135, Find String Data 136 and Find String 138.
                short ParaNum = Convert.ToInt16(((int)((Block - 1) * 5)) + MyParameter.EditFormatShow);
                if (TxtStr == (ParaStr + " Data Length"))
                {
                    MyParameter.CheckTab_Place = Convert.ToInt16((int)(0x1d + ParaNum));
                    MyParameter.CheckTab_Index = 9;
                    DefaultIndex = 0;
                    BarCode_MinLen = 0;
                    BarCode_MaxLen = 0x63;
                    return 10;
                }
                else if (TxtStr == (ParaStr + " Find Data Length"))
                {
                    MyParameter.CheckTab_Place = Convert.ToInt16((int)(30 + ParaNum));
                    MyParameter.CheckTab_Index = 9;
                    DefaultIndex = 0;
                    BarCode_MinLen = 0;
                    BarCode_MaxLen = 0x63;
                    return 10;
                }
                else if (TxtStr == (ParaStr + " Find String Data"))
                {
                    MyParameter.CheckTab_Place = Convert.ToInt16((int)(0x1f + ParaNum));
                    MyParameter.CheckTab_Index = 2;
                    DefaultIndex = 0;
                    return 0x98;
                }
                else if (TxtStr == (ParaStr + " Find String"))
                {
                    MyParameter.CheckTab_Place = Convert.ToInt16((int)(0x21 + ParaNum));
                    MyParameter.CheckTab_Index = 9;
                    DefaultIndex = 2;
                    return 3;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Matches EditFormatStr + ' Additional ' + n for n from 0 to 5. The column is (n - 1) * 6
        /// + EditFormatShow + 0x2e: with EditFormatShow 100, n 1 is column 146, n 2 is 152 and n 0
        /// is 140. ItemIndex is not set here, so it keeps whatever value the last Chk method left.
        /// </summary>
        private byte Chk45Additional(string TxtStr)
        {
            if (MyParameter.EditFormatShow == 0)
            {
                return 0;
            }
            else
            {
                string ParaStr = MyParameter.EditFormatStr + " Additional ";
                byte icnt = 0;
                while (icnt < 6)
                {
                    if (TxtStr == (ParaStr + icnt.ToString()))
                    {
                        MyParameter.CheckTab_Place = Convert.ToInt16((int)(((icnt - 1) * 6) + MyParameter.EditFormatShow + 0x2e));
                        MyParameter.CheckTab_Index = 5;
                        DefaultIndex = 1;
                        return 0x9b;
                    }
                    icnt = (byte)(icnt + 1);
                }
                return 0;
            }
        }

        /// <summary>
        /// Matches the Code Type entry and the eight Output Sequence entries of the current format.
        /// Like Chk45Additional, it leaves ItemIndex unchanged.
        /// </summary>
        private byte Chk46CodeSequence(string TxtStr)
        {
            if (MyParameter.EditFormatShow == 0)
            {
                return 0;
            }
            else if (TxtStr == (MyParameter.EditFormatStr + " Code Type"))
            {
                // Code Type is column EditFormatShow + 18; with EditFormatShow 100 that is column
                // 118.
                MyParameter.CheckTab_Place = Convert.ToInt16(MyParameter.EditFormatShow + 0x12);
                MyParameter.CheckTab_Index = 0x16;
                DefaultIndex = 0;
                return 0xc9;
            }
            else
            {
                string ParaStr = MyParameter.EditFormatStr + " Output Sequence ";
                // Output Sequence n, for n from 1 to 8, is column EditFormatShow + 75 + n; with
                // EditFormatShow 100 that runs from 176 to 183.
                byte icnt = 1;
                while (icnt < 9)
                {
                    if (TxtStr == (ParaStr + icnt.ToString()))
                    {
                        MyParameter.CheckTab_Place = Convert.ToInt16(MyParameter.EditFormatShow + 0x4b + icnt);
                        MyParameter.CheckTab_Index = 9;
                        DefaultIndex = 1;
                        return 0x26;
                    }
                    icnt = (byte)(icnt + 1);
                }
                return 0;
            }
        }

        /// <summary>
        /// Cuts a trailing suffix from a row's displayed value before it goes into the editor,
        /// depending on the current column. Columns 151 (0x97), 161 (0xa1), 165 to 168 and 171 to
        /// 172 lose their last four characters unless one of the listed exceptions keeps the text
        /// whole. Column 0xb1 loses its last three characters, and every other column returns the
        /// text unchanged.
        /// </summary>
        private string TextShow(string Shows)
        {
            if (((MyParameter.CheckTab_Place > 170) && (MyParameter.CheckTab_Place < 0xad)) || (MyParameter.CheckTab_Place == 0xa1) || (MyParameter.CheckTab_Place == 0x97) || ((MyParameter.CheckTab_Place > 0xa4) && (MyParameter.CheckTab_Place < 0xa9)))
            {
                // Each of these exceptions returns the full text for a column only under the
                // matching Run_LineType or device check.
                if (MyParameter.Check_RunLineType("0000011010") && (MyParameter.CheckTab_Place == 0xab))
                {
                    return Shows;
                }
                else if (MyParameter.RunNewSet && ((MyParameter.CheckTab_Place == 0xa5) && (Shows.Length > 7)))
                {
                    return Shows.Substring(0, Shows.Length - 7);
                }
                else if (MyParameter.Check_RunLineType("0000010010") && ((MyParameter.CheckTab_Place == 0xa5) || (MyParameter.CheckTab_Place == 0xa6) || (MyParameter.CheckTab_Place == 0xa8)))
                {
                    return Shows;
                }
                else if (MyParameter.IsMT820x(2) && (MyParameter.CheckTab_Place == 0x97))
                {
                    return Shows;
                }
                else if (Shows.Length > 4)
                {
                    return Shows.Substring(0, Shows.Length - 4);
                }
            }
            else if (MyParameter.CheckTab_Place == 0xb1)
            {
                return Shows.Substring(0, Shows.Length - 3);
            }
            return Shows;
        }

        /// <summary>
        /// Opens the editor for one list view row. Any earlier box is disposed, and a new ComboBox
        /// is laid over the row's second column using the row's font. Its text is the shown value,
        /// trimmed by TextShow and prefixed with '*' when CheckParameter finds it equal to the row
        /// 0 value. CheckTab_Place and CheckTab_Index must already be set by a Chk method.
        /// </summary>
        private void CreateObjComboBox(ListView ObjList, ListViewItem ObjLVI, bool Input)
        {
            // MyParameter holds a single editor box, so opening a new one first disposes the one
            // before it.
            if (MyParameter.ObjComboBox != null)
            {
                MyParameter.ObjComboBox.Dispose();
            }
            // ObjListView is kept so that ColseObjComboBox can later remove the box and find the
            // focused row.
            ObjListView = ObjList;
            MyParameter.ObjComboBox = new ComboBox();
            MyParameter.ObjComboBox.BackColor = Color.DarkSeaGreen;
            MyParameter.ObjComboBox.Font = ObjLVI.Font;
            MyParameter.ObjComboBox.Location = ObjLVI.SubItems[1].Bounds.Location;
            MyParameter.ObjComboBox.Size = ObjLVI.SubItems[1].Bounds.Size;
            string Shows = TextShow(ObjLVI.SubItems[1].Text);
            if (CheckParameter())
            {
                MyParameter.ObjComboBox.Text = "*" + Shows;
            }
            else if (Shows == "abcd / tn*e")
            {
                MyParameter.ObjComboBox.Text = "abc* / tn*e";
            }
            else
            {
                MyParameter.ObjComboBox.Text = Shows;
            }
            // Adding the box to the list view's controls makes it draw on top of the row. The
            // handlers below stay attached until ColseObjComboBox detaches them.
            ObjListView.Controls.Add(MyParameter.ObjComboBox);
            // KeyInputState chooses between typed numbers and list-only picking, for both the key
            // handlers and WriteObjComboBox.
            KeyInputState = Input;
            MyParameter.ObjComboBox.Focus();
            MyParameter.ObjComboBox.Leave += new EventHandler(this.ObjComboBox_Leave);
            MyParameter.ObjComboBox.KeyDown += new KeyEventHandler(this.ObjComboBox_KeyDown);
            MyParameter.ObjComboBox.KeyPress += new KeyPressEventHandler(this.ObjComboBox_KeyPress);
            MyParameter.ObjComboBox.TextChanged += new EventHandler(this.ObjComboBox_TextChanged);
            MyParameter.ObjComboBox.DropDown += new EventHandler(this.ObjComboBox_DropDown);
            MyParameter.ObjComboBox.DropDownClosed += new EventHandler(this.ObjComboBox_DropDownClosed);
            MyParameter.ObjComboBox.MouseClick += new MouseEventHandler(this.ObjComboBox_MouseClick);
            // InputIndex starts as the stored row 3 byte. If no list selection changes it, a
            // commit that falls through to InputIndex writes back the same value.
            InputIndex = MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place];
        }

        /// <summary>
        /// Reports whether the stored value (row 3) matches row 0 for the current entry; the result
        /// decides the '*' marker. Whole-byte entries compare bytes, with a special rule for column
        /// 0x8d. Bit entries compare ItemIndex binary digits, starting at bit CheckTab_Index and
        /// moving toward lower bits.
        /// </summary>
        private bool CheckParameter()
        {
            if (MyParameter.CheckTab_Index == 9)
            {
                // Column 0x8d counts as matching when it holds 3 while column 140 holds 1 or 4,
                // and when it holds 2 otherwise; row 0 is not consulted for it.
                if (MyParameter.CheckTab_Place == 0x8d)
                {
                    if ((MyParameter.BarcodeSetTable[3, 140] == 1) || (MyParameter.BarcodeSetTable[3, 140] == 4))
                    {
                        if (MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place] == 3)
                        {
                            return true;
                        }
                    }
                    else if (MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place] == 2)
                    {
                        return true;
                    }
                }
                else if (MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place] == MyParameter.BarcodeSetTable[0, MyParameter.CheckTab_Place])
                {
                    return true;
                }
                return false;
            }
            // Both bytes become 8-character binary strings, most significant bit first, so bit n
            // sits at string position 7 - n. Example: CheckTab_Index 4 with ItemIndex 1 compares
            // position 3; 0x10 ('00010000') against 0x00 differs there, so the result is false.
            // ItemIndex 2 also compares position 4, which is bit 3.
            string ParaStr = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            // Each '0' or '1' becomes a single byte, 0x30 or 0x31, so array positions line up with
            // string positions.
            byte[] ParaArray1 = Encoding.Default.GetBytes(ParaStr);
            string ParaStr1 = Convert.ToString(MyParameter.BarcodeSetTable[0, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] ParaArray = Encoding.Default.GetBytes(ParaStr1);
            byte incnt = 0;
            while (incnt < ItemIndex)
            {
                if (ParaArray1[(7 - MyParameter.CheckTab_Index) + incnt] != ParaArray[(7 - MyParameter.CheckTab_Index) + incnt])
                {
                    return false;
                }
                incnt = (byte)(incnt + 1);
            }
            return true;
        }

        /// <summary>
        /// Adds one choice to the open editor. Nothing happens when no editor box exists.
        /// </summary>
        private void ComboBoxAddTxt(string TxtStr)
        {
            if (MyParameter.ObjComboBox != null)
            {
                MyParameter.ObjComboBox.Items.Add(TxtStr);
            }
        }

        /// <summary>
        /// Losing focus closes the editor without writing the value.
        /// </summary>
        private void ObjComboBox_Leave(object sender, EventArgs e)
        {
            this.ColseObjComboBox();
        }

        /// <summary>
        /// Filters typed characters. When KeyInputState is set, digits and backspace pass, subject
        /// to the two limits below. Enter commits and closes if WriteObjComboBox accepts the value,
        /// Escape closes without writing, and everything else is swallowed by setting KeyChar to
        /// '\0'.
        /// </summary>
        private void ObjComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (KeyInputState && (((e.KeyChar > '/') && (e.KeyChar < ':')) || (e.KeyChar == '\b')))
            {
                // Once the text reaches KeyInputLen characters, a further digit is dropped unless
                // part of the text is selected and will be replaced.
                if ((MyParameter.ObjComboBox.SelectionLength <= 0) && (MyParameter.ObjComboBox.Text.Length == KeyInputLen) && (e.KeyChar != '\b'))
                {
                    e.KeyChar = '\0';
                }
                // A zero typed into empty text, or typed over a selection, is refused unless the
                // first list item is '0' or '*0', that is, unless the list starts at 0.
                if ((e.KeyChar == '0') && ((MyParameter.ObjComboBox.Text.Length < 1) || (MyParameter.ObjComboBox.SelectionLength > 0)))
                {
                    if ((MyParameter.ObjComboBox.Items[0].ToString() != "0") && (MyParameter.ObjComboBox.Items[0].ToString() != "*0"))
                    {
                        e.KeyChar = '\0';
                    }
                }
            }
            else if (e.KeyChar == '\r')
            {
                if (this.WriteObjComboBox())
                {
                    this.ColseObjComboBox();
                }
            }
            else if (e.KeyChar == '\x001b')
            {
                this.ColseObjComboBox();
            }
            else
            {
                e.KeyChar = '\0';
            }
        }

        /// <summary>
        /// Marks the coming text change as keyboard-made, so ObjComboBox_TextChanged does not
        /// commit it. When KeyInputState is false, only Up, Down, Enter and Escape (key codes 38,
        /// 40, 13 and 27) get through; all other keys are marked handled.
        /// </summary>
        private void ObjComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (KeyInputState)
            {
                KeyInputChanged = true;
            }
            else if (((e.KeyValue != 0x26) && (e.KeyValue != 40)) && ((e.KeyValue != 13) && (e.KeyValue != 0x1b)))
            {
                e.Handled = true;
            }
            else
            {
                KeyInputChanged = true;
            }
        }

        private void ObjComboBox_TextChanged(object sender, EventArgs e)
        {
            // InputIndex follows the list selection, so WriteObjComboBox can store it for
            // list-only entries.
            if (MyParameter.ObjComboBox.SelectedIndex >= 0)
            {
                InputIndex = (byte)MyParameter.ObjComboBox.SelectedIndex;
            }
            // A text change caused by typing or arrow keys only clears the flag. A change from a
            // mouse pick commits the value and closes the editor.
            if (KeyInputChanged)
            {
                KeyInputChanged = false;
                MouseType = 0;
            }
            else if (this.WriteObjComboBox())
            {
                // Closed once the text change is over: Mono's ComboBox still uses its text box
                // after raising TextChanged, so disposing it here throws.
                ObjListView.BeginInvoke(new MethodInvoker(this.ColseObjComboBox));
            }
        }

        /// <summary>
        /// Opening the drop-down restarts the click count that ObjComboBox_MouseClick uses.
        /// </summary>
        private void ObjComboBox_DropDown(object sender, EventArgs e)
        {
            MouseType = 0;
        }

        /// <summary>
        /// Closing the drop-down also restarts the click count, so a click made while choosing from
        /// the list is not counted toward a commit.
        /// </summary>
        private void ObjComboBox_DropDownClosed(object sender, EventArgs e)
        {
            MouseType = 0;
        }

        /// <summary>
        /// Counts clicks on the box. On the second click since the count was last reset, the value
        /// is committed and the editor closed if WriteObjComboBox accepts it; later clicks do not
        /// commit again until the count is reset.
        /// </summary>
        private void ObjComboBox_MouseClick(object sender, MouseEventArgs e)
        {
            MouseType = (byte)(MouseType + 1);
            if (MouseType == 2)
            {
                if (this.WriteObjComboBox())
                {
                    this.ColseObjComboBox();
                }
            }
        }

        /// <summary>
        /// Tears down the editor. Every handler attached in CreateObjComboBox is detached before
        /// Dispose, so the box raises no further calls into this class. The box is then removed
        /// from the list view, and the focused row's index is passed to LVI_Place.
        /// </summary>
        private void ColseObjComboBox()
        {
            MyParameter.ObjComboBox.Leave -= new EventHandler(this.ObjComboBox_Leave);
            MyParameter.ObjComboBox.KeyDown -= new KeyEventHandler(this.ObjComboBox_KeyDown);
            MyParameter.ObjComboBox.KeyPress -= new KeyPressEventHandler(this.ObjComboBox_KeyPress);
            MyParameter.ObjComboBox.TextChanged -= new EventHandler(this.ObjComboBox_TextChanged);
            MyParameter.ObjComboBox.DropDown -= new EventHandler(this.ObjComboBox_DropDown);
            MyParameter.ObjComboBox.DropDownClosed -= new EventHandler(this.ObjComboBox_DropDownClosed);
            MyParameter.ObjComboBox.MouseClick -= new MouseEventHandler(this.ObjComboBox_MouseClick);
            MyParameter.ObjComboBox.Dispose();
            ObjListView.Controls.Remove(MyParameter.ObjComboBox);
            if (ObjListView.FocusedItem != null)
            {
                this.LVI_Place(ObjListView.FocusedItem.Index);
            }
        }

        /// <summary>
        /// Converts the editor's text or selection into the byte for the current entry, stores it
        /// in BarcodeSetTable row 3 at CheckTab_Place, and returns true. A false result means the
        /// input was rejected: nothing is stored, and callers keep the editor open. The first
        /// matching test wins, so the order of the branches decides which converter a column uses.
        /// </summary>
        private bool WriteObjComboBox()
        {
            byte BarcodeSet = 0;
            // Bit entries go through converters that return the whole updated byte. Specific
            // column and bit pairs have their own converters, ItemIndex 2 entries use
            // Swap_CDV_State, and all remaining bit entries fall back to Swap_Binary.
            if (MyParameter.CheckTab_Index != 9)
            {
                if ((MyParameter.CheckTab_Place == 0x95) && (MyParameter.CheckTab_Index == 1))
                {
                    BarcodeSet = Swap_CapitalLockMode(MyParameter.ObjComboBox.Text);
                }
                else if ((MyParameter.CheckTab_Place == 0x91) && (MyParameter.CheckTab_Index == 1))
                {
                    BarcodeSet = Swap_Timeout(MyParameter.ObjComboBox.Text);
                }
                else if ((MyParameter.CheckTab_Place == 9) && (MyParameter.CheckTab_Index == 5))
                {
                    BarcodeSet = Swap_CodabarTYPE(MyParameter.ObjComboBox.Text);
                }
                else if ((MyParameter.CheckTab_Place == 10) && (MyParameter.CheckTab_Index == 7))
                {
                    BarcodeSet = Swap_Tab10(MyParameter.ObjComboBox.Text);
                }
                else if (((MyParameter.CheckTab_Place == 0x12) && (MyParameter.CheckTab_Index == 4)) && MyParameter.Check_RunLineType("1111100000"))
                {
                    BarcodeSet = Swap_Suppressed(MyParameter.ObjComboBox.Text);
                }
                else if ((MyParameter.CheckTab_Place == 0x30) && (MyParameter.CheckTab_Index == 3))
                {
                    BarcodeSet = Swap_Mod11(MyParameter.ObjComboBox.Text);
                }
                else if (MyParameter.CheckTab_Place == 0x8f)
                {
                    BarcodeSet = Swap_Tab143(MyParameter.ObjComboBox.Text);
                }
                else if ((MyParameter.CheckTab_Place == 0x99) && (MyParameter.CheckTab_Index == 3))
                {
                    BarcodeSet = Swap_Tab153(MyParameter.ObjComboBox.Text);
                }
                else if ((MyParameter.CheckTab_Place == 0x9f) && (MyParameter.CheckTab_Index == 2) && (Properties.Settings.Default.Run_LineType == 0))
                {
                    BarcodeSet = Swap_Tab159(MyParameter.ObjComboBox.Text);
                }
                else if ((MyParameter.CheckTab_Place == 0xa3) && (MyParameter.CheckTab_Index == 4))
                {
                    BarcodeSet = Swap_BT_Line(MyParameter.ObjComboBox.Text);
                }
                else if ((MyParameter.CheckTab_Place == 0xa4) && (MyParameter.CheckTab_Index == 6))
                {
                    BarcodeSet = Swap_BT_ScannerBT(MyParameter.ObjComboBox.Text);
                }
                else if (MyParameter.CheckTab_Place == 0xb0)
                {
                    BarcodeSet = Swap_Tab176(MyParameter.ObjComboBox.Text);
                }
                else if ((MyParameter.CheckTab_Place == 0xad) && (MyParameter.CheckTab_Index == 3))
                {
                    BarcodeSet = Swap_Tab173(MyParameter.ObjComboBox.Text);
                }
                else if (MyParameter.CheckTab_Place == 180)
                {
                    BarcodeSet = Swap_Tab180(MyParameter.ObjComboBox.Text);
                }
                else if ((MyParameter.CheckTab_Place == 0xbd) && (MyParameter.CheckTab_Index == 3))
                {
                    BarcodeSet = Swap_Tab189(MyParameter.ObjComboBox.Text);
                }
                else if (MyParameter.CheckTab_Place == 0x11b)
                {
                    BarcodeSet = Swap_Australian(MyParameter.ObjComboBox.Text);
                }
                else if ((MyParameter.CheckTab_Place == 0x107) && (MyParameter.CheckTab_Index == 1))
                {
                    BarcodeSet = Swap_OnOff_State(MyParameter.ObjComboBox.Text);
                }
                else if (ItemIndex == 2)
                {
                    BarcodeSet = Swap_CDV_State(MyParameter.ObjComboBox.Text);
                }
                else
                {
                    BarcodeSet = Swap_Binary();
                }
            }
            else if (MyParameter.CheckTab_Index == 9)
            {
                if (MyParameter.CheckTab_Place == 150)
                {
                    BarcodeSet = Swap_ReadingMode(MyParameter.ObjComboBox.Text);
                }
                else if ((MyParameter.CheckTab_Place == 0x97) && MyParameter.IsMT820x(2))
                {
                    BarcodeSet = Swap_UseGroup(MyParameter.ObjComboBox.Text);
                }
                else if (MyParameter.CheckTab_Place == 0x98)
                {
                    BarcodeSet = Swap_BeepTone(MyParameter.ObjComboBox.Text);
                }
                else if (MyParameter.CheckTab_Place == 140)
                {
                    BarcodeSet = Swap_Interface(MyParameter.ObjComboBox.Text);
                }
                else if (MyParameter.CheckTab_Place == 0x8d)
                {
                    BarcodeSet = Swap_TerminatorS(MyParameter.ObjComboBox.Text);
                }
                else if (MyParameter.CheckTab_Place == 0x8e)
                {
                    BarcodeSet = Swap_RS232BaudRate(MyParameter.ObjComboBox.Text);
                }
                else if (MyParameter.CheckTab_Place == 0x92)
                {
                    BarcodeSet = Swap_KeyboardLayout(MyParameter.ObjComboBox.Text);
                }
                else if (MyParameter.CheckTab_Place == 170)
                {
                    // Where IsMT820x(1) holds, the list position in InputIndex is stored directly
                    // instead of being converted from the label.
                    if (!MyParameter.IsMT820x(1))
                    {
                        BarcodeSet = Swap_Bi_Color(MyParameter.ObjComboBox.Text);
                    }
                    else
                    {
                        BarcodeSet = InputIndex;
                    }
                }
                else if (MyParameter.CheckTab_Place == 0xb1)
                {
                    BarcodeSet = Swap_OK_SoundTime(MyParameter.ObjComboBox.Text);
                }
                else if ((MyParameter.CheckTab_Place == 0x93) && (MyParameter.Check_RunLineType("0000000001") || ((Properties.Settings.Default.Run_LineType != 0) && (MyParameter.ScannerNumbers_Tab != 9))))
                {
                    BarcodeSet = Swap_IndexNum(MyParameter.ObjComboBox.Text);
                }
                else if (MyParameter.CheckTab_Place == 0x100)
                {
                    BarcodeSet = Swap_SetFormat(MyParameter.ObjComboBox.Text);
                }
                else if (MyParameter.TreeItemNumber == 0x2e)
                {
                    BarcodeSet = Swap_OutputSequence(MyParameter.ObjComboBox.Text);
                }
                else if (MyParameter.CheckTab_Place == 280)
                {
                    BarcodeSet = Swap_PostalCode(MyParameter.ObjComboBox.Text);
                }
                else if ((MyParameter.ObjComboBox.Items.Count == 2) && ((MyParameter.TreeItemNumber > 0x29) && (MyParameter.TreeItemNumber <= 0x2d)))
                {
                    if (MyParameter.ObjComboBox.SelectedIndex == 0)
                    {
                        BarcodeSet = 15;
                    }
                }
                else if (MyParameter.CheckTab_Place == 0x99)
                {
                    if (MyParameter.ObjComboBox.SelectedIndex != 0)
                    {
                        BarcodeSet = 0;
                    }
                    else
                    {
                        BarcodeSet = 0xcc;
                    }
                }
                else if ((MyParameter.CheckTab_Place == 0xab) && MyParameter.Check_RunLineType("0000011010"))
                {
                    BarcodeSet = MyParameter.ObjComboBox.SelectedIndex < 0 ? MyParameter.BarcodeSetTable[3, 0xab] : (byte)(MyParameter.ObjComboBox.SelectedIndex + 1);
                }
                else if ((MyParameter.CheckTab_Place == 0xab) && (MyParameter.IsMT820x(1) || ((BrideTo.Properties.Settings.Default.Run_LineType == 7) && (MyParameter.VersionNumber(6, 2) > 1))))
                {
                    BarcodeSet = (MyParameter.ObjComboBox.SelectedIndex >= 0) ? (byte)(MyParameter.ObjComboBox.SelectedIndex + 1) : InputIndex;
                }
                else if (KeyInputState)
                {
                    // Typed values can carry the "*" default marker, which is removed before
                    // parsing. Empty text keeps the editor open. byte.Parse throws on a bare marker
                    // or values above 255.
                    if (MyParameter.ObjComboBox.Text.Length == 0)
                    {
                        return false;
                    }
                    else if (MyParameter.ObjComboBox.Text.Substring(0, 1) == "*")
                    {
                        // Text starting with '*' is parsed without the maximum check applied to
                        // plain text below.
                        BarcodeSet = byte.Parse(MyParameter.ObjComboBox.Text.Substring(1, MyParameter.ObjComboBox.Text.Length - 1));
                    }
                    else
                    {
                        BarcodeSet = byte.Parse(MyParameter.ObjComboBox.Text);
                        // The last list item holds the largest allowed value, possibly '*'-marked,
                        // and a typed number above it is rejected. Example: with items ending in
                        // '99', typing 120 keeps the editor open and 45 is stored.
                        string ParaStr = MyParameter.ObjComboBox.Items[MyParameter.ObjComboBox.Items.Count - 1].ToString();
                        if (ParaStr.Substring(0, 1) == "*")
                        {
                            if (BarcodeSet > byte.Parse(ParaStr.Substring(1, ParaStr.Length - 1)))
                            {
                                return false;
                            }
                        }
                        else if (BarcodeSet > byte.Parse(ParaStr))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // List-only whole-byte entries store InputIndex: the selected position, or the
                    // stored value the editor started with.
                    BarcodeSet = InputIndex;
                }
            }
            MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place] = BarcodeSet;
            return true;
        }

        /// <summary>
        /// Writes the list position as one binary digit into bit CheckTab_Index of the stored byte
        /// and returns the new byte. Example: stored 0x05 ('00000101') with CheckTab_Index 1 and
        /// the second item chosen sets position 6 to '1', giving '00000111', which is 7. With no
        /// selection the stored byte comes back unchanged.
        /// </summary>
        private byte Swap_Binary()
        {
            string ParaStr = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] ParaArray = Encoding.Default.GetBytes(ParaStr);
            if (MyParameter.ObjComboBox.SelectedIndex >= 0)
            {
                ParaArray[7 - MyParameter.CheckTab_Index] = (byte)(MyParameter.ObjComboBox.SelectedIndex + 0x30);
                // Changing bit 0 of column 0x9f also updates column 0xa1: clearing the bit zeroes
                // it, while setting the bit turns a 0 there into 1 and leaves any other value
                // alone.
                if ((MyParameter.CheckTab_Place == 0x9f) && (MyParameter.CheckTab_Index == 0))
                {
                    if (ParaArray[7] == 0x30)
                    {
                        MyParameter.BarcodeSetTable[3, 0xa1] = 0;
                    }
                    else if (MyParameter.BarcodeSetTable[3, 0xa1] == 0)
                    {
                        MyParameter.BarcodeSetTable[3, 0xa1] = 1;
                    }
                }
            }
            ParaStr = Encoding.Default.GetString(ParaArray);
            return Convert.ToByte(ParaStr, 2);
        }


        /// <summary>
        /// Maps a reading-mode label, plain or '*'-marked where both forms are listed, to its
        /// stored code. Several labels share a code; for example 'CCD Auto Sensing Mode', 'Imager
        /// Auto Sensing Mode' and 'FJ Continuous Mode' all give 7.
        /// </summary>
        private byte Swap_ReadingMode(string TxtStr)
        {
            if (TxtStr == "Flash Mode")
            {
                return 1;
            }
            else if (TxtStr == "*Trigger Mode" || TxtStr == "Trigger Mode")
            {
                return 2;
            }
            else if (TxtStr == "Toggle Mode" || TxtStr == "*Toggle Mode")
            {
                // Toggle Mode gives 11, the Multiple Mode code, instead of 3 when Run_LineType is
                // 0 and ScannerNumbers_Tab is 0x36.
                if ((BrideTo.Properties.Settings.Default.Run_LineType == 0) && (MyParameter.ScannerNumbers_Tab == 0x36))
                {
                    return 11;
                }
                 return 3;
            }
            else if (TxtStr == "*FJ Auto-Off Mode" || TxtStr == "FJ Auto-Off Mode")
            {
                return 3;
            }
            else if (TxtStr == "Test Mode")
            {
                return 4;
            }
            else if (TxtStr == "*Continuous Mode" || TxtStr == "Continuous Mode")
            {
                return 5;
            }
            else if (TxtStr == "Continuous Auto Off Mode")
            {
                return 6;
            }
            else if (TxtStr == "CCD Auto Sensing Mode" || TxtStr == "Imager Auto Sensing Mode" || TxtStr == "FJ Continuous Mode")
            {
                return 7;
            }
            else if (TxtStr == "Pulse Mode" || TxtStr == "FJ Momentary Switching Mode")
            {
                return 8;
            }
            else if (TxtStr == "Serial Trigger Mode" || TxtStr == "FJ Repeat Mode")
            {
                return 9;
            }
            else if (TxtStr == "Laser Auto Sensing Mode" || TxtStr == "*Infrared Auto Sensing Mode" || TxtStr == "Infrared Auto Sensing Mode" || TxtStr == "FJ Alternate Switching Mode")
            {
                return 10;
            }
            else if (TxtStr == "Multiple Mode")
            {
                return 11;
            }
            // Any text not listed gives 2, the Trigger Mode code.
            return 2;
        }

        /// <summary>
        /// Maps 'Group 2' to 'Group 6' onto 2 to 6. Every other text, 'Group 1' included, gives 1.
        /// </summary>
        private byte Swap_UseGroup(string TxtStr)
        {
            if (TxtStr == "Group 2")
            {
                return 2;
            }
            else if (TxtStr == "Group 3")
            {
                return 3;
            }
            else if (TxtStr == "Group 4")
            {
                return 4;
            }
            else if (TxtStr == "Group 5")
            {
                return 5;
            }
            else if (TxtStr == "Group 6")
            {
                return 6;
            }
            return 1;
        }

        /// <summary>
        /// Maps a beep label to its code: 0 is off, 1 to 5 are the '(2K Hz)' tones and 6 to 10 the
        /// '(2.7K Hz)' tones. Labels without a frequency map to the 2.7K Hz codes, and 'Beep On'
        /// shares 1 with '(2K Hz)Beep Medium'.
        /// </summary>
        private byte Swap_BeepTone(string TxtStr)
        {
            if (TxtStr == "Beep Off")
            {
                return 0;
            }
            else if (TxtStr == "Beep On")
            {
                return 1;
            }
            else if (TxtStr == "(2K Hz)Beep Medium")
            {
                return 1;
            }
            else if (TxtStr == "(2K Hz)Beep High")
            {
                return 2;
            }
            else if (TxtStr == "(2K Hz)Beep Low-High")
            {
                return 3;
            }
            else if (TxtStr == "(2K Hz)Beep High-Low")
            {
                return 4;
            }
            else if (TxtStr == "(2K Hz)Beep Low")
            {
                return 5;
            }
            else if (TxtStr == "*(2.7K Hz)Beep Medium" || TxtStr == "(2.7K Hz)Beep Medium" || TxtStr == "Beep Medium")
            {
                return 6;
            }
            else if (TxtStr == "(2.7K Hz)Beep High" || TxtStr == "Beep High")
            {
                return 7;
            }
            else if (TxtStr == "(2.7K Hz)Beep Low-High")
            {
                return 8;
            }
            else if (TxtStr == "(2.7K Hz)Beep High-Low")
            {
                return 9;
            }
            else if (TxtStr == "(2.7K Hz)Beep Low" || TxtStr == "Beep Low")
            {
                return 10;
            }
            // Unmatched text gives 6, the '(2.7K Hz)Beep Medium' code.
            return 6;
        }

        /// <summary>
        /// Maps a keyboard layout label, plain or '*'-marked, to its index in list order, from 0
        /// for 'English (USA)' up to 0x17 (23) for 'Canadian (Traditional)'.
        /// </summary>
        private byte Swap_KeyboardLayout(string TxtStr)
        {
            byte TmpInt = 0;
            if (TxtStr == "English (USA)" || TxtStr == "*English (USA)")
            {
                TmpInt = 0;
            }
            else if (TxtStr == "Alt Code" || TxtStr == "*Alt Code")
            {
                TmpInt = 1;
            }
            else if (TxtStr == "German" || TxtStr == "*German")
            {
                TmpInt = 2;
            }
            else if (TxtStr == "French" || TxtStr == "*French")
            {
                TmpInt = 3;
            }
            else if (TxtStr == "Spanish" || TxtStr == "*Spanish")
            {
                TmpInt = 4;
            }
            else if (TxtStr == "Italian" || TxtStr == "*Italian")
            {
                TmpInt = 5;
            }
            else if (TxtStr == "Swiss (German)" || TxtStr == "*Swiss (German)")
            {
                TmpInt = 6;
            }
            else if (TxtStr == "Czech (Qwerty)" || TxtStr == "*Czech (Qwerty)")
            {
                TmpInt = 7;
            }
            else if (TxtStr == "English (UK)" || TxtStr == "*English (UK)")
            {
                TmpInt = 8;
            }
            else if (TxtStr == "Japanese(106 Key)" || TxtStr == "*Japanese(106 Key)")
            {
                TmpInt = 9;
            }
            else if (TxtStr == "Hungary (Qwertz)" || TxtStr == "*Hungary (Qwertz)")
            {
                TmpInt = 10;
            }
            else if (TxtStr == "Czech (Qwertz)" || TxtStr == "*Czech (Qwertz)")
            {
                TmpInt = 11;
            }
            else if (TxtStr == "Swiss (French)" || TxtStr == "*Swiss (French)")
            {
                TmpInt = 12;
            }
            else if (TxtStr == "Hungary (101 Key)" || TxtStr == "*Hungary (101 Key)")
            {
                TmpInt = 13;
            }
            else if (TxtStr == "Canadian (French)" || TxtStr == "*Canadian (French)")
            {
                TmpInt = 14;
            }
            else if (TxtStr == "Swedish" || TxtStr == "*Swedish")
            {
                TmpInt = 15;
            }
            else if (TxtStr == "Danish" || TxtStr == "*Danish")
            {
                TmpInt = 0x10;
            }
            else if (TxtStr == "Dutch" || TxtStr == "*Dutch")
            {
                TmpInt = 0x11;
            }
            else if (TxtStr == "Norwegian" || TxtStr == "*Norwegian")
            {
                TmpInt = 0x12;
            }
            else if (TxtStr == "Belgian (Azerty)" || TxtStr == "*Belgian (Azerty)")
            {
                TmpInt = 0x13;
            }
            else if (TxtStr == "Portuguese" || TxtStr == "*Portuguese")
            {
                TmpInt = 20;
            }
            else if (TxtStr == "Slovak" || TxtStr == "*Slovak")
            {
                TmpInt = 0x15;
            }
            else if (TxtStr == "Brazilian (Portuguese)" || TxtStr == "*Brazilian (Portuguese)")
            {
                TmpInt = 0x16;
            }
            else if (TxtStr == "Canadian (Traditional)" || TxtStr == "*Canadian (Traditional)")
            {
                TmpInt = 0x17;
            }
            // Unmatched text leaves TmpInt at 0, the same code as 'English (USA)'.
            return TmpInt;
        }
    }
}
