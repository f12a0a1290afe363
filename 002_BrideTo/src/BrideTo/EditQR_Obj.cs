using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BrideTo
{
    /// <summary>
    /// The Swiss QR edit groups: six output groups of six entries, kept in MyParameter.Obj_ListBox
    /// (entry e of group g at (g-1)*6+e-1) and MyParameter.OrderLen. An entry is its length (0 =
    /// not used) and its items in order: "Lnn" a data line of the QR bill ("L32-10" a tag of its
    /// billing information), a character by its name ("CR", "Space", "A") or "All". Each group
    /// also has a mode '0'..'3': OBJ_Parameter.SQR_XXX[3, g, 0] on the "New" line,
    /// BarcodeSetTable[3, 505 + g] on the older lines.
    /// The scanner's orders (as a read reply; a write has 'W' at index 6): {MEQ00R...} the boot
    /// group, the group in use and each group's 15-char, insert and insert character;
    /// {MEQ01R...} to {MEQ06R...} a group, "mode;1,length,items;...;6,length,items", an item
    /// being the line itself, a character "#hh" and "All" a closing ">"; {MEQ08R...} the three
    /// replace characters (from, to). A .tfc file holds the lines of groups 1 to 6.
    /// </summary>
    public static class EditQR_Obj
    {
        public static string ContentStr = "";
        /// <summary>Set by Check_Special when an entry holds "All".</summary>
        public static bool bwIsOnlyAll = false;

        static readonly Regex LineItem = new Regex(@"^L\d\d(-\d\d)?$");
        static readonly Regex ItemToken = new Regex(@"\G(L\d\d(-\d\d)?|#[0-9A-Fa-f]{2}|>$)");

        /// <summary>An entry's list box, made empty when there is none.</summary>
        internal static ListBox List(int Entry)
        {
            if (MyParameter.Obj_ListBox[Entry] == null) MyParameter.Obj_ListBox[Entry] = new ListBox();
            return MyParameter.Obj_ListBox[Entry];
        }

        /// <summary>A group's mode as its digit ("0" when never set).</summary>
        internal static string GroupMode(int Group)
        {
            if (Properties.Settings.Default.Run_LineType != 200) return MyParameter.BarcodeSetTable[3, 505 + Group].ToString();
            return Char(OBJ_Parameter.SQR_XXX[3, Group, 0]);
        }

        internal static void SetGroupMode(int Group, string Digit)
        {
            byte Code = Encoding.Default.GetBytes(Digit)[0];
            if (Properties.Settings.Default.Run_LineType != 200) MyParameter.BarcodeSetTable[3, 505 + Group] = (byte)(Code - 48);
            else
            {
                OBJ_Parameter.SQR_XXX[3, Group, 0] = Code;
                OBJ_Parameter.SQR_XXX[4, Group, 0] = MyParameter.RunIsEnable;
            }
        }

        /// <summary>The code of a character by its name ("CR", "F1") or itself; 0 for none.</summary>
        internal static byte CharCode(string Name)
        {
            byte Code = MyParameter.DT_ASCII_SwapByte(Name);
            return Code != 0 ? Code : MyParameter.SymbolSwapByte(Name);
        }

        /// <summary>
        /// One list item in its order form: a line as it is, a character as "#hh"; "All" adds
        /// nothing and sets bwIsOnlyAll.
        /// </summary>
        public static string Check_Special(string Str)
        {
            if (Str == "All")
            {
                bwIsOnlyAll = true;
                return "";
            }
            if (LineItem.IsMatch(Str)) return Str;
            return Hex(CharCode(Str));
        }

        static string Hex(byte Value) { return "#" + Value.ToString("X2"); }

        /// <summary>A character option; one never set goes out as '0'.</summary>
        static string Char(byte Value) { return MyParameter.ByteString(Value == 0 ? (byte)48 : Value); }

        /// <summary>
        /// Order text of group 0 to 7 (7 is the replace characters' {MEQ08}), in the form a read
        /// replies with and a .cmds file keeps.
        /// </summary>
        public static string CMD_GroupOrder(byte Group)
        {
            byte[, ,] Q = OBJ_Parameter.SQR_XXX;
            StringBuilder S = new StringBuilder("{MEQ0" + (Group == 7 ? 8 : Group) + "R");
            int g;
            if (Group == 0)
            {
                S.Append(Char(Q[3, 0, 0]) + "," + Char(Q[3, 0, 1]));
                for (g = 1; g < 7; g++) S.Append(";" + g + "," + Char(Q[3, g, 1]) + "," + Char(Q[3, g, 2]) + "," + Hex(Q[3, g, 3]));
            }
            else if (Group == 7)
            {
                for (g = 0; g < 3; g++) S.Append((g > 0 ? ";" : "") + Hex(Q[3, 7, g]) + "," + Hex(Q[3, 8, g]));
            }
            else
            {
                S.Append(GroupMode(Group));
                for (int e = 0; e < 6; e++)
                {
                    int i = (Group - 1) * 6 + e;
                    S.Append(";" + (e + 1) + ",");
                    if (MyParameter.OrderLen[i] == 0)
                    {
                        S.Append("0,");
                        continue;
                    }
                    bwIsOnlyAll = false;
                    S.Append(MyParameter.OrderLen[i] + ",");
                    foreach (object Item in List(i).Items) S.Append(Check_Special(Item.ToString()));
                    if (bwIsOnlyAll) S.Append(">");
                }
            }
            return S.Append("}").ToString();
        }

        /// <summary>A "#hh" byte or one character's code.</summary>
        static byte Code(string T)
        {
            if (T.Length == 3 && T[0] == '#') return Convert.ToByte(T.Substring(1), 16);
            if (T.Length != 1) throw new FormatException();
            return Encoding.Default.GetBytes(T)[0];
        }

        /// <summary>
        /// Takes a group's read reply or file line ("{MEQ0nR...}") into the groups and SQR_XXX
        /// (row 3, present in row 4): 0 when taken, 0x06 when it cannot be read (nothing taken).
        /// </summary>
        public static byte Chk_GroupOrder(string Frame)
        {
            if (!Frame.StartsWith("{MEQ0") || !Frame.EndsWith("}") || Frame.Length < 8 || Frame[6] != 'R') return 0x06;
            string[] Sec = Frame.Substring(7, Frame.Length - 8).Split(';');
            byte[, ,] Q = OBJ_Parameter.SQR_XXX;
            byte On = MyParameter.RunIsEnable;
            int Group = Frame[5] - '0', g, k;
            try
            {
                if (Group == 0 || Group == 8)
                {
                    // Row, field and value of each field, in the order the text gives them; on
                    // group 0 a group's section starts with its number.
                    var Taken = new List<int[]>();
                    if (Sec.Length != (Group == 0 ? 7 : 3)) return 0x06;
                    for (g = 0; g < Sec.Length; g++)
                    {
                        string[] F = Sec[g].Split(',');
                        int First = Group == 0 && g > 0 ? 1 : 0;
                        if (F.Length != (First == 1 ? 4 : 2) || (First == 1 && F[0] != g.ToString())) return 0x06;
                        for (k = First; k < F.Length; k++) Taken.Add(Group == 8 ? new[] { 7 + k, g, Code(F[k]) } : new[] { g, k, Code(F[k]) });
                    }
                    foreach (int[] T in Taken)
                    {
                        Q[3, T[0], T[1]] = (byte)T[2];
                        Q[4, T[0], T[1]] = On;
                    }
                    return 0x00;
                }
                if (Group < 1 || Group > 6 || Sec.Length != 7 || Sec[0].Length != 1 || Sec[0][0] < '0' || Sec[0][0] > '3') return 0x06;
                byte[] Len = new byte[6];
                string[][] Items = new string[6][];
                for (k = 0; k < 6; k++)
                {
                    string[] F = Sec[k + 1].Split(new[] { ',' }, 3);
                    if (F.Length != 3 || F[0] != (k + 1).ToString()) return 0x06;
                    Len[k] = byte.Parse(F[1]);
                    Items[k] = ReadItems(F[2]);
                    if (Items[k] == null) return 0x06;
                }
                SetGroupMode(Group, Sec[0]);
                for (k = 0; k < 6; k++)
                {
                    int i = (Group - 1) * 6 + k;
                    MyParameter.OrderLen[i] = Len[k];
                    List(i).Items.Clear();
                    List(i).Items.AddRange(Items[k]);
                }
                return 0x00;
            }
            catch (FormatException) { return 0x06; }
            catch (OverflowException) { return 0x06; }
        }

        /// <summary>An entry's items from their order form; null when it cannot be read.</summary>
        static string[] ReadItems(string Text)
        {
            var Items = new List<string>();
            for (int At = 0; At < Text.Length; )
            {
                Match M = ItemToken.Match(Text, At);
                if (!M.Success) return null;
                string T = M.Value;
                if (T == ">") Items.Add("All");
                else if (T[0] == '#') Items.Add(MyParameter.DT_CharSwapSymbol(Convert.ToByte(T.Substring(1), 16)));
                else Items.Add(T);
                At += T.Length;
            }
            return Items.ToArray();
        }

        /// <summary>Reads groups 1 to 6 from a .tfc file (lines that cannot be read are passed over).</summary>
        public static void Edit_Load_Group(string FilePath)
        {
            foreach (string Line in File.ReadAllLines(FilePath, Encoding.Default)) Chk_GroupOrder(Line);
        }

        /// <summary>Writes groups 1 to 6 to a .tfc file, one order line each.</summary>
        public static void Edit_Save_Group(string FilePath)
        {
            string[] Lines = new string[6];
            for (byte g = 1; g < 7; g++) Lines[g - 1] = CMD_GroupOrder(g);
            File.WriteAllLines(FilePath, Lines, Encoding.Default);
        }

        /// <summary>One order to the scanner; true when it answered and its answer was taken.</summary>
        static bool Send(string Order)
        {
            New_Communication_Obj NCO = new New_Communication_Obj();
            return NCO.Get_Machinery_Set(Encoding.Default.GetBytes(Order), 0) == 0 && MyParameter.ASK_MSG == 0;
        }

        /// <summary>
        /// Reads the groups from the scanner: Mode 1 ("New" line) all the orders, with the replace
        /// characters where the scanner has them; Mode 0 (older lines) groups 1 to 6.
        /// </summary>
        public static void Edit_Read_Group(byte Mode)
        {
            for (int g = Mode == 1 ? 0 : 1; g < (Mode == 1 ? 9 : 7); g++)
                if (g != 7) Send("{MEQ0" + g + "R}");
        }

        /// <summary>
        /// Writes the groups to the scanner, orders as Edit_Read_Group reads them (the replace
        /// characters only where the scanner has them); false at the first one not taken.
        /// </summary>
        public static bool Edit_Write_Group(byte Mode)
        {
            for (byte g = (byte)(Mode == 1 ? 0 : 1); g < (Mode == 1 ? 8 : 7); g++)
            {
                if (g == 7 && !OBJ_Parameter.IsMEQ08()) continue;
                string Order = CMD_GroupOrder(g);
                if (!Send(Order.Substring(0, 6) + "W" + Order.Substring(7))) return false;
            }
            return true;
        }

        /// <summary>Frees the groups' list boxes when the program ends.</summary>
        public static void ReleaseEdit()
        {
            for (int i = 0; i < MyParameter.Obj_ListBox.Length; i++)
            {
                if (MyParameter.Obj_ListBox[i] != null) MyParameter.Obj_ListBox[i].Dispose();
                MyParameter.Obj_ListBox[i] = null;
                MyParameter.OrderLen[i] = 0;
            }
        }
    }
}
