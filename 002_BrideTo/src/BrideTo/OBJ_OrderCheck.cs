using System;
using System.Text;

namespace BrideTo
{
    /// <summary>
    /// The "New" line's orders. Swap_Order builds the order for order-table position
    /// MyParameter.CheckTab_Place: 1 is "M ALL", 2 to 80 the groups in the order an update writes
    /// them. Chk_rCommand reads one scanner reply or .cmds line into the OBJ_Parameter tables and
    /// returns 0 when it took it, 0x05 when the scanner refused an order ("...WNG}") and 0x06 for a
    /// line it cannot read.
    /// A group's body is "nn,field,field;nn,..." (nn the item's number); the M ASK, MBUES and ME
    /// groups carry one item without its number. Reads ("R") fill working row 3, defaults ("*")
    /// row 0 and ranges ("?") the Range_ texts and the TP_ minimum (row 2) and maximum (row 3); each
    /// item a row brings is marked present in row 4, and only present items are written back.
    /// </summary>
    public class OBJ_OrderCheck
    {
        #region 命令表
        /// <summary>Order-table position to group code; unused positions are null.</summary>
        static readonly string[] OMT = new string[85];

        /// <summary>
        /// Item layouts: "nn" then its fields as table index and kind. n a decimal number, c one
        /// character (a digit option is its ASCII code), h one "#hh" byte, w a 16-bit decimal
        /// number in two bytes (high first), x four hex digits in two bytes, t a fixed text of the
        /// given length, b that many "#hh" bytes; s, X and e a count followed by at most the given
        /// number of bytes: s as plain text, X as "#hh" bytes, e as the preamble's code-page forms.
        /// </summary>
        const string MG_Items = "01 0n|02 1n 2c 3c 4c|03 5c|04 6c|05 7n 8c 9c 10c 11c|06 12s16|07 29c|08 30s8|09 39n 40n 41h 42s7|10 50c|11 51c|12 52c|13 53c|14 54c|15 55e32|16 88e32|17 121e4|18 126n 127n|19 128c|20 129c|21 130n|22 131c 132c|23 133c|30 135n 136n";
        const string MR_Items = "01 0n|02 1n|03 2c|04 3c 4s10|05 15n|06 16c|07 17n 18c|08 19n|09 20n|10 21c|11 22c|12 23c|13 24X10|14 35X10|15 46c|16 47c|17 48c|18 49X10|19 60X10|20 71c|21 72c|22 73c|23 74n|24 75c|25 76c 77c 78c 79c|26 80c|27 81c|28 82n 83n 84n 85n";
        const string MT_Items = "01 0c|02 1c|03 2n|04 3c|05 4c|06 5c|07 6n 7n|08 8n|09 9x|10 11c|11 12c|12 13c|13 14t12|14 26c|15 27c|16 28n|17 29c|18 30c|19 31c|20 32s10|21 43c|22 44c|23 45c 46n|24 47c|25 48c|26 49c";
        const string MH_Items = "01 0c|02 1c|03 2c 3c 4c 5c|04 6c 7c|05 8c 9c 10c|06 11w 13w|07 15c|08 16c|09 17n 18n|10 19h|11 20c 21c|13 22c 23c 24c 25c|14 26c|15 27c|32 28c";
        const string MS_Items = "01 0c|02 1w 3w|03 5b2|04 7c|05 8c|06 9c|07 10c|08 11c|09 12c 13h|10 14c|11 15c|12 16c";

        static OBJ_OrderCheck()
        {
            int p = 1;
            OMT[p++] = "M ALL";
            foreach (string Code in new[] { "MGA00", "MRA00", "MTA00", "M ASK" }) OMT[p++] = Code;
            // Barcode IDs of the symbologies the tables know.
            for (int Id = 1; Id < 83; Id++)
                if (Id != 4 && (Id < 39 || Id > 45) && (Id < 65 || Id > 69)) OMT[p++] = "MSA" + Id.ToString("00");
            foreach (string Code in new[] { "MBUES", "ME001", "ME002", "ME003", "ME004", "MHA00" }) OMT[p++] = Code;
        }
        #endregion

        #region 目前群組的表格
        byte[,] Tab;
        byte[, ,] TabS;
        int Id;
        string[] Ranges;
        byte[,] TP;
        string Items;

        /// <summary>Points the accessors at the group's table; false for a code that is no group.</summary>
        bool SelectGroup(string Code)
        {
            Tab = null; TabS = null; TP = null; Ranges = null;
            if (Code == "MGA00") { Tab = OBJ_Parameter.MG_XXX; Ranges = OBJ_Parameter.Range_MG_XXX; TP = OBJ_Parameter.TP_MG_XXX; Items = MG_Items; }
            else if (Code == "MRA00") { Tab = OBJ_Parameter.MR_XXX; Ranges = OBJ_Parameter.Range_MR_XXX; TP = OBJ_Parameter.TP_MR_XXX; Items = MR_Items; }
            else if (Code == "MTA00") { Tab = OBJ_Parameter.MT_XXX; Ranges = OBJ_Parameter.Range_MT_XXX; Items = MT_Items; }
            else if (Code == "MHA00") { Tab = OBJ_Parameter.MH_XXX; Ranges = OBJ_Parameter.Range_MH_XXX; Items = MH_Items; }
            else if (Code == "M ASK" || Code == "MBUES") { Tab = OBJ_Parameter.MQ_XXX; Ranges = OBJ_Parameter.Range_MQ_XXX; Items = Code == "M ASK" ? "0c" : "1c"; }
            else if (Code.StartsWith("ME00") && Code[4] >= '1' && Code[4] <= '4')
            {
                Tab = OBJ_Parameter.ME_XXX; Ranges = OBJ_Parameter.Range_ME_XXX;
                Items = Code[4] == '1' ? "0c" : ((Code[4] - '2') * 201 + 1).ToString() + "s200";
            }
            else if (Code.StartsWith("MSA") && int.TryParse(Code.Substring(3), out Id) && Id > 0 && Id < 84) { TabS = OBJ_Parameter.MS_XXX; Items = MS_Items; }
            else return false;
            return true;
        }

        byte Get(int Row, int i) { return TabS != null ? TabS[Row, Id, i] : Tab[Row, i]; }
        void Set(int Row, int i, byte Value) { if (TabS != null) TabS[Row, Id, i] = Value; else Tab[Row, i] = Value; }
        string GetRange(int i) { return (TabS != null ? OBJ_Parameter.Range_MS_XXX[Id, i] : Ranges[i]) ?? ""; }
        void SetRange(int i, string Text) { if (TabS != null) OBJ_Parameter.Range_MS_XXX[Id, i] = Text; else Ranges[i] = Text; }

        /// <summary>Table indexes a field covers: the count and its bytes for s, X and e.</summary>
        static int Span(char Kind, int Len)
        {
            if (Kind == 'w' || Kind == 'x') return 2;
            if (Kind == 't' || Kind == 'b') return Len;
            if (Counted(Kind)) return Len + 1;
            return 1;
        }

        static bool Counted(char Kind) { return Kind == 's' || Kind == 'X' || Kind == 'e'; }

        /// <summary>"55e32" into index 55, kind 'e', length 32.</summary>
        static void Field(string F, out int Index, out char Kind, out int Len)
        {
            int k = 0;
            while (char.IsDigit(F[k])) k++;
            Index = int.Parse(F.Substring(0, k));
            Kind = F[k];
            Len = k + 1 < F.Length ? int.Parse(F.Substring(k + 1)) : 0;
        }
        #endregion

        #region Swap_Order
        /// <summary>
        /// Mode 1, 3 and 4 read the position's defaults, ranges and values ("{M ALL*}",
        /// "{M ALL?}", "{M ALLR}"); 2 writes the working values ("{MGA00W01,5;...}"); 5 and 6
        /// give the range and default lines a .cmds file keeps. "" when there is nothing to send.
        /// </summary>
        public string Swap_Order(byte Mode)
        {
            short Place = MyParameter.CheckTab_Place;
            if (Place < 1 || Place >= OMT.Length || OMT[Place] == null) return "";
            string Code = OMT[Place];
            if (Mode == 1) return "{" + Code + "*}";
            if (Mode == 3) return "{" + Code + "?}";
            if (Mode == 4) return "{" + Code + "R}";
            if ((Mode != 2 && Mode != 5 && Mode != 6) || !SelectGroup(Code)) return "";
            bool Numbered = Items.IndexOf(' ') > 0;
            StringBuilder Body = new StringBuilder();
            foreach (string Item in Items.Split('|'))
            {
                string[] Fields = Item.Split(' ');
                StringBuilder Text = new StringBuilder();
                for (int f = Numbered ? 1 : 0; f < Fields.Length; f++)
                {
                    int Index, Len; char Kind;
                    Field(Fields[f], out Index, out Kind, out Len);
                    if (Get(4, Index) != MyParameter.RunIsEnable) continue;
                    if (Text.Length > 0) Text.Append(',');
                    if (Mode == 5) Text.Append(GetRange(Index) + (Counted(Kind) ? "," + GetRange(Index + 1) : ""));
                    else Text.Append(Value(Mode == 2 ? 3 : 0, Index, Kind, Len));
                }
                if (Text.Length == 0) continue;
                if (Body.Length > 0) Body.Append(';');
                Body.Append((Numbered ? Fields[0] + "," : "") + Text);
            }
            if (Body.Length == 0) return "";
            return "{" + Code + (Mode == 2 ? "W" : Mode == 5 ? "?" : "*") + Body + "}";
        }

        static string Hex(byte B) { return "#" + B.ToString("X2"); }

        /// <summary>One field of row Row in its order form.</summary>
        string Value(int Row, int i, char Kind, int Len)
        {
            byte V = Get(Row, i);
            int k;
            StringBuilder S = new StringBuilder();
            switch (Kind)
            {
                case 'n': return V.ToString();
                // A character option that was never set goes out as '0', not as a zero byte.
                case 'c': return MyParameter.ByteString(V == 0 ? (byte)48 : V);
                case 'h': return Hex(V);
                case 'w': return (V * 256 + Get(Row, i + 1)).ToString();
                case 'x': return V.ToString("X2") + Get(Row, i + 1).ToString("X2");
                case 't': for (k = 0; k < Len; k++) S.Append(MyParameter.ByteString(Get(Row, i + k))); return S.ToString();
                case 'b': for (k = 0; k < Len; k++) S.Append(Hex(Get(Row, i + k))); return S.ToString();
            }
            S.Append(V + ",");
            bool Pairs = Kind == 'e' && MyParameter.O_IsEuropeType > 0;
            for (k = 0; k < V && k < (Pairs ? Len / 2 : Len); k++)
            {
                if (Kind == 's') S.Append(MyParameter.ByteString(Get(Row, i + 1 + k)));
                else if (!Pairs) S.Append(Hex(Get(Row, i + 1 + k)));
                // Two-byte code pages send each character as "`hhhh"; the one-byte ones only the
                // second byte of each stored pair.
                else if (MyParameter.CheckIsEuropeType(0)) S.Append("`" + Get(Row, i + 1 + 2 * k).ToString("X2") + Get(Row, i + 2 + 2 * k).ToString("X2"));
                else S.Append(Hex(Get(Row, i + 2 + 2 * k)));
            }
            return S.ToString();
        }
        #endregion

        #region Chk_rCommand
        /// <summary>
        /// Takes one "{...}" frame: the version ("{M VERR...}": version and scanner flags), an
        /// "{M ALL...}" header (the number of group rows that follow), a group row (into the
        /// tables), a write's answer ("...WOK}"), a Swiss QR group ("{MEQ0...}", handed to
        /// EditQR_Obj) or a settings-file line of the UHF module ("{FF ...}", handed to
        /// UHF_Function).
        /// </summary>
        public byte Chk_rCommand(string Frame)
        {
            if (Frame == null || !Frame.StartsWith("{") || !Frame.EndsWith("}")) return 0x06;
            if (Frame.StartsWith("{FF "))
            {
                UHF_Function.CMDS_Check(Frame);
                return 0x00;
            }
            if (Frame.Length < 8) return 0x06;
            string Code = Frame.Substring(1, 5);
            char Act = Frame[6];
            string Body = Frame.Substring(7, Frame.Length - 8);
            if (Act == 'W') return (byte)(Body == "OK" ? 0x00 : Body == "NG" ? 0x05 : 0x06);
            if (Code.StartsWith("MEQ0")) return EditQR_Obj.Chk_GroupOrder(Frame);
            if (Code == "M VER" && Act == 'R')
            {
                // The version tests read up to its first 8 characters (as Set_ScannerType keeps it).
                MyParameter.M_EzU_Vers = Body.PadRight(8);
                MyParameter.Is_SwissQR = MyParameter.IsMT820x(0);
                OBJ_Parameter.IsRunRFID_Set = Body.StartsWith("SM3-m-");
                return 0x00;
            }
            int Rows;
            if (Code == "M ALL" && "R?*".IndexOf(Act) >= 0 && int.TryParse(Body, out Rows))
            {
                OBJ_Parameter.RunCommandTotal = Rows;
                return 0x00;
            }
            int Place = Array.IndexOf(OMT, Code);
            if (Place < 2 || "R?*".IndexOf(Act) < 0 || !SelectGroup(Code)) return 0x06;
            // A row counts against the header's number even when it cannot be read, so the wait
            // for the rest of them ends.
            if (OBJ_Parameter.RunCommandTotal > 0) OBJ_Parameter.RunCommandTotal--;
            if (!ReadGroup(Body, Act)) return 0x06;
            OBJ_Parameter.RunOMT[Place] = 1;
            if (Code.StartsWith("ME")) OBJ_Parameter.RunMTE = true;
            if (Code == "MHA00") OBJ_Parameter.RunMH_RFID = true;
            return 0x00;
        }

        string Line;
        int At;

        /// <summary>The text up to the next ',' or ';' (or the end); At then stands past a ','.</summary>
        string Token()
        {
            int End = At;
            while (End < Line.Length && Line[End] != ',' && Line[End] != ';') End++;
            string T = Line.Substring(At, End - At);
            At = End < Line.Length && Line[End] == ',' ? End + 1 : End;
            return T;
        }

        /// <summary>Reads a group row's body into row 3 ('R'), row 0 ('*') or the ranges ('?').</summary>
        bool ReadGroup(string Body, char Act)
        {
            Line = Body;
            At = 0;
            bool Numbered = Items.IndexOf(' ') > 0;
            try
            {
                while (At < Line.Length)
                {
                    string Item = Items;
                    if (Numbered)
                    {
                        string Nn = Token();
                        Item = Array.Find(Items.Split('|'), s => s.StartsWith(Nn + " "));
                    }
                    // An item this program does not know is passed over.
                    if (Item != null)
                    {
                        string[] Fields = Item.Split(' ');
                        int f = Numbered ? 1 : 0;
                        // MG 22 alone is the UTF-8 conversion (132); some scanners put the code
                        // page (131) before it.
                        string Section = Line.Substring(At).Split(';')[0];
                        if (Tab == OBJ_Parameter.MG_XXX && Fields[0] == "22" && Section.IndexOf(',') < 0) f++;
                        for (; f < Fields.Length && At < Line.Length && Line[At] != ';'; f++)
                            if (!ReadField(Fields[f], Act)) return false;
                    }
                    while (At < Line.Length && Line[At] != ';') At++;
                    At++;
                }
            }
            catch (FormatException) { return false; }
            catch (OverflowException) { return false; }
            return true;
        }

        /// <summary>One field at At into the table, marking its indexes present.</summary>
        bool ReadField(string F, char Act)
        {
            int i, Len, k; char Kind;
            Field(F, out i, out Kind, out Len);
            for (k = 0; k < Span(Kind, Len); k++) Set(4, i + k, MyParameter.RunIsEnable);
            if (Act == '?')
            {
                string R = Token();
                SetRange(i, R);
                if (Counted(Kind)) SetRange(i + 1, Token());
                if (TP != null && (Kind == 'n' || Kind == 'c' || Kind == 'h' || Counted(Kind)))
                {
                    // The ends of "a~b" or "a:b:c" in the field's own coding.
                    int Lo = Byte(Kind, R.Split('~', ':')[0]), Hi = Byte(Kind, R.Substring(R.LastIndexOfAny(new[] { '~', ':' }) + 1));
                    if (Lo >= 0 && Hi >= 0) { TP[2, i] = (byte)Lo; TP[3, i] = (byte)Hi; }
                }
                return true;
            }
            int Row = Act == 'R' ? 3 : 0;
            int Count = Counted(Kind) ? Byte('n', Token()) : 0;
            if (Count < 0 || Count > Len) return false;
            // A shorter text leaves no bytes of the one before it.
            if (Counted(Kind)) for (k = 1; k <= Len; k++) Set(Row, i + k, 0);
            if (Kind == 's')
            {
                // Plain text is taken by its count, so it may hold ',' and ';'.
                if (At + Count > Line.Length) return false;
                byte[] Chars = Encoding.Default.GetBytes(Line.Substring(At, Count));
                Set(Row, i, (byte)Count);
                for (k = 0; k < Chars.Length && k < Len; k++) Set(Row, i + 1 + k, Chars[k]);
                At += Count;
                if (At < Line.Length && Line[At] == ',') At++;
                return true;
            }
            string T = Token();
            if (Kind == 'w' || Kind == 'x')
            {
                k = Kind == 'w' ? ushort.Parse(T) : Convert.ToUInt16(T, 16);
                Set(Row, i, (byte)(k >> 8));
                Set(Row, i + 1, (byte)k);
                return true;
            }
            if (Kind == 'n' || Kind == 'c' || Kind == 'h')
            {
                k = Byte(Kind, T);
                if (k >= 0) Set(Row, i, (byte)k);
                return k >= 0;
            }
            byte[] Bytes = Kind == 't' ? Encoding.Default.GetBytes(T) : Sequence(T);
            // The one-byte code pages keep each character in the second byte of a pair.
            bool Second = Kind == 'e' && MyParameter.O_IsEuropeType > 1;
            if (Bytes.Length * (Second ? 2 : 1) > Len) return false;
            if (Counted(Kind)) Set(Row, i++, (byte)Count);
            for (k = 0; k < Bytes.Length; k++)
                if (Second) { Set(Row, i + 2 * k, 0); Set(Row, i + 2 * k + 1, Bytes[k]); }
                else Set(Row, i + k, Bytes[k]);
            return true;
        }

        /// <summary>
        /// One byte, -1 if the text is none: "#hh" in hex; for a character field a single
        /// character is its code and a number its digit's code ("1" and 1 give 49); else decimal.
        /// </summary>
        static int Byte(char Kind, string T)
        {
            byte B;
            if (T.Length == 3 && T[0] == '#') return byte.TryParse(T.Substring(1), System.Globalization.NumberStyles.HexNumber, null, out B) ? B : -1;
            if ((Kind == 'c' || Kind == 'h') && T.Length == 1) return Encoding.Default.GetBytes(T)[0];
            if (!byte.TryParse(T, out B) || (Kind == 'c' && B > 207)) return -1;
            return Kind == 'c' ? B + 48 : B;
        }

        /// <summary>"#hh" and "`hhhh" groups and plain characters as bytes, in order.</summary>
        static byte[] Sequence(string T)
        {
            var Bytes = new System.Collections.Generic.List<byte>();
            for (int k = 0; k < T.Length; )
            {
                if (T[k] == '#' && k + 3 <= T.Length) { Bytes.Add(Convert.ToByte(T.Substring(k + 1, 2), 16)); k += 3; }
                else if (T[k] == '`' && k + 5 <= T.Length) { Bytes.Add(Convert.ToByte(T.Substring(k + 1, 2), 16)); Bytes.Add(Convert.ToByte(T.Substring(k + 3, 2), 16)); k += 5; }
                else { Bytes.AddRange(Encoding.Default.GetBytes(T.Substring(k, 1))); k++; }
            }
            return Bytes.ToArray();
        }
        #endregion
    }
}
