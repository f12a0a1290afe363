/*
 * Renders the scanner's parameter tables as rows of a two-column ListView, one settings page per
 * tree node. TreeShowListView clears the list and picks a page from the node text. Each page
 * method decides which rows appear using CheckRunParameter (row 4 enable markers),
 * RunCheck_Parameter (character masks indexed by a current value) and direct value tests. It then
 * passes a label, a formatted value and a change flag to WriteItemListView. Values come from row 3
 * of the OBJ_Parameter tables, or from UHF_Function.UHF_XXX on UHF pages. Many formatters
 * overwrite an unrecognised stored value with a default, so drawing a page also normalises the
 * edited data.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Drawing;

namespace BrideTo
{
  /// <summary>
  /// The class declares no fields. Every read and write goes to static tables reached through
  /// OBJ_Parameter, UHF_Function and MyParameter. Separate instances therefore work on the same
  /// data and set the same shared MyParameter.TreeItemNumber. Arguments are evaluated left to
  /// right, so in each WriteItemListView call the formatter's repair of a cell happens before
  /// MatchParameter compares that cell.
  /// </summary>
  public class OBJ_T_L_View
  {
    /// <summary>
    /// Adds one row. The label becomes the item text, and the value becomes a Navy sub-item with
    /// the item's font and back color. A true Remarks sets ImageIndex 3, which is how every caller
    /// marks a setting whose value differs from the comparison row. False leaves the image index
    /// unset. The font is read from the application settings on every call.
    /// </summary>
    private void WriteItemListView(ListView ObjList, string Str1Property, string Str2Parameter, bool Remarks)
    {
      ListViewItem ObjLVI = new ListViewItem();
      ObjLVI.Text = Str1Property;
      // Needed so the Navy color passed for the sub-item is honored. If the item style were
      // applied to sub-items, the value would take the item's own color instead.
      ObjLVI.UseItemStyleForSubItems = false;
      ObjLVI.Font = Properties.Settings.Default.Sys_UsuallyFont;
      if (Remarks) ObjLVI.ImageIndex = 3;
      ObjLVI.SubItems.Add(Str2Parameter, Color.Navy, ObjLVI.BackColor, ObjLVI.Font);
      ObjList.Items.Add(ObjLVI);
    }

    /// <summary>
    /// Returns true when any of sLen consecutive cells of the edited row 3 differs from the same
    /// cells in the row chosen by MyParameter.CheckTableState. The scan starts at Index for
    /// two-dimensional tables, or at column First of row Index for MS and SQR. It stops at the
    /// first difference. Callers pass the full width of a setting, e.g. 33 for a preamble of one
    /// count byte plus 16 pairs, so a change anywhere in it flags the row. Index plus sLen must
    /// stay inside the table. An unrecognised TabS returns false.
    /// </summary>
    public bool MatchParameter(byte TabS, short Index, short First, byte sLen)
    {
      byte i = 0;
      if (TabS == MyParameter.TabSelect_MG)
      {
        // Rows 3 and MyParameter.CheckTableState are the two states compared. Row 4 holds the run
        // markers read by CheckRunParameter and takes no part in the comparison.
        for (i = 0; i < sLen; i++) if (OBJ_Parameter.MG_XXX[3, (Index + i)] != OBJ_Parameter.MG_XXX[MyParameter.CheckTableState, (Index + i)]) return true;
      }
      else if (TabS == MyParameter.TabSelect_MR)
      {
        for (i = 0; i < sLen; i++) if (OBJ_Parameter.MR_XXX[3, (Index + i)] != OBJ_Parameter.MR_XXX[MyParameter.CheckTableState, (Index + i)]) return true;
      }
      else if (TabS == MyParameter.TabSelect_MT)
      {
        for (i = 0; i < sLen; i++) if (OBJ_Parameter.MT_XXX[3, (Index + i)] != OBJ_Parameter.MT_XXX[MyParameter.CheckTableState, (Index + i)]) return true;
      }
      else if (TabS == MyParameter.TabSelect_MH)
      {
        for (i = 0; i < sLen; i++) if (OBJ_Parameter.MH_XXX[3, (Index + i)] != OBJ_Parameter.MH_XXX[MyParameter.CheckTableState, (Index + i)])
          {
            // For the MH table, the first differing pair is also written to
            // MyParameter.LineMessage as "edited | compared", giving a visible trace of which byte
            // changed. The other tables report nothing beyond the return value.
            MyParameter.LineMessage.Text = OBJ_Parameter.MH_XXX[3, (Index + i)].ToString() + " | " + OBJ_Parameter.MH_XXX[MyParameter.CheckTableState, (Index + i)].ToString();
            return true;
          }
      }
      else if (TabS == MyParameter.TabSelect_MQ)
      {
        for (i = 0; i < sLen; i++) if (OBJ_Parameter.MQ_XXX[3, (Index + i)] != OBJ_Parameter.MQ_XXX[MyParameter.CheckTableState, (Index + i)]) return true;
      }
      else if (TabS == MyParameter.TabSelect_MS)
      {
        // MS is three-dimensional: Index stays fixed as the symbology row while First + i walks
        // its columns. A call with Index 29, First 1 and sLen 2 compares columns 1 and 2 of row
        // 29.
        for (i = 0; i < sLen; i++) if (OBJ_Parameter.MS_XXX[3, Index, (First + i)] != OBJ_Parameter.MS_XXX[MyParameter.CheckTableState, Index, (First + i)]) return true;
      }
      else if (TabS == MyParameter.TabSelect_ME)
      {
        for (i = 0; i < sLen; i++)
        {
          if (OBJ_Parameter.ME_XXX[3, (Index + i)] != OBJ_Parameter.ME_XXX[MyParameter.CheckTableState, (Index + i)]) return true;
        }
      }
      else if (TabS == MyParameter.TabSelect_SQR)
      {
        for (i = 0; i < sLen; i++) if (OBJ_Parameter.SQR_XXX[3, Index, (First + i)] != OBJ_Parameter.SQR_XXX[MyParameter.CheckTableState, Index, (First + i)]) return true;
      }
      else if (TabS == MyParameter.TabSelect_UHF)
      {
          // The UHF table is compared differently: rows 0 and 1 are compared instead of row 3 and
          // CheckTableState. The first differing position gets 49 written into row 2, so drawing a
          // UHF row leaves a marker there as a side effect.
          for (i = 0; i < sLen; i++)
          {
              if (UHF_Function.UHF_XXX[0, Index + i] != UHF_Function.UHF_XXX[1, Index + i])
              {
                  UHF_Function.UHF_XXX[2, Index + i] = 49;
                  return true;
              }
          }
      }
      // Reached when no byte differs, when sLen is 0, or when TabS matches none of the tables.
      return false;
    }

    /// <summary>
    /// Tells a page whether the setting at Index should be shown (for MS and SQR, column First of
    /// row Index). It returns true when that row 4 cell equals MyParameter.RunIsEnable. ME settings
    /// also need OBJ_Parameter.RunMTE and MH settings need RunMH_RFID; when those are false the
    /// marker is not read. Any other TabS, UHF included, gives false, so UHF pages test their own
    /// cells instead.
    /// </summary>
    public bool CheckRunParameter(byte TabS, short Index, short First)
    {
      // The run marker value is read once from MyParameter and compared against the row 4 cell of
      // whichever table TabS selects.
      byte i = MyParameter.RunIsEnable;
      if (TabS == MyParameter.TabSelect_MG)
      {
        if (OBJ_Parameter.MG_XXX[4, Index] == i) return true;
      }
      else if (TabS == MyParameter.TabSelect_MR)
      {
        if (OBJ_Parameter.MR_XXX[4, Index] == i) return true;
      }
      else if (TabS == MyParameter.TabSelect_MT)
      {
        if (OBJ_Parameter.MT_XXX[4, Index] == i) return true;
      }
      else if (TabS == MyParameter.TabSelect_MQ)
      {
        if (OBJ_Parameter.MQ_XXX[4, Index] == i) return true;
      }
      else if (TabS == MyParameter.TabSelect_MS)
      {
        if (OBJ_Parameter.MS_XXX[4, Index, First] == i) return true;
      }
      else if (TabS == MyParameter.TabSelect_SQR)
      {
        if (OBJ_Parameter.SQR_XXX[4, Index, First] == i) return true;
      }
      else if (TabS == MyParameter.TabSelect_ME)
      {
        // ME rows are hidden as a whole while RunMTE is false, whatever their individual markers
        // say.
        if (!OBJ_Parameter.RunMTE) return false;
        if (OBJ_Parameter.ME_XXX[4, Index] == i) return true;
      }
      else if (TabS == MyParameter.TabSelect_MH)
      {
        // Likewise, MH rows are hidden as a whole while RunMH_RFID is false.
        if (!OBJ_Parameter.RunMH_RFID) return false;
        if (OBJ_Parameter.MH_XXX[4, Index] == i) return true;
      }
      return false;
    }

    /// <summary>
    /// Treats CheckStr as a lookup by value: the row 3 byte at Index is used as a character
    /// position, and a '1' there returns true. With interface value 7 in MG_XXX[3,0], the mask
    /// "00000011001111100" has '1' at position 7, so the call succeeds; value 5 finds '0' and
    /// fails. A value at or past the mask length, or an unknown TabS, returns false. A mask must
    /// therefore be longer than the largest value it should accept.
    /// </summary>
    private bool RunCheck_Parameter(byte TabS, short Index, short First, string CheckStr)
    {
      byte mChk = 0;
      if (TabS == MyParameter.TabSelect_MG) mChk = OBJ_Parameter.MG_XXX[3, Index];
      else if (TabS == MyParameter.TabSelect_MR) mChk = OBJ_Parameter.MR_XXX[3, Index];
      else if (TabS == MyParameter.TabSelect_MT) mChk = OBJ_Parameter.MT_XXX[3, Index];
      else if (TabS == MyParameter.TabSelect_MH) mChk = OBJ_Parameter.MH_XXX[3, Index];
      else if (TabS == MyParameter.TabSelect_MQ) mChk = OBJ_Parameter.MQ_XXX[3, Index];
      else if (TabS == MyParameter.TabSelect_MS) mChk = OBJ_Parameter.MS_XXX[3, Index, First];
      else if (TabS == MyParameter.TabSelect_SQR) mChk = OBJ_Parameter.SQR_XXX[3, Index, First];
      else if (TabS == MyParameter.TabSelect_ME) mChk = OBJ_Parameter.ME_XXX[3, Index];
      else return false;
      // Keeps Substring inside the mask. Interface value 17 against a 17-character mask yields
      // false rather than an exception.
      if (mChk >= CheckStr.Length) return false;
      if (CheckStr.Substring(mChk, 1) == "1") return true;
      return false;
    }

    /// <summary>
    /// Builds display text from StrLen row 3 bytes, turning each byte into a symbol with a
    /// MyParameter helper, usually padded by a space on each side. Mode 0 renders every byte,
    /// including 0 and 255. Mode 1 stops at the first 0 or 255. Any Mode above 1 also stops there
    /// and writes the number of bytes read into the cell just before the string (Index - 1, or
    /// column First - 1 for MS and SQR). This keeps the stored length prefix in step with the
    /// content. An unknown TabS returns an empty string.
    /// </summary>
    public string ListStrShow(byte TabS, short Index, short First, byte StrLen, byte Mode)
    {
      string This = "";
      byte mLen;
      bool xOut = false;
      for (byte i = 0; i < StrLen; i++)
      {
        if (TabS == MyParameter.TabSelect_MG) mLen = OBJ_Parameter.MG_XXX[3, Index + i];
        else if (TabS == MyParameter.TabSelect_MR) mLen = OBJ_Parameter.MR_XXX[3, Index + i];
        else if (TabS == MyParameter.TabSelect_MT) mLen = OBJ_Parameter.MT_XXX[3, Index + i];
        else if (TabS == MyParameter.TabSelect_MH) mLen = OBJ_Parameter.MH_XXX[3, Index + i];
        else if (TabS == MyParameter.TabSelect_MQ) mLen = OBJ_Parameter.MQ_XXX[3, Index + i];
        else if (TabS == MyParameter.TabSelect_MS) mLen = OBJ_Parameter.MS_XXX[3, Index, First + i];
        else if (TabS == MyParameter.TabSelect_SQR) mLen = OBJ_Parameter.SQR_XXX[3, Index, First + i];
        else if (TabS == MyParameter.TabSelect_ME) mLen = OBJ_Parameter.ME_XXX[3, Index + i];
        else return "";
        // 0 and 255 are treated as empty cells. They end the string in Modes 1 and 2, and are
        // rendered through CharSwapSymbol only in Mode 0.
        if (mLen > 0 && mLen < 255)
        {
          if (MyParameter.Is_SwissQR)
          {
            // With SwissQR active, MG index 122 (the cells shown as Terminator) is rendered by
            // gSwapASCII without padding spaces. Every other cell uses DT_CharSwapSymbol.
            if (TabS == MyParameter.TabSelect_MG && Index == 122)
              This += MyParameter.gSwapASCII(mLen);
            else This += " " + MyParameter.DT_CharSwapSymbol(mLen) + " ";
          }
          else 
          {
            This += " " + MyParameter.CharSwapSymbol(mLen) + " ";
          }
          // When the last cell is non-empty in Mode 1 or 2, i is set to StrLen so that the count
          // written below is the full length. For example, 8 filled PIN cells store 8.
          if (Mode > 0 && i == (StrLen - 1))
          {
            xOut = true;
            i = StrLen;
          }
        }
        else if (Mode == 0)
        {
          This += " " + MyParameter.CharSwapSymbol(mLen) + " ";
        }
        else xOut = true;
        // In Modes 1 and 2 an empty cell stops the loop. For the SPP PIN in Mode 2 (Index 31,
        // StrLen 8), four filled cells followed by a 0 stop at i = 4, and MG_XXX[3,30] becomes 4.
        if (Mode > 0)
        {
          if (xOut)
          {
            if (Mode == 1)
            {
              break;
            }
            // The length prefix sits one cell before the first character. That is why the matching
            // MatchParameter calls start one cell earlier and are one cell wider, e.g. (MG, 30, 0,
            // 9) for the PIN at 31.
            if (TabS == MyParameter.TabSelect_MG) OBJ_Parameter.MG_XXX[3, Index - 1] = i;
            else if (TabS == MyParameter.TabSelect_MR) OBJ_Parameter.MR_XXX[3, Index - 1] = i;
            else if (TabS == MyParameter.TabSelect_MT) OBJ_Parameter.MT_XXX[3, Index - 1] = i;
            else if (TabS == MyParameter.TabSelect_MH) OBJ_Parameter.MH_XXX[3, Index - 1] = i;
            else if (TabS == MyParameter.TabSelect_MQ) OBJ_Parameter.MQ_XXX[3, Index - 1] = i;
            else if (TabS == MyParameter.TabSelect_MS) OBJ_Parameter.MS_XXX[3, Index, First - 1] = i;
            else if (TabS == MyParameter.TabSelect_SQR) OBJ_Parameter.SQR_XXX[3, Index, First - 1] = i;
            else if (TabS == MyParameter.TabSelect_ME) OBJ_Parameter.ME_XXX[3, Index - 1] = i;
            break;
          }
        }
      }
      // With StrLen 0 the result is empty; otherwise each rendered cell contributes its symbol
      // text in order.
      return This;
    }

    /// <summary>
    /// Formats a two-state setting. The stored byte comes from row 3, or from row 1 for UHF. It
    /// counts as set when it is 49 or 1, and as unset for any other value. Mode picks the pair of
    /// words: Mode 1 gives On/Off, Mode 3 Send/Not send, Mode 10 User Defined/HID Keyboard. A Mode
    /// with no word for that state, or an unknown TabS, gives an empty string. The stored value is
    /// never changed here.
    /// </summary>
    public string Show_Item(byte TabS, short Index, short First, byte Mode)
    {
      byte mIdx = 0;
      if (TabS == MyParameter.TabSelect_MG) mIdx = OBJ_Parameter.MG_XXX[3, Index];
      else if (TabS == MyParameter.TabSelect_MR) mIdx = OBJ_Parameter.MR_XXX[3, Index];
      else if (TabS == MyParameter.TabSelect_MT) mIdx = OBJ_Parameter.MT_XXX[3, Index];
      else if (TabS == MyParameter.TabSelect_MH) mIdx = OBJ_Parameter.MH_XXX[3, Index];
      else if (TabS == MyParameter.TabSelect_MS) mIdx = OBJ_Parameter.MS_XXX[3, Index, First];
      else if (TabS == MyParameter.TabSelect_MQ) mIdx = OBJ_Parameter.MQ_XXX[3, Index];
      else if (TabS == MyParameter.TabSelect_SQR) mIdx = OBJ_Parameter.SQR_XXX[3, Index, First];
      else if (TabS == MyParameter.TabSelect_ME) mIdx = OBJ_Parameter.ME_XXX[3, Index];
      else if (TabS == MyParameter.TabSelect_UHF) mIdx = UHF_Function.UHF_XXX[1, Index];
      else return "";
      // Accepting both 49 and 1 lets the same method serve the OBJ_Parameter tables, which test
      // flags against 49, and the UHF pages, which test their flags against 1.
      if (mIdx == 49 || mIdx == 1)
      {
        if (Mode == 1) return "On";
        if (Mode == 2) return "Enable";
        if (Mode == 3) return "Send";
        if (Mode == 4) return "Enable CDV";

        //Mode 10 ~ 19
        if (Mode == 10) return "User Defined";
        if (Mode == 11) return "Two or Four";
        if (Mode == 12) return "Positive & Negative";
        if (Mode == 13) return "Normal & Inverse";
        if (Mode == 14) return "1 digit";
        if (Mode == 15) return "ASCII";
        if (Mode == 16) return "Force";
        if (Mode == 17) return "UTF-8";

        if (Mode == 18) return "Screen";

        if (Mode == 19) return "Not match";
      }

      else
      {
        if (Mode == 1) return "Off";
        if (Mode == 2) return "Disable";
        if (Mode == 3) return "Not send";
        if (Mode == 4) return "Disable CDV";

        //Mode 10 ~ 19
        if (Mode == 10) return "HID Keyboard";
        if (Mode == 11) return "Four";
        if (Mode == 12) return "Positive";
        if (Mode == 13) return "Normal";
        if (Mode == 14) return "2 digits";
        if (Mode == 15) return "Number";
        // Modes 16 to 18 share the unset word "Normal", while their set words are Force, UTF-8 and
        // Screen.
        if (Mode > 15 && Mode < 19) return "Normal";

        if (Mode == 19) return "Match";
      }
      // Reached for Mode 0, Modes 5 to 9 and Modes above 19, which have no words defined.
      return "";
    }

    /// <summary>
    /// Turns a one-byte timing or count setting into text, with Mode naming the unit. Mode 6 is
    /// plain milliseconds, 5 tens of milliseconds, 3 minutes and 4 a bare number. Modes 1 and 2 use
    /// an encoded seconds scale, Mode 7 is seconds with 255 as "Unlimited", and any other Mode is
    /// plain seconds. A stored 0 means off for every Mode except 4. The stored byte is only read.
    /// </summary>
    public string Show_ConversionTime(byte TabS, short Index, short First, byte Mode)
    {
      byte mIdx;
      if (TabS == MyParameter.TabSelect_MG) mIdx = OBJ_Parameter.MG_XXX[3, Index];
      else if (TabS == MyParameter.TabSelect_MR) mIdx = OBJ_Parameter.MR_XXX[3, Index];
      else if (TabS == MyParameter.TabSelect_MT) mIdx = OBJ_Parameter.MT_XXX[3, Index];
      else if (TabS == MyParameter.TabSelect_MH) mIdx = OBJ_Parameter.MH_XXX[3, Index];
      else if (TabS == MyParameter.TabSelect_MQ) mIdx = OBJ_Parameter.MQ_XXX[3, Index];
      else if (TabS == MyParameter.TabSelect_MS) mIdx = OBJ_Parameter.MS_XXX[3, Index, First];
      else if (TabS == MyParameter.TabSelect_SQR) mIdx = OBJ_Parameter.SQR_XXX[3, Index, First];
      else if (TabS == MyParameter.TabSelect_ME) mIdx = OBJ_Parameter.ME_XXX[3, Index];
      else return "";
      // Zero is tested before the Mode branches, so 0 in Mode 6 prints "Disable" rather than "0
      // ms". Mode 2 takes its off text from MyParameter.LanguageCollectStr[286] instead of the
      // fixed word.
      if (mIdx == 0 && Mode != 4)
      {
        if (Mode == 2) return MyParameter.LanguageCollectStr[286];
        else return "Disable";
      }
      else if (Mode == 6) return mIdx.ToString() + " ms";
      else if (Mode == 5) return mIdx.ToString() + "0 ms";
      else if (Mode == 4)
      {
        // Mode 4 shows 0 as a number, except for MR index 74 (shown as Multicode Quantity), where
        // 0 still reads "Disable".
        if (TabS == MyParameter.TabSelect_MR && Index == 74 && mIdx == 0)
          return "Disable";
        else
          return mIdx.ToString();
      }
      else if (Mode == 3) return mIdx.ToString() + " min";
      else if (Mode == 1 || Mode == 2)
      {
        // In the Mode 1 and 2 scale, 1 to 5 are tenths of a second, so 3 reads "0.3 sec".
        if (mIdx > 0 && mIdx < 6) return "0." + mIdx.ToString() + " sec";
        else if (mIdx > 5 && mIdx < 255)
        {
          // From 6 upward each step adds half a second, starting at 1 sec. For 7: 7 - 5 = 2, half
          // is 1, remainder 0, giving "1.5 sec". For 8: 3, half is 1, remainder 1, so 1 + 1 gives
          // "2 sec". The top value 254 reads "125 sec".
          int mIdx2 = mIdx - 5;
          int mSecS = mIdx2 / 2;
          int IsHalf = mIdx2 % 2;
          if (IsHalf == 0) return mSecS.ToString() + ".5 sec";
          else
          {
            mSecS++;
            return mSecS.ToString() + " sec";
          }
        }
        else if (mIdx == 255) return "Unlimited";
        else return "Null-Error";
      }
      else if (mIdx == 255 && Mode == 7) return "Unlimited";
      else return mIdx.ToString() + " sec";
    }

    /// <summary>
    /// Reads Len row 3 bytes as one big-endian number and returns it in decimal. Each byte becomes
    /// two hex digits, and the joined digits are parsed as hex. Bytes 0x01 and 0x2C give "012C",
    /// which is 300. The joined value must fit in 16 bits or Convert.ToUInt16 throws an
    /// OverflowException. Every call here passes Len 2, which always fits. Pages use it for Length
    /// Min/Max pairs and for two-byte HF pointers.
    /// </summary>
    public string Swap_Len(byte TabS, short Index, short First, byte Len)
    {
      string str = "";
      byte j = 0;
      for (; j < Len; j++)
      {
        if (TabS == MyParameter.TabSelect_MG) str += Convert.ToString(OBJ_Parameter.MG_XXX[3, (Index + j)], 16).PadLeft(2, '0').ToUpper();
        else if (TabS == MyParameter.TabSelect_MR) str += Convert.ToString(OBJ_Parameter.MR_XXX[3, (Index + j)], 16).PadLeft(2, '0').ToUpper();
        else if (TabS == MyParameter.TabSelect_MT) str += Convert.ToString(OBJ_Parameter.MT_XXX[3, (Index + j)], 16).PadLeft(2, '0').ToUpper();
        else if (TabS == MyParameter.TabSelect_MH) str += Convert.ToString(OBJ_Parameter.MH_XXX[3, (Index + j)], 16).PadLeft(2, '0').ToUpper();
        else if (TabS == MyParameter.TabSelect_MQ) str += Convert.ToString(OBJ_Parameter.MQ_XXX[3, (Index + j)], 16).PadLeft(2, '0').ToUpper();
        else if (TabS == MyParameter.TabSelect_MS) str += Convert.ToString(OBJ_Parameter.MS_XXX[3, Index, (First + j)], 16).PadLeft(2, '0').ToUpper();
        else if (TabS == MyParameter.TabSelect_SQR) str += Convert.ToString(OBJ_Parameter.SQR_XXX[3, Index, (First + j)], 16).PadLeft(2, '0').ToUpper();
        else if (TabS == MyParameter.TabSelect_ME) str += Convert.ToString(OBJ_Parameter.ME_XXX[3, (Index + j)], 16).PadLeft(2, '0').ToUpper();
      }
      // The PadLeft above is what makes this parse correct. Without it, a byte below 16 would lose
      // its leading zero and shift the digits of the next byte.
      uint pl = Convert.ToUInt16(str, 16);
      return pl.ToString();
    }

    /// <summary>
    /// Builds the General Settings page (tree number 1), a summary mixing interface, output, beeper
    /// and scan rows from the MG, MT, MQ and MR tables. Unlike the dedicated pages, several rows
    /// appear without any CheckRunParameter test. The wireless and memory rows are gated by masks
    /// on the interface byte MG_XXX[3,0].
    /// </summary>
    private void ShowC_GeneralSet(ListView ObjList)
    {
      MyParameter.TreeItemNumber = 1;
      WriteItemListView(ObjList, "Interface", Show_MG001_InterfaceMode(), MatchParameter(MyParameter.TabSelect_MG, 0, 0, 1));
      // Keyboard Layout appears on this page only for interface value 5, which
      // Show_MG001_InterfaceMode names "USB HID Keyboard".
      if (OBJ_Parameter.MG_XXX[3, 0] == 5)
        WriteItemListView(ObjList, "Keyboard Layout", Show_MG005_X1_KeyboardLayout(), MatchParameter(MyParameter.TabSelect_MG, 7, 0, 1));
      WriteItemListView(ObjList, "Terminator", Show_MG015_17CodePageStr(121), MatchParameter(MyParameter.TabSelect_MG, 121, 0, 5));
      WriteItemListView(ObjList, "Interblock Delay", Show_ConversionTime(MyParameter.TabSelect_MG, 126, 0, 5), MatchParameter(MyParameter.TabSelect_MG, 126, 0, 1));
      WriteItemListView(ObjList, "Intercharacter Delay", Show_ConversionTime(MyParameter.TabSelect_MG, 127, 0, 6), MatchParameter(MyParameter.TabSelect_MG, 127, 0, 1));      
      WriteItemListView(ObjList, "Beep Tone", Show_MT001_BeepTone(), MatchParameter(MyParameter.TabSelect_MT, 0, 0, 1));
      WriteItemListView(ObjList, "Beep Mode", Show_MT002_BeepMode(), MatchParameter(MyParameter.TabSelect_MT, 1, 0, 1));
      // The duration appends a literal 0 to the stored number, so a stored 12 reads "120 ms".
      WriteItemListView(ObjList, "Good Read Beep Duration", OBJ_Parameter.MT_XXX[3, 2].ToString() + "0 ms", MatchParameter(MyParameter.TabSelect_MT, 2, 0, 1));
      WriteItemListView(ObjList, "Good Read LED Indicator", Show_Item(MyParameter.TabSelect_MT, 3, 0, MyParameter.ShowOnOff), MatchParameter(MyParameter.TabSelect_MT, 3, 0, 1));
      WriteItemListView(ObjList, "Vibration", Show_Item(MyParameter.TabSelect_MT, 5, 0, MyParameter.ShowDisable), MatchParameter(MyParameter.TabSelect_MT, 5, 0, 1));
      WriteItemListView(ObjList, "Command Receipt", Show_Item(MyParameter.TabSelect_MQ, 0, 0, 3), MatchParameter(MyParameter.TabSelect_MQ, 0, 0, 1));
      WriteItemListView(ObjList, "Preamble", Show_MG015_17CodePageStr(55), MatchParameter(MyParameter.TabSelect_MG, 55, 0, 33));
      WriteItemListView(ObjList, "Postamble", Show_MG015_17CodePageStr(88), MatchParameter(MyParameter.TabSelect_MG, 88, 0, 33));
      if (CheckRunParameter(MyParameter.TabSelect_MR, 76, 0))
      {
          // Range_MR_XXX[76] decides the layout of the scan setting. With range "1~3" it is one
          // cell and the change check covers 1 cell. Otherwise Show_MR025_ScanType combines the
          // four flag cells 76 to 79, and the check covers all 4.
          if (OBJ_Parameter.Range_MR_XXX[76] == "1~3")
              WriteItemListView(ObjList, "Scan Type", Show_MR025_ScanType(), MatchParameter(MyParameter.TabSelect_MR, 76, 0, 1));
          else
              WriteItemListView(ObjList, "Scan Mode", Show_MR025_ScanType(), MatchParameter(MyParameter.TabSelect_MR, 76, 0, 4));
      }

      // Mask positions 6, 7 and 10 to 14 are set. Show_MG001_InterfaceMode names these values as
      // the Bluetooth variants, BLE-GATT/Wireless Dongle, WiFi(TCP) and Bluetooth (SPP-NAR); only
      // they get the rows below.
      if (RunCheck_Parameter(MyParameter.TabSelect_MG, 0,0, "00000011001111100"))
      {
        // The narrower mask keeps positions 7, 11 and 14 (Bluetooth - SPP, Bluetooth - HID (P&P),
        // Bluetooth (SPP-NAR)), the values that show an SPP pin code.
        if (RunCheck_Parameter(MyParameter.TabSelect_MG, 0, 0, "00000001000100100"))
        {
          if (CheckRunParameter(MyParameter.TabSelect_MG, 31, 0))
            WriteItemListView(ObjList, "SPP-Pin Code", ListStrShow(MyParameter.TabSelect_MG, 31, 0, 8, 2), MatchParameter(MyParameter.TabSelect_MG, 30, 0, 9));
        }

        if (CheckRunParameter(MyParameter.TabSelect_MG, 13, 0))
          WriteItemListView(ObjList, "BT-ID", ListStrShow(MyParameter.TabSelect_MG, 13, 0, 16, 2), MatchParameter(MyParameter.TabSelect_MG, 12, 0, 17));

        if (CheckRunParameter(MyParameter.TabSelect_MG, 29, 0))
          WriteItemListView(ObjList, "Batch Mode", Show_Item(MyParameter.TabSelect_MG, 29, 0, MyParameter.ShowDisable), MatchParameter(MyParameter.TabSelect_MG, 29, 0, 1));

        if (CheckRunParameter(MyParameter.TabSelect_MG, 133, 0))
          WriteItemListView(ObjList, "SSP Status", Show_Item(MyParameter.TabSelect_MG, 133, 0, MyParameter.ShowDisable), MatchParameter(MyParameter.TabSelect_MG, 133, 0, 1));
      }

      // The power-off timeout spans two cells, minutes at MT 6 and seconds at MT 7, hence the
      // width 2 in its change check.
      if (CheckRunParameter(MyParameter.TabSelect_MT, 6, 0) && MyParameter.IsCMD_forTabShow())
        WriteItemListView(ObjList, "Power-off Timeout (mm:ss)", Show_MT007_PowerAutoOff(), MatchParameter(MyParameter.TabSelect_MT, 6, 0, 2));

      if (CheckRunParameter(MyParameter.TabSelect_MT, 14, 0))
      {
        WriteItemListView(ObjList, "Date & Time", Show_MT013_M_DateTime(), MatchParameter(MyParameter.TabSelect_MT, 14, 0, 6));
      }
      // Positions 8 and 9 select Memory Mode and Mass Storage + USB HID Keyboard. Only those
      // values show the date, time, separator and field-order rows.
      if (RunCheck_Parameter(MyParameter.TabSelect_MG, 0,0, "00000000110000000"))
      {
        if (CheckRunParameter(MyParameter.TabSelect_MG, 39, 0))
        {
          WriteItemListView(ObjList, " Date format", Show_MG009_X1_MemoryF_YMD(), MatchParameter(MyParameter.TabSelect_MG, 39, 0, 1));
          WriteItemListView(ObjList, " Time format", Show_MG009_X2_MemoryF_HMS(), MatchParameter(MyParameter.TabSelect_MG, 40, 0, 1));
          WriteItemListView(ObjList, " Field Separator", MyParameter.Show_StringSwap(OBJ_Parameter.MG_XXX[3, 41]), MatchParameter(MyParameter.TabSelect_MG, 41, 0, 1));
          // Data Format spans the field count at 42 plus seven field codes at 43 to 49, so the
          // change check is 8 cells wide.
          WriteItemListView(ObjList, " Data Format", Show_MG009_X5_MemoryF_Out(), MatchParameter(MyParameter.TabSelect_MG, 42, 0, 8));
        }
      }
    }

    /// <summary>
    /// Builds the Interfaces Format page (tree number 1), with rows driven by the interface byte
    /// MG_XXX[3,0]. Values 8 and 9 show memory fields, and value 1 (RS-232) shows serial line
    /// settings. Bluetooth-type values show wireless identity rows and HID-type values show
    /// keyboard rows. Framing rows such as preamble, postamble, terminator and delays follow. Value
    /// 8 skips everything after the memory block. MyParameter.O_IsEuropeType and Is_SwissQR choose
    /// which formatters and rows are used.
    /// </summary>
    private void Show_MG_InterfaceFormat(ListView ObjList)
    {
      MyParameter.TreeItemNumber = 1;
      WriteItemListView(ObjList, "Interface", Show_MG001_InterfaceMode(), MatchParameter(MyParameter.TabSelect_MG, 0, 0, 1));
      if (RunCheck_Parameter(MyParameter.TabSelect_MG, 0, 0, "00000000110000000"))
      {
        if (CheckRunParameter(MyParameter.TabSelect_MG, 50, 0))
          WriteItemListView(ObjList, "Qty Status", Show_Item(MyParameter.TabSelect_MG, 50, 0, 1), MatchParameter(MyParameter.TabSelect_MG, 50, 0, 1));
        if (CheckRunParameter(MyParameter.TabSelect_MG, 51, 0))
          WriteItemListView(ObjList, "Item No.", Show_Item(MyParameter.TabSelect_MG, 51, 0, 1), MatchParameter(MyParameter.TabSelect_MG, 51, 0, 1));
        if (CheckRunParameter(MyParameter.TabSelect_MG, 39, 0))
        {
          WriteItemListView(ObjList, " Date format", Show_MG009_X1_MemoryF_YMD(), MatchParameter(MyParameter.TabSelect_MG, 39, 0, 1));
          WriteItemListView(ObjList, " Time format", Show_MG009_X2_MemoryF_HMS(), MatchParameter(MyParameter.TabSelect_MG, 40, 0, 1));
          WriteItemListView(ObjList, " Field Separator", MyParameter.Show_StringSwap(OBJ_Parameter.MG_XXX[3, 41]), MatchParameter(MyParameter.TabSelect_MG, 41, 0, 1));
          WriteItemListView(ObjList, " Data Format", Show_MG009_X5_MemoryF_Out(), MatchParameter(MyParameter.TabSelect_MG, 42, 0, 8));
        }
      }
      // Value 8 is Memory Mode; none of the transmission rows below appear for it.
      if (OBJ_Parameter.MG_XXX[3, 0] != 8)
      {
        // The serial framing rows appear only for value 1 (RS-232). Value 4 (USB Virtual COM) does
        // not get them.
        if (OBJ_Parameter.MG_XXX[3, 0] == 1)
        {
          if (CheckRunParameter(MyParameter.TabSelect_MG, 1, 0))
          {
            WriteItemListView(ObjList, "Baud Rate", Show_MG002_X1_BaudRate(), MatchParameter(MyParameter.TabSelect_MG, 1, 0, 1));
            WriteItemListView(ObjList, "Data Parity", Show_MG002_X2_Parity(), MatchParameter(MyParameter.TabSelect_MG, 2, 0, 1));
            WriteItemListView(ObjList, "Data Length", Show_MG002_X3_DataLength(), MatchParameter(MyParameter.TabSelect_MG, 3, 0, 1));
            WriteItemListView(ObjList, "Data Stop Bits", Show_MG002_X4_StopBits(), MatchParameter(MyParameter.TabSelect_MG, 4, 0, 1));
            if (CheckRunParameter(MyParameter.TabSelect_MG, 5, 0))
              WriteItemListView(ObjList, "Handshaking (RTS / CTS)", Show_MG003_Handshaking(), MatchParameter(MyParameter.TabSelect_MG, 5, 0, 1));
          }
        }
        else
        {
          // Bluetooth identity rows need mask positions 6, 7, 10, 11, 12 or 14, or
          // MyParameter.IsCMD_forTabShow() being true regardless of interface. The PIN row still
          // also needs the narrower SPP mask.
          if (RunCheck_Parameter(MyParameter.TabSelect_MG, 0,0, "00000011001110100") || MyParameter.IsCMD_forTabShow())
          {
            if (RunCheck_Parameter(MyParameter.TabSelect_MG, 0, 0, "00000001000100100")) if (CheckRunParameter(MyParameter.TabSelect_MG, 31, 0))
                WriteItemListView(ObjList, "SPP-Pin Code", ListStrShow(MyParameter.TabSelect_MG, 31, 0, 8, 2), MatchParameter(MyParameter.TabSelect_MG, 30, 0, 9));
            if (CheckRunParameter(MyParameter.TabSelect_MG, 13, 0))
              WriteItemListView(ObjList, "BT-ID", ListStrShow(MyParameter.TabSelect_MG, 13, 0, 16, 2), MatchParameter(MyParameter.TabSelect_MG, 12, 0, 17));
          }
          // This mask adds position 13, WiFi(TCP), to the previous one. Batch mode and SSP status
          // therefore also show for WiFi, while iOS Hotkey and power-off timeout additionally
          // require IsCMD_forTabShow().
          if (RunCheck_Parameter(MyParameter.TabSelect_MG, 0,0, "00000011001111100") || MyParameter.IsCMD_forTabShow())
          {
              if (CheckRunParameter(MyParameter.TabSelect_MG, 29, 0))
                  WriteItemListView(ObjList, "Batch Mode", Show_Item(MyParameter.TabSelect_MG, 29, 0, MyParameter.ShowDisable), MatchParameter(MyParameter.TabSelect_MG, 29, 0, 1));
              if (CheckRunParameter(MyParameter.TabSelect_MG, 133, 0))
                  WriteItemListView(ObjList, "SSP Status", Show_Item(MyParameter.TabSelect_MG, 133, 0, MyParameter.ShowDisable), MatchParameter(MyParameter.TabSelect_MG, 133, 0, 1));
              if (CheckRunParameter(MyParameter.TabSelect_MT, 26, 0) && MyParameter.IsCMD_forTabShow())
                  WriteItemListView(ObjList, "iOS Hotkey", Show_Item(MyParameter.TabSelect_MT, 26, 0, MyParameter.ShowDisable), MatchParameter(MyParameter.TabSelect_MT, 26, 0, 1));
              if (CheckRunParameter(MyParameter.TabSelect_MT, 6, 0) && MyParameter.IsCMD_forTabShow())
                  WriteItemListView(ObjList, "Power-off Timeout (mm:ss)", Show_MT007_PowerAutoOff(), MatchParameter(MyParameter.TabSelect_MT, 6, 0, 2));
          }
          // Mask positions 3, 5, 6, 10, 11, 12, 15 and 16 cover the keyboard-style interfaces,
          // including both PS2 types. Values 17 and 18 fall past the 17-character mask and get no
          // keyboard rows.
          if (RunCheck_Parameter(MyParameter.TabSelect_MG, 0, 0, "00010110001110011"))
          {
            if (CheckRunParameter(MyParameter.TabSelect_MG, 6, 0))
              WriteItemListView(ObjList, "USB Descriptor", Show_Item(MyParameter.TabSelect_MG, 6, 0, 10), MatchParameter(MyParameter.TabSelect_MG, 6, 0, 1));
            if (CheckRunParameter(MyParameter.TabSelect_MG, 7, 0))
            {
              WriteItemListView(ObjList, "Keyboard Layout", Show_MG005_X1_KeyboardLayout(), MatchParameter(MyParameter.TabSelect_MG, 7, 0, 1));
              WriteItemListView(ObjList, "Capital Lock Mode", Show_MG005_X2_KeyCapsLock(), MatchParameter(MyParameter.TabSelect_MG, 8, 0, 1));
              WriteItemListView(ObjList, "Numeric Keypad Output", Show_Item(MyParameter.TabSelect_MG, 9, 0, 1), MatchParameter(MyParameter.TabSelect_MG, 9, 0, 1));
              WriteItemListView(ObjList, "Function Code", Show_Item(MyParameter.TabSelect_MG, 10, 0, 1), MatchParameter(MyParameter.TabSelect_MG, 10, 0, 1));
              WriteItemListView(ObjList, "TAB/Enter/Escape Converts", Show_MG005_X5_TabEnterEscape(), MatchParameter(MyParameter.TabSelect_MG, 11, 0, 1));
              // With O_IsEuropeType 2 or more, both code page cells are shown without a run check:
              // 131 through Show_MG022_TranscodingOut and 132 through the UTF-8 formatter.
              if (MyParameter.O_IsEuropeType >= 2)
              {
                WriteItemListView(ObjList, "Country Code Page", Show_MG022_TranscodingOut(131), MatchParameter(MyParameter.TabSelect_MG, 131, 0, 1));
                WriteItemListView(ObjList, "UTF8 -> Unicode", Show_MG022_X2_UTF8Out(), MatchParameter(MyParameter.TabSelect_MG, 132, 0, 1));
              }
              else if (CheckRunParameter(MyParameter.TabSelect_MG, 132, 0))
              {
                // This decision reads TP_MG_XXX, not MG_XXX. A value above 49 there selects the
                // multi-choice transcoding display for cell 132; otherwise cell 132 is shown as a
                // plain Enable/Disable flag.
                if (OBJ_Parameter.TP_MG_XXX[3, 132] > 49)
                {
                  if (MyParameter.O_IsEuropeType == 1)
                    WriteItemListView(ObjList, "Country Code Page", Show_MG022_TranscodingOut(132), MatchParameter(MyParameter.TabSelect_MG, 132, 0, 1));
                  else WriteItemListView(ObjList, "UTF-8/Shift-JIS Converts", Show_MG022_TranscodingOut(132), MatchParameter(MyParameter.TabSelect_MG, 132, 0, 1));
                }
                else WriteItemListView(ObjList, "UTF8 -> Unicode", Show_Item(MyParameter.TabSelect_MG, 132, 0, 2), MatchParameter(MyParameter.TabSelect_MG, 132, 0, 1));
              }
            }
            if (CheckRunParameter(MyParameter.TabSelect_MT, 47, 0))
              WriteItemListView(ObjList, "Num Lock LED Auto", Show_Item(MyParameter.TabSelect_MT, 47, 0, 1), MatchParameter(MyParameter.TabSelect_MT, 47, 0, 1));
          }
        }
        //---------SwissQR CMD--------------
        if (MyParameter.Is_SwissQR)
        {
          // In SwissQR mode, or when IsCMD_forTabShow() is true, preamble, code ID, data length
          // and postamble are left to Show_MR_ReadingRun and Show_MT_Others. Under SwissQR this
          // page adds only the CR+LF row, for interfaces 3 and 5.
          if (OBJ_Parameter.MG_XXX[3, 0] == 3 || OBJ_Parameter.MG_XXX[3, 0] == 5)
          {
            if (CheckRunParameter(MyParameter.TabSelect_MT, 44, 0))
              WriteItemListView(ObjList, "CR+LF Converts to CR", Show_Item(MyParameter.TabSelect_MT, 44, 0, MyParameter.ShowDisable), MatchParameter(MyParameter.TabSelect_MT, 44, 0, 1));
          }
        }
        else if (!MyParameter.IsCMD_forTabShow())
        {
          if (CheckRunParameter(MyParameter.TabSelect_MG, 56, 0))
          {
            // With O_IsEuropeType above 0, the preamble is read as a count plus marker/data pairs
            // (33 cells). Otherwise it is a plain string whose length sits in MG 55, followed by
            // up to 16 characters (17 cells).
            if (MyParameter.O_IsEuropeType > 0)
              WriteItemListView(ObjList, "Preamble", Show_MG015_17CodePageStr(55), MatchParameter(MyParameter.TabSelect_MG, 55, 0, 33));
            else WriteItemListView(ObjList, "Preamble", ListStrShow(MyParameter.TabSelect_MG, 56, 0, OBJ_Parameter.MG_XXX[3, 55], 0), MatchParameter(MyParameter.TabSelect_MG, 55, 0, 17));
          }
        
          if (CheckRunParameter(MyParameter.TabSelect_MG, 52, 0))
            WriteItemListView(ObjList, "Code ID", Show_MG012_CodeID(), MatchParameter(MyParameter.TabSelect_MG, 52, 0, 1));

          if (CheckRunParameter(MyParameter.TabSelect_MG, 53, 0))
          {
            WriteItemListView(ObjList, "Send Data Length", Show_Item(MyParameter.TabSelect_MG, 53, 0, 1), MatchParameter(MyParameter.TabSelect_MG, 53, 0, 1));
            // Data Length Digits is shown only while Send Data Length holds 49.
            if (OBJ_Parameter.MG_XXX[3, 53] == 49)
              if (CheckRunParameter(MyParameter.TabSelect_MG, 54, 0))
                WriteItemListView(ObjList, "Data Length Digits", Show_Item(MyParameter.TabSelect_MG, 54, 0, MyParameter.ShowTwoOrFour), MatchParameter(MyParameter.TabSelect_MG, 54, 0, 1));
          }

          if (CheckRunParameter(MyParameter.TabSelect_MG, 89, 0))
          {
            if (MyParameter.O_IsEuropeType > 0)
              WriteItemListView(ObjList, "Postamble", Show_MG015_17CodePageStr(88), MatchParameter(MyParameter.TabSelect_MG, 88, 0, 33));
            else WriteItemListView(ObjList, "Postamble", ListStrShow(MyParameter.TabSelect_MG, 89, 0, OBJ_Parameter.MG_XXX[3, 88], 0), MatchParameter(MyParameter.TabSelect_MG, 88, 0, 17));
          }
        }
        if (CheckRunParameter(MyParameter.TabSelect_MG, 135, 0))
        {
          WriteItemListView(ObjList, "Control Code Output", Show_MG030_X1_ASCII_Out(), MatchParameter(MyParameter.TabSelect_MG, 135, 0, 1));
          WriteItemListView(ObjList, "Hide Control Characters", Show_Item(MyParameter.TabSelect_MG, 136, 0, MyParameter.ShowDisable), MatchParameter(MyParameter.TabSelect_MG, 136, 0, 1));
        }
        // Mask positions 1, 3, 4, 7, 13 and 14 get the ACK/NAK and flow-control rows. These are
        // RS-232, HID (Only Keyboard), USB Virtual COM, Bluetooth - SPP, WiFi(TCP) and Bluetooth
        // (SPP-NAR).
        if (RunCheck_Parameter(MyParameter.TabSelect_MG, 0, 0, "01011001000001100"))
        {
          if (CheckRunParameter(MyParameter.TabSelect_MG, 129, 0))
            WriteItemListView(ObjList, "ACK / NAK", Show_Item(MyParameter.TabSelect_MG, 129, 0, 1), MatchParameter(MyParameter.TabSelect_MG, 129, 0, 1));
          if (CheckRunParameter(MyParameter.TabSelect_MG, 130, 0))
            WriteItemListView(ObjList, "Flow Control Timeout", Show_ConversionTime(MyParameter.TabSelect_MG, 130, 0, 7), MatchParameter(MyParameter.TabSelect_MG, 130, 0, 1));
        }
        // The terminator uses the same two layouts as the preamble, but smaller. It is either a
        // count plus 2 pairs (5 cells) or a count plus 2 characters (3 cells).
        if (CheckRunParameter(MyParameter.TabSelect_MG, 122, 0))
        {
          if (MyParameter.O_IsEuropeType > 0)
            WriteItemListView(ObjList, "Terminator", Show_MG015_17CodePageStr(121), MatchParameter(MyParameter.TabSelect_MG, 121, 0, 5));
          else WriteItemListView(ObjList, "Terminator", ListStrShow(MyParameter.TabSelect_MG, 122, 0, OBJ_Parameter.MG_XXX[3, 121], 0), MatchParameter(MyParameter.TabSelect_MG, 121, 0, 3));
        }
        if (CheckRunParameter(MyParameter.TabSelect_MG, 128, 0))
          WriteItemListView(ObjList, "BCC Character", Show_Item(MyParameter.TabSelect_MG, 128, 0, 3), MatchParameter(MyParameter.TabSelect_MG, 128, 0, 1));
        if (CheckRunParameter(MyParameter.TabSelect_MG, 126, 0))
        {
          WriteItemListView(ObjList, "Interblock Delay", Show_ConversionTime(MyParameter.TabSelect_MG, 126, 0, 5), MatchParameter(MyParameter.TabSelect_MG, 126, 0, 1));
          WriteItemListView(ObjList, "Intercharacter Delay", Show_ConversionTime(MyParameter.TabSelect_MG, 127, 0, 6), MatchParameter(MyParameter.TabSelect_MG, 127, 0, 1));
        }
      }
    }

    /// <summary>
    /// Names the interface stored in MG_XXX[3,0] and repairs related cells while doing so. Value 5
    /// moves the reading mode MR_XXX[3,0] away from 9. Value 8 forces the HF tag info cell
    /// MH_XXX[3,1] to 48. An unknown value is replaced by the row 0 value of the same cell and
    /// named from that. Values 2 and 13 return their names at once.
    /// </summary>
    public string Show_MG001_InterfaceMode()
    {
      string This = "";
      byte Pb = 0;
      if (OBJ_Parameter.MG_XXX[3, 0] == 1)
      {
        Pb = 1;
        This = "RS-232";
      }
      else if (OBJ_Parameter.MG_XXX[3, 0] == 2) return "WAND";
      else if (OBJ_Parameter.MG_XXX[3, 0] == 3)
      {
        Pb = 2;
        This = "HID (Only Keyboard)";
      }
      else if (OBJ_Parameter.MG_XXX[3, 0] == 4)
      {
        Pb = 1;
        This = "USB Virtual COM";
      }
      else if (OBJ_Parameter.MG_XXX[3, 0] == 5)
      {
        Pb = 2;
        This = "USB HID Keyboard";
        // For the USB HID keyboard interface, reading mode 9 is replaced by its row 0 value, or by
        // 7 if row 0 also holds 9.
        if (OBJ_Parameter.MR_XXX[3, 0] == 9)
        {
          if (OBJ_Parameter.MR_XXX[0, 0] == 9)
            OBJ_Parameter.MR_XXX[3, 0] = 7;
          else OBJ_Parameter.MR_XXX[3, 0] = OBJ_Parameter.MR_XXX[0, 0];
        }
      }
      else if (OBJ_Parameter.MG_XXX[3, 0] == 6)
      {
        Pb = 2;
        This = "Bluetooth - HID";
      }
      else if (OBJ_Parameter.MG_XXX[3, 0] == 7)
      {
        Pb = 1;
        This = "Bluetooth - SPP";
      }
      else if (OBJ_Parameter.MG_XXX[3, 0] == 8)
      {
        // Memory Mode keeps the HF tag info at 48, which Show_MH002_TagInfo shows as "Read UID
        // only". Show_MH002_TagInfo applies the same rule from its side.
        if (OBJ_Parameter.MH_XXX[3, 1] != 48)
          OBJ_Parameter.MH_XXX[3, 1] = 48;
        return "Memory Mode";
      }
      else if (OBJ_Parameter.MG_XXX[3, 0] == 9)
      {
        Pb = 2;
        This = "Mass Storage + USB HID Keyboard";
      }
      else if (OBJ_Parameter.MG_XXX[3, 0] == 10)
      {
        Pb = 2;
        This = "Bluetooth - HID (mouse)";
      }
      else if (OBJ_Parameter.MG_XXX[3, 0] == 11)
      {
        Pb = 2;
        This = "Bluetooth - HID (P&P)";
      }
      else if (OBJ_Parameter.MG_XXX[3, 0] == 12)
      {
        Pb = 2;
        // Value 12 is named by MyParameter.CHK_Verson(1): a result of 1 gives "BLE-GATT", anything
        // else "Wireless Dongle".
        if (MyParameter.CHK_Verson(1) == 1)
          This = "BLE-GATT";
        else This = "Wireless Dongle";
      }
      else if (OBJ_Parameter.MG_XXX[3, 0] == 13)
          return "WiFi(TCP)";
      else if (OBJ_Parameter.MG_XXX[3, 0] == 14)
      {
        Pb = 1;
        This = "Bluetooth (SPP-NAR)";
      }
      else if (OBJ_Parameter.MG_XXX[3, 0] == 15)
      {
          Pb = 2;
          This = "PS2 (PC-AT)";
      }
      else if (OBJ_Parameter.MG_XXX[3, 0] == 16)
      {
          Pb = 2;
          This = "PS2 (Notebook)";
      }
      else if (OBJ_Parameter.MG_XXX[3, 0] == 17)
      {Pb = 2; This = "RF-2.4G HID";}
      else if (OBJ_Parameter.MG_XXX[3, 0] == 18)
      {
          Pb = 2;
          This = "RF-2.4G VCP";
      }
      else
      {
        // The fallback restores the stored interface from row 0. If row 3 holds 0 and row 0 holds
        // 7, row 3 becomes 7 and reads "Bluetooth - SPP". Only 6, 7 and 4 get their own names
        // here; any other row 0 value is named "USB HID Keyboard".
        Pb = OBJ_Parameter.MG_XXX[0, 0];
        OBJ_Parameter.MG_XXX[3, 0] = Pb;
        // As in the value 5 branch, a reading mode of 9 is reset from row 0 when the restored
        // interface is 5.
        if (OBJ_Parameter.MR_XXX[3, 0] == 9 && Pb == 5)
        {
          OBJ_Parameter.MR_XXX[3, 0] = OBJ_Parameter.MR_XXX[0, 0];
        }
        if (Pb == 6) This = "Bluetooth - HID";
        else if (Pb == 7) This = "Bluetooth - SPP";
        else if (Pb == 4) This = "USB Virtual COM";
        else This = "USB HID Keyboard";
        Pb = 2;
      }
      return This;
    }

    /// <summary>
    /// Maps the memory date format code in MG 39 through the MyParameter.MF_* constants. Any other
    /// value is replaced by 9 and reported as "DD/MM/YYYY".
    /// </summary>
    public string Show_MG009_X1_MemoryF_YMD()
    {
      if (OBJ_Parameter.MG_XXX[3, 39] == MyParameter.MF_DMY) return "DD-MM-YYYY";
      else if (OBJ_Parameter.MG_XXX[3, 39] == MyParameter.MF_MDY) return "MM-DD-YYYY";
      else if (OBJ_Parameter.MG_XXX[3, 39] == MyParameter.MF_DMYS) return "DD-MM-YY";
      else if (OBJ_Parameter.MG_XXX[3, 39] == MyParameter.MF_MDYS) return "MM-DD-YY";
      else if (OBJ_Parameter.MG_XXX[3, 39] == MyParameter.MF_YMD) return "YYYY-MM-DD";
      else if (OBJ_Parameter.MG_XXX[3, 39] == MyParameter.MF_YMDS) return "YY-MM-DD";
      else if (OBJ_Parameter.MG_XXX[3, 39] == MyParameter.MF_DM) return "DD-MM";
      else if (OBJ_Parameter.MG_XXX[3, 39] == MyParameter.MF_MD) return "MM-DD";
      else if (OBJ_Parameter.MG_XXX[3, 39] == MyParameter.MF_DMY_Slash) return "DD/MM/YYYY";
      else if (OBJ_Parameter.MG_XXX[3, 39] == MyParameter.MF_MDY_Slash) return "MM/DD/YYYY";
      else if (OBJ_Parameter.MG_XXX[3, 39] == MyParameter.MF_DMYS_Slash) return "DD/MM/YY";
      else if (OBJ_Parameter.MG_XXX[3, 39] == MyParameter.MF_MDYS_Slash) return "MM/DD/YY";
      else if (OBJ_Parameter.MG_XXX[3, 39] == MyParameter.MF_YMD_Slash) return "YYYY/MM/DD";
      else if (OBJ_Parameter.MG_XXX[3, 39] == MyParameter.MF_YMDS_Slash) return "YY/MM/DD";
      else if (OBJ_Parameter.MG_XXX[3, 39] == MyParameter.MF_DM_Slash) return "DD/MM";
      else if (OBJ_Parameter.MG_XXX[3, 39] == MyParameter.MF_MD_Slash) return "MM/DD";
      OBJ_Parameter.MG_XXX[3, 39] = 9;
      return "DD/MM/YYYY";
    }

    /// <summary>
    /// Time format in MG 40 is HH:MM:SS or HH:MM; anything else is reset to MF_Time_HHMMSS.
    /// </summary>
    public string Show_MG009_X2_MemoryF_HMS()
    {
      if (OBJ_Parameter.MG_XXX[3, 40] == MyParameter.MF_Time_HHMMSS) return "HH:MM:SS";
      else if (OBJ_Parameter.MG_XXX[3, 40] == MyParameter.MF_Time_HHMM) return "HH:MM";
      OBJ_Parameter.MG_XXX[3, 40] = MyParameter.MF_Time_HHMMSS;
      return "HH:MM:SS";
    }

    /// <summary>
    /// Field codes 49 to 53 name the parts of a stored memory record. Any other code returns an
    /// empty string, which Show_MG009_X5_MemoryF_Out treats as the end of the list.
    /// </summary>
    private string Show_MG009_X5_MemoryF_OutMode(byte Ch)
    {
      if (Ch == 49) return "Item No.";
      else if (Ch == 50) return "Date";
      else if (Ch == 51) return "Time";
      else if (Ch == 52) return "Barcode Data";
      else if (Ch == 53) return "Qty";
      return "";
    }

    /// <summary>
    /// Lists the memory record fields: MG 42 holds how many codes to read, and MG 43 onward hold
    /// the codes. Names are joined with a trailing comma, so count 3 with codes 50, 51, 52 gives
    /// "Date,Time,Barcode Data,". At the first unknown code, that slot is zeroed and reading stops.
    /// Every slot from the stopping point up to MG 49 is then cleared. An empty result returns
    /// "NULL".
    /// </summary>
    public string Show_MG009_X5_MemoryF_Out()
    {
      string This = "";
      byte i = 0;
      for (; i < OBJ_Parameter.MG_XXX[3, 42]; i++)
      {
        string This2 = Show_MG009_X5_MemoryF_OutMode(OBJ_Parameter.MG_XXX[3, (43 + i)]);
        if (This2.Length > 0) This = (This + This2 + ",");
        else
        {
          OBJ_Parameter.MG_XXX[3, (43 + i)] = 0;
          break;
        }
      }
      if (This.Length > 0)
      {
        // There are seven slots, 43 to 49, matching the 8-cell change check that starts at the
        // count byte.
        for (; i < 7; i++) OBJ_Parameter.MG_XXX[3, (43 + i)] = 0;
        return This;
      }
      else
      {
        for (; i < 7; i++) OBJ_Parameter.MG_XXX[3, (43 + i)] = 0;
        return "NULL";
      }
    }

    /// <summary>
    /// Baud rate codes 1 to 11 live in MG 1. Anything else is reset to 6 and shown as 9600 bps.
    /// </summary>
    public string Show_MG002_X1_BaudRate()
    {
      if (OBJ_Parameter.MG_XXX[3, 1] == 1) return "300 bps";
      else if (OBJ_Parameter.MG_XXX[3, 1] == 2) return "600 bps";
      else if (OBJ_Parameter.MG_XXX[3, 1] == 3) return "1200 bps";
      else if (OBJ_Parameter.MG_XXX[3, 1] == 4) return "2400 bps";
      else if (OBJ_Parameter.MG_XXX[3, 1] == 5) return "4800 bps";
      else if (OBJ_Parameter.MG_XXX[3, 1] == 6) return "9600 bps";
      else if (OBJ_Parameter.MG_XXX[3, 1] == 7) return "19200 bps";
      else if (OBJ_Parameter.MG_XXX[3, 1] == 8) return "38400 bps";
      else if (OBJ_Parameter.MG_XXX[3, 1] == 9) return "57600 bps";
      else if (OBJ_Parameter.MG_XXX[3, 1] == 10) return "76800 bps";
      else if (OBJ_Parameter.MG_XXX[3, 1] == 11) return "115200 bps";
      OBJ_Parameter.MG_XXX[3, 1] = 6;
      return "9600 bps";
    }

    /// <summary>
    /// Parity in MG 2 is matched through the IF_Parity* constants; unknown values become
    /// IF_ParityNone.
    /// </summary>
    public string Show_MG002_X2_Parity()
    {
      if (OBJ_Parameter.MG_XXX[3, 2] == MyParameter.IF_ParityEven) return "Even";
      else if (OBJ_Parameter.MG_XXX[3, 2] == MyParameter.IF_ParityOdd) return "Odd";
      else if (OBJ_Parameter.MG_XXX[3, 2] == MyParameter.IF_ParitySpace) return "Space";
      else if (OBJ_Parameter.MG_XXX[3, 2] == MyParameter.IF_ParityMark) return "Mark";
      else if (OBJ_Parameter.MG_XXX[3, 2] == MyParameter.IF_ParityNone) return "None";
      OBJ_Parameter.MG_XXX[3, 2] = MyParameter.IF_ParityNone;
      return "None";
    }

    /// <summary>
    /// Data bits in MG 3; unknown values become IF_DataBitsEight.
    /// </summary>
    public string Show_MG002_X3_DataLength()
    {
      if (OBJ_Parameter.MG_XXX[3, 3] == MyParameter.IF_DataBitsSeven) return "7 bits";
      else if (OBJ_Parameter.MG_XXX[3, 3] == MyParameter.IF_DataBitsEight) return "8 bits";
      OBJ_Parameter.MG_XXX[3, 3] = MyParameter.IF_DataBitsEight;
      return "8 bits";
    }

    /// <summary>
    /// Stop bits in MG 4; unknown values become IF_StopBits_1.
    /// </summary>
    public string Show_MG002_X4_StopBits()
    {
      if (OBJ_Parameter.MG_XXX[3, 4] == MyParameter.IF_StopBits_1) return "One stop bit";
      else if (OBJ_Parameter.MG_XXX[3, 4] == MyParameter.IF_StopBits_2) return "Two stop bits";
      OBJ_Parameter.MG_XXX[3, 4] = MyParameter.IF_StopBits_1;
      return "One stop bit";
    }

    /// <summary>
    /// RTS/CTS handshaking in MG 5; unknown values become IF_None.
    /// </summary>
    public string Show_MG003_Handshaking()
    {
      if (OBJ_Parameter.MG_XXX[3, 5] == MyParameter.IF_None) return "None";
      else if (OBJ_Parameter.MG_XXX[3, 5] == MyParameter.IF_ActivePower) return "RTS enabled at Power up";
      else if (OBJ_Parameter.MG_XXX[3, 5] == MyParameter.IF_ActiveCommunication) return "RTS enabled in Communication";
      OBJ_Parameter.MG_XXX[3, 5] = MyParameter.IF_None;
      return "None";
    }

    /// <summary>
    /// Keyboard layout in MG 7. The first 13 layouts are matched through the MyParameter.KL_*
    /// constants, and 14 to 24 by literal value. Anything else is reset to 1 and reported as
    /// "English (USA)".
    /// </summary>
    public string Show_MG005_X1_KeyboardLayout()
    {
      if (OBJ_Parameter.MG_XXX[3, 7] == MyParameter.KL_English_USA) return "English (USA)";
      else if (OBJ_Parameter.MG_XXX[3, 7] == MyParameter.KL_AltCode) return "Alt Code";
      else if (OBJ_Parameter.MG_XXX[3, 7] == MyParameter.KL_German) return "German";
      else if (OBJ_Parameter.MG_XXX[3, 7] == MyParameter.KL_French) return "French";
      else if (OBJ_Parameter.MG_XXX[3, 7] == MyParameter.KL_Spanish) return "Spanish";
      else if (OBJ_Parameter.MG_XXX[3, 7] == MyParameter.KL_Italian) return "Italian";
      else if (OBJ_Parameter.MG_XXX[3, 7] == MyParameter.KL_Swiss_German) return "Swiss (German)";
      else if (OBJ_Parameter.MG_XXX[3, 7] == MyParameter.KL_czech) return "Czech (Qwerty)";
      else if (OBJ_Parameter.MG_XXX[3, 7] == MyParameter.KL_English_UK) return "English (UK)";
      else if (OBJ_Parameter.MG_XXX[3, 7] == MyParameter.KL_Japanese) return "Japanese(106 Key)";
      else if (OBJ_Parameter.MG_XXX[3, 7] == MyParameter.KL_Hungary) return "Hungary (Qwertz)";
      else if (OBJ_Parameter.MG_XXX[3, 7] == MyParameter.KL_Czech_Pro) return "Czech (Qwertz)";
      else if (OBJ_Parameter.MG_XXX[3, 7] == MyParameter.KL_Swiss) return "Swiss (French)";
      else if (OBJ_Parameter.MG_XXX[3, 7] == 14) return "Hungary (101 Key)";
      else if (OBJ_Parameter.MG_XXX[3, 7] == 15) return "Canadian (French)";
      else if (OBJ_Parameter.MG_XXX[3, 7] == 16) return "Swedish";
      else if (OBJ_Parameter.MG_XXX[3, 7] == 17) return "Danish";
      else if (OBJ_Parameter.MG_XXX[3, 7] == 18) return "Dutch";
      else if (OBJ_Parameter.MG_XXX[3, 7] == 19) return "Norwegian";
      else if (OBJ_Parameter.MG_XXX[3, 7] == 20) return "Belgian (Azerty)";
      else if (OBJ_Parameter.MG_XXX[3, 7] == 21) return "Portuguese";
      else if (OBJ_Parameter.MG_XXX[3, 7] == 22) return "Slovak";
      else if (OBJ_Parameter.MG_XXX[3, 7] == 23) return "Brazilian (Portuguese)";
      else if (OBJ_Parameter.MG_XXX[3, 7] == 24) return "Canadian (Traditional)";
      OBJ_Parameter.MG_XXX[3, 7] = 1;
      return "English (USA)";
    }

    /// <summary>
    /// Caps Lock mode in MG 8; unknown values become CL_Off.
    /// </summary>
    public string Show_MG005_X2_KeyCapsLock()
    {
      if (OBJ_Parameter.MG_XXX[3, 8] == MyParameter.CL_Off) return "Caps Lock Off";
      else if (OBJ_Parameter.MG_XXX[3, 8] == MyParameter.CL_On) return "Caps Lock On";
      else if (OBJ_Parameter.MG_XXX[3, 8] == MyParameter.CL_Auto) return "Caps Lock Auto";
      OBJ_Parameter.MG_XXX[3, 8] = MyParameter.CL_Off;
      return "Caps Lock Off";
    }

    /// <summary>
    /// TAB/Enter/Escape conversion in MG 11; unknown values become TE_Disable.
    /// </summary>
    public string Show_MG005_X5_TabEnterEscape()
    {
      if (OBJ_Parameter.MG_XXX[3, 11] == MyParameter.TE_Disable) return "Disable";
      else if (OBJ_Parameter.MG_XXX[3, 11] == MyParameter.TE_HT_CR_ESC) return "HT/CR/ESC";
      else if (OBJ_Parameter.MG_XXX[3, 11] == MyParameter.TE_HT_CR_LF_ESC) return "HT/CR|LF/ESC";
      OBJ_Parameter.MG_XXX[3, 11] = MyParameter.TE_Disable;
      return "Disable";
    }

    /// <summary>
    /// Code ID choice in MG 52; unknown values become DisableID.
    /// </summary>
    public string Show_MG012_CodeID()
    {
      if (OBJ_Parameter.MG_XXX[3, 52] == MyParameter.DisableID) return "Disable Code ID";
      else if (OBJ_Parameter.MG_XXX[3, 52] == MyParameter.Aimer_ID) return "Factory ID On";
      else if (OBJ_Parameter.MG_XXX[3, 52] == MyParameter.AIM_ID) return "AIM ID On";
      else if (OBJ_Parameter.MG_XXX[3, 52] == MyParameter.Honeywell_ID) return "Set ID On";
      OBJ_Parameter.MG_XXX[3, 52] = MyParameter.DisableID;
      return "Disable Code ID";
    }
   
    /// <summary>
    /// Host timeout in MG 130 uses codes 49 to 52. Anything else is reset to 49 and reads "1 sec".
    /// </summary>
    public string Show_MG021_HostTimeout()
    {
      if (OBJ_Parameter.MG_XXX[3, 130] == 49) return "1 sec";
      if (OBJ_Parameter.MG_XXX[3, 130] == 50) return "3 sec";
      if (OBJ_Parameter.MG_XXX[3, 130] == 51) return "10 sec";
      if (OBJ_Parameter.MG_XXX[3, 130] == 52) return "Unlimited";
      OBJ_Parameter.MG_XXX[3, 130] = 49;
      return "1 sec";
    }

    /// <summary>
    /// UTF-8 output in MG 132 uses codes 48 to 51; unknown values become 48, "Disable".
    /// </summary>
    public string Show_MG022_X2_UTF8Out()
    {
      if (OBJ_Parameter.MG_XXX[3, 132] == 48) return "Disable";
      else if (OBJ_Parameter.MG_XXX[3, 132] == 49) return "UTF8 (Word)";
      else if (OBJ_Parameter.MG_XXX[3, 132] == 50) return "UTF8 (Notpad)";
      else if (OBJ_Parameter.MG_XXX[3, 132] == 51) return "UTF8 (Auto)";
      OBJ_Parameter.MG_XXX[3, 132] = 48;
      return "Disable";
    }

    /// <summary>
    /// Names the transcoding choice in the given MG cell (131 or 132). With O_IsEuropeType above 0
    /// the European word list is used, and 49 is accepted only when the type is exactly 1;
    /// otherwise the plain list applies. In both lists an unrecognised value is reset to 48.
    /// </summary>
    public string Show_MG022_TranscodingOut(short Index)
    {
      if (MyParameter.O_IsEuropeType > 0)
      {
        if (OBJ_Parameter.MG_XXX[3, Index] == 48) return "West European Latin";
        else if (OBJ_Parameter.MG_XXX[3, Index] == 49 && MyParameter.O_IsEuropeType == 1) return "UTF-8 to Unicode (Word)";
        else if (OBJ_Parameter.MG_XXX[3, Index] == 50) return "Shift-JIS (Notepad/Excel)";
        else if (OBJ_Parameter.MG_XXX[3, Index] == 51)
          return "Shift-JIS (Word)";
        else if (OBJ_Parameter.MG_XXX[3, Index] == 52)
          return "Big5 (Word)";
        else if (OBJ_Parameter.MG_XXX[3, Index] == 53)
          return "Big5 (Notepad/Excel)";
        OBJ_Parameter.MG_XXX[3, Index] = 48;
        return "West European Latin";
      }
      else
      {
        if (OBJ_Parameter.MG_XXX[3, Index] == 48) return "Disable All";
        else if (OBJ_Parameter.MG_XXX[3, Index] == 49) return "UTF-8 to Unicode (Word)";
        else if (OBJ_Parameter.MG_XXX[3, Index] == 50) return "Shift-JIS (Notepad)";
        else if (OBJ_Parameter.MG_XXX[3, Index] == 51)
          return "Shift JIS to Unicode (Word)";
        else if (OBJ_Parameter.MG_XXX[3, Index] == 52)
          return "Big5 to Unicode (Word)";
        else if (OBJ_Parameter.MG_XXX[3, Index] == 53)
          return "Big5 to Unicode (Notepad)";
        OBJ_Parameter.MG_XXX[3, Index] = 48;
        return "Disable All";
      }
    }

    /// <summary>
    /// Reads a counted list of two-item entries starting at Index. Index holds the entry count,
    /// then each entry is a marker item followed by a data item. With count 2 at 55, the entries
    /// are 56/57 and 58/59. A marker of 0x80 renders the data with MiviviaSymbol. Any other marker
    /// renders it as two hex digits followed by DT_CharSwapASCII.
    /// </summary>
    public string Show_MG015_17CodePageStr(short Index)
    {
      // Count times two gives the number of cells after the count byte, and the result is held in
      // a byte. The preamble and postamble change checks cover 33 cells, room for 16 entries.
      byte mLen = (byte)(OBJ_Parameter.MG_XXX[3, Index] * 2);
      string This = "";
      // mI takes the odd offsets 1, 3, 5 and so on, so Index + mI is always a marker cell and the
      // next cell its data.
      for (byte mI = 1; mI <= mLen; mI += 2)
      {
        byte mData = OBJ_Parameter.MG_XXX[3, (Index + mI + 1)];
        if (OBJ_Parameter.MG_XXX[3, (Index + mI)] == 0x80) This += "[" + MyParameter.MiviviaSymbol(mData) + "]";
        else This += "[" + Convert.ToString(mData, 16).PadLeft(2, '0').ToUpper() + " " + MyParameter.DT_CharSwapASCII(mData) + "]";
      }
      return This;
    }

    /// <summary>
    /// Control code output in MG 135 uses codes 48 to 50; unknown values become 49, "Ctrl Mode".
    /// </summary>
    public string Show_MG030_X1_ASCII_Out()
    {
      if (OBJ_Parameter.MG_XXX[3, 135] == 48) return "Disable Output";
      if (OBJ_Parameter.MG_XXX[3, 135] == 49) return "Ctrl Mode";
      if (OBJ_Parameter.MG_XXX[3, 135] == 50) return "Alt Mode";
      OBJ_Parameter.MG_XXX[3, 135] = 49;

      return "Ctrl Mode";
    }

    /// <summary>
    /// Builds the reading page under "Barcode Settings" (tree number 2). It uses the literal tab
    /// number 2 for the reading rows and TabSelect_MT for setup code and inverse barcode. Only Scan
    /// Interval and 2D Inverse Barcode depend on CheckRunParameter; the other rows always appear.
    /// </summary>
    private void Show_BSR_Opteration(ListView ObjList)
    {
      MyParameter.TreeItemNumber = 2;
      // LED Auto-Off uses Show_ConversionTime Mode 2, whose 0 wording comes from
      // LanguageCollectStr[286]. Same Code Interval uses Mode 1, where 0 reads "Disable".
      WriteItemListView(ObjList, "Reading Mode", Show_MR001_ReadingMode(), MatchParameter(2, 0,0, 1));
      WriteItemListView(ObjList, "LED Auto-Off Timeout", Show_ConversionTime(2, 1, 0, 2), MatchParameter(2, 1,0, 1));
      if (CheckRunParameter(2, 15, 0))
      WriteItemListView(ObjList, "Scan Interval", Show_ConversionTime(2, 15, 0, 2), MatchParameter(2, 15, 0, 1));
      WriteItemListView(ObjList, "Same Code Interval", Show_ConversionTime(2, 17, 0, 1), MatchParameter(2, 17,0, 1));
      WriteItemListView(ObjList, "Setup Code", Show_Item(MyParameter.TabSelect_MT, 27, 0, MyParameter.ShowEnable), MatchParameter(MyParameter.TabSelect_MT, 27, 0, 1));
      WriteItemListView(ObjList, "1D Inverse Barcode", Show_Item(MyParameter.TabSelect_MT, 11, 0, MyParameter.ShowInverseMode), MatchParameter(MyParameter.TabSelect_MT, 11, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MT, 12, 0))
        WriteItemListView(ObjList, "2D Inverse Barcode", Show_Item(MyParameter.TabSelect_MT, 12, 0, MyParameter.ShowInverseMode), MatchParameter(MyParameter.TabSelect_MT, 12, 0, 1));
    }
    
    /// <summary>
    /// Builds the HF-RFID reading page (tree number 61) from tab 8: operation mode, four tag-type
    /// flags and tag info. When tag info is above 48, it also shows the two-byte start pointer and
    /// data length, read as big-endian numbers by Swap_Len.
    /// </summary>
    private void Show_HFR_Opteration(ListView ObjList)
    {
      MyParameter.TreeItemNumber = 61;
      WriteItemListView(ObjList, "Operation Mode", Show_MH001_OperationMode(), MatchParameter(8, 0, 0, 1));
      WriteItemListView(ObjList, "Tag-14443A", Show_Item(8, 2, 0, 2), MatchParameter(8, 2, 0, 1));
      WriteItemListView(ObjList, "Tag-15693", Show_Item(8, 3, 0, 2), MatchParameter(8, 3, 0, 1));
      WriteItemListView(ObjList, "Tag-14443B", Show_Item(8, 4, 0, 2), MatchParameter(8, 4, 0, 1));
      WriteItemListView(ObjList, "Tag-Other", Show_Item(8, 5, 0, 2), MatchParameter(8, 5, 0, 1));
      WriteItemListView(ObjList, "Tag Info", Show_MH002_TagInfo(), MatchParameter(8, 1, 0, 1));
      if (OBJ_Parameter.MH_XXX[3, 1] > 48)
      {
        WriteItemListView(ObjList, "Starting Pointer (byte)", Swap_Len(MyParameter.TabSelect_MH, 11, 0, 2), MatchParameter(MyParameter.TabSelect_MH, 11, 0, 2));
        WriteItemListView(ObjList, "Data Length (byte)", Swap_Len(MyParameter.TabSelect_MH, 13, 0, 2), MatchParameter(MyParameter.TabSelect_MH, 13, 0, 2));
      }
    }

    /// <summary>
    /// Returns false only for reading mode 7 when MyParameter.M_EzU_Vers starts with "HM3-r-2.".
    /// Any other mode, a version string shorter than 6 characters, or a different prefix gives
    /// true. Callers combine it with CheckRunParameter to hide several reading rows.
    /// </summary>
    public bool Check_RunItem()
    {
      if (OBJ_Parameter.MR_XXX[3, 0] != 7) return true;
        else if (MyParameter.M_EzU_Vers.Length < 6) return true;
      else if (MyParameter.M_EzU_Vers.Substring(0, 8) == "HM3-r-2.") return false;
      return true;
    }

    /// <summary>
    /// Builds the general Reading Operation page (tree number 2) from the MR table. Most rows
    /// depend on CheckRunParameter, masks applied through RunCheck_Parameter(2, 0, 0, ...),
    /// Check_RunItem, and prefixes of MyParameter.M_EzU_Vers. Empty if branches are how certain
    /// version strings exclude a row. Under SwissQR or IsCMD_forTabShow(), the page also carries
    /// the MG code ID and data length rows.
    /// </summary>
    private void Show_MR_ReadingRun(ListView ObjList)
    {
      MyParameter.TreeItemNumber = 2;
      WriteItemListView(ObjList, "Reading Mode", Show_MR001_ReadingMode(), MatchParameter(MyParameter.TabSelect_MR, 0, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MR, 1, 0) && Check_RunItem())
      {
        // For version strings starting "HM3-w-" with "F" at position 11, LED Auto-Off Timeout is
        // hidden in reading modes 5 and 10. The empty branch is the hide case.
        if (((MyParameter.M_EzU_Vers.Substring(0, 6) == "HM3-w-") &&
           (MyParameter.M_EzU_Vers.Length > 11) &&
           (MyParameter.M_EzU_Vers.Substring(11, 1) == "F")) &&
           ((OBJ_Parameter.MR_XXX[3, 0] == 5) || (OBJ_Parameter.MR_XXX[3, 0] == 10)))
        {
        }
        else
            WriteItemListView(ObjList, "LED Auto-Off Timeout", Show_ConversionTime(MyParameter.TabSelect_MR, 1, 0, 2), MatchParameter(MyParameter.TabSelect_MR, 1, 0, 1));
      }
      if (CheckRunParameter(MyParameter.TabSelect_MR, 2, 0))
        WriteItemListView(ObjList, "LED Auto-Off Control", Show_Item(MyParameter.TabSelect_MR, 2, 0, 1), MatchParameter(MyParameter.TabSelect_MR, 2, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MR, 72, 0))
        WriteItemListView(ObjList, "Illumination Brightness", Show_MR010_NumAccuracy(72), MatchParameter(MyParameter.TabSelect_MR, 72, 0, 1));

      if (CheckRunParameter(MyParameter.TabSelect_MR, 73, 0))
        WriteItemListView(ObjList, "Aimer Status", Show_Item(MyParameter.TabSelect_MR, 73, 0, MyParameter.ShowOnOff), MatchParameter(MyParameter.TabSelect_MR, 73, 0, 1));

      if (CheckRunParameter(MyParameter.TabSelect_MR, 21, 0))
        WriteItemListView(ObjList, "Accuracy Adjustment", Show_MR010_NumAccuracy(21), MatchParameter(MyParameter.TabSelect_MR, 21, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MR, 74, 0))
      {
          // Multicode Quantity is left out for reading modes 4 to 7.
          if (OBJ_Parameter.MR_XXX[3,0] <4 || OBJ_Parameter.MR_XXX[3,0] >7 )
              WriteItemListView(ObjList, "Multicode Quantity", Show_ConversionTime(MyParameter.TabSelect_MR, 74, 0, 4), MatchParameter(MyParameter.TabSelect_MR, 74, 0, 1));
      }
      if (CheckRunParameter(MyParameter.TabSelect_MR, 3, 0) && Check_RunItem())
      {
        
        // Version strings starting "AA5-c-" get no No-Read rows. Other versions need position 2, 3
        // or 9 of the mask "001100000100".
        if (MyParameter.M_EzU_Vers.Substring(0, 6) == "AA5-c-")
        {
        }
        else
            if (RunCheck_Parameter(2, 0, 0, "001100000100"))
            {
                WriteItemListView(ObjList, "No-Read Status", Show_Item(MyParameter.TabSelect_MR, 3, 0, MyParameter.ShowDisable), MatchParameter(MyParameter.TabSelect_MR,3, 0, 1));
                // The message appears only while No-Read Status is 49. Its length byte sits at 4
                // with up to 10 characters after it, and Mode 1 ends the text at the first empty
                // cell.
                if (OBJ_Parameter.MR_XXX[3, 3] == 49)
                    WriteItemListView(ObjList, "No-Read Message", ListStrShow(2, 5, 0, 10, 1), MatchParameter(2, 4, 0, 11));
            }
      }
      // Version strings starting "HM3-t-" show Scan Interval and Identical Read Auto-Off directly.
      // Other versions take the mask path below, where SwissQR suppresses Scan Interval.
      if (MyParameter.M_EzU_Vers.Substring(0, 6) == "HM3-t-")
      {
          if (CheckRunParameter(MyParameter.TabSelect_MR, 15, 0))
              WriteItemListView(ObjList, "Scan Interval", Show_ConversionTime(MyParameter.TabSelect_MR, 15, 0, 2), MatchParameter(MyParameter.TabSelect_MR, 15, 0, 1));
          if (CheckRunParameter(MyParameter.TabSelect_MR, 19, 0))
              WriteItemListView(ObjList, "Identical Read Auto-Off", Show_ConversionTime(MyParameter.TabSelect_MR, 19, 0, 1), MatchParameter(MyParameter.TabSelect_MR, 19, 0, 1));
      }
      else if (RunCheck_Parameter(2, 0, 0, "010011110000") && Check_RunItem())
      {
          if (CheckRunParameter(MyParameter.TabSelect_MR, 15, 0) && !MyParameter.Is_SwissQR)
              WriteItemListView(ObjList, "Scan Interval", Show_ConversionTime(MyParameter.TabSelect_MR, 15, 0, 2), MatchParameter(MyParameter.TabSelect_MR, 15, 0, 1));
      }
      // Trigger Control appears for mask positions 1, 4 to 7, 9 and 10, except for the "HM3-w-"
      // version with "F" in mode 5. Outside the mask it still appears in IN_Trigger mode when
      // MyParameter.IsSetButtonUser() is true.
      if (RunCheck_Parameter(2, 0, 0, "010011110110") && Check_RunItem())
      {
        if (((MyParameter.M_EzU_Vers.Substring(0, 6) == "HM3-w-") &&
           (MyParameter.M_EzU_Vers.Length > 11) &&
           (MyParameter.M_EzU_Vers.Substring(11, 1) == "F")) && 
           (OBJ_Parameter.MR_XXX[3, 0] == 5))
        {
        }
        else
        if (CheckRunParameter(MyParameter.TabSelect_MR, 16, 0))
            WriteItemListView(ObjList, "Trigger Control", Show_Item(MyParameter.TabSelect_MR,16, 0, 2), MatchParameter(MyParameter.TabSelect_MR, 16, 0, 1));
      }
      else if (OBJ_Parameter.MR_XXX[3, 0] == MyParameter.IN_Trigger && MyParameter.IsSetButtonUser())
      {
        if (CheckRunParameter(MyParameter.TabSelect_MR, 16, 0))
          WriteItemListView(ObjList, "Trigger Control", Show_Item(MyParameter.TabSelect_MR, 16, 0, 2), MatchParameter(MyParameter.TabSelect_MR, 16, 0, 1));
      }
      if (RunCheck_Parameter(2, 0, 0, "010011110000") && Check_RunItem())
      {
        if (CheckRunParameter(MyParameter.TabSelect_MR, 17, 0))
        {
          WriteItemListView(ObjList, "Identical Read Interval", Show_ConversionTime(MyParameter.TabSelect_MR, 17, 0, 1), MatchParameter(MyParameter.TabSelect_MR, 17, 0, 1));
          if (OBJ_Parameter.Is2D_N1())
          {
            WriteItemListView(ObjList, "Recalculate TBID", Show_Item(MyParameter.TabSelect_MR, 18, 0, 1), MatchParameter(MyParameter.TabSelect_MR, 18, 0, 1));
          }
        }
      }
      if (RunCheck_Parameter(2, 0, 0, "000001100000") && Check_RunItem())
      {
        if (CheckRunParameter(MyParameter.TabSelect_MR, 19, 0))
        {
          // Identical Read Auto-Off appears only when the interval at MR 17 is above 7. In the
          // Mode 1 scale, 8 reads "2 sec", so intervals of 1.5 sec or less hide it.
          if (OBJ_Parameter.MR_XXX[3, 17] > 7)
          {
            WriteItemListView(ObjList, "Identical Read Auto-Off", Show_ConversionTime(MyParameter.TabSelect_MR, 19, 0, 1), MatchParameter(MyParameter.TabSelect_MR, 19, 0, 1));
          }
        }
      }
      // Imager Sensitivity needs only mask position 7.
      if (RunCheck_Parameter(2, 0, 0, "000000010000"))
      {
        if (CheckRunParameter(MyParameter.TabSelect_MR, 20, 0))
          WriteItemListView(ObjList, "Imager Sensitivity", Show_MR009_Sensitivity(), MatchParameter(MyParameter.TabSelect_MR, 20, 0, 1));
      }
      if (RunCheck_Parameter(2, 0, 0, "010011110100") && Check_RunItem())
      {
        if (CheckRunParameter(MyParameter.TabSelect_MR, 22, 0))
        {          
          // The same version exception as for Trigger Control hides Infrared Sensor Status.
          // Auto-sensing Range still follows the sensor flag MR 22 being 49.
          if (((MyParameter.M_EzU_Vers.Substring(0, 6) == "HM3-w-") &&
           (MyParameter.M_EzU_Vers.Length > 11) &&
               (MyParameter.M_EzU_Vers.Substring(11, 1) == "F")) &&
               (OBJ_Parameter.MR_XXX[3, 0] == 5))
          {
          }
          else
            WriteItemListView(ObjList, "Infrared Sensor Status", Show_Item(MyParameter.TabSelect_MR, 22, 0, MyParameter.ShowDisable), MatchParameter(MyParameter.TabSelect_MR, 22, 0, 1));
          if (OBJ_Parameter.MR_XXX[3, 22] == 49)
          {
            if(CheckRunParameter(MyParameter.TabSelect_MR, 23, 0))
            WriteItemListView(ObjList, "Auto-sensing Range", Show_MR012_InfraredRange(), MatchParameter(MyParameter.TabSelect_MR, 23, 0, 1));
          }
        }
      }
      else if (OBJ_Parameter.MR_XXX[3, 0] == 10)
      {
        // Outside the mask, reading mode 10 shows Auto-sensing Range without the sensor status
        // row.
        if (CheckRunParameter(MyParameter.TabSelect_MR, 23, 0))
          WriteItemListView(ObjList, "Auto-sensing Range", Show_MR012_InfraredRange(), MatchParameter(MyParameter.TabSelect_MR, 23, 0, 1));
      }

      // Each serial trigger string has a length byte right before its characters (24/25, 35/36,
      // 49/50, 60/61). Mode 0 renders exactly that many cells, and each change check covers the
      // length byte plus 10 characters.
      if (OBJ_Parameter.MR_XXX[3, 0] == MyParameter.IN_SerialTrigger)
      {
        if (CheckRunParameter(MyParameter.TabSelect_MR, 25, 0))
          WriteItemListView(ObjList, "Start Scanning Character", ListStrShow(MyParameter.TabSelect_MR, 25, 0, OBJ_Parameter.MR_XXX[3, 24], 0), MatchParameter(MyParameter.TabSelect_MR, 24, 0, 11));
        if (CheckRunParameter(MyParameter.TabSelect_MR, 36, 0))
          WriteItemListView(ObjList, "Stop Scanning Character", ListStrShow(MyParameter.TabSelect_MR, 36, 0, OBJ_Parameter.MR_XXX[3, 35], 0), MatchParameter(MyParameter.TabSelect_MR, 35, 0, 11));
        if (CheckRunParameter(MyParameter.TabSelect_MR, 48, 0))
          WriteItemListView(ObjList, "Custom Trigger Mode", Show_Item(MyParameter.TabSelect_MR, 48, 0, 1), MatchParameter(MyParameter.TabSelect_MR, 48, 0, 1));
        if (CheckRunParameter(MyParameter.TabSelect_MR, 50, 0))
          WriteItemListView(ObjList, "Comparing String", ListStrShow(MyParameter.TabSelect_MR, 50, 0, OBJ_Parameter.MR_XXX[3, 49], 0), MatchParameter(MyParameter.TabSelect_MR, 49, 0, 11));
        if (CheckRunParameter(MyParameter.TabSelect_MR, 61, 0))
          WriteItemListView(ObjList, "Response String", ListStrShow(MyParameter.TabSelect_MR, 61, 0, OBJ_Parameter.MR_XXX[3, 60], 0), MatchParameter(MyParameter.TabSelect_MR, 60, 0, 11));
      }
      // Magnetic Switch is tied to reading mode 7 and also passes through Check_RunItem.
      if (OBJ_Parameter.MR_XXX[3, 0] == 7 && Check_RunItem())
      {
        if (CheckRunParameter(MyParameter.TabSelect_MR, 46, 0))
          WriteItemListView(ObjList, "Magnetic Switch", Show_Item(MyParameter.TabSelect_MR, 46, 0, MyParameter.ShowEnable), MatchParameter(MyParameter.TabSelect_MR, 46, 0, 1));
      }      
      if (CheckRunParameter(MyParameter.TabSelect_MR, 47, 0))
      {
        // MR 47 is shown differently depending on Is2D_N1(): as a three-way scan environment when
        // true, otherwise as an Enable flag.
        if (OBJ_Parameter.Is2D_N1())
          WriteItemListView(ObjList, "SCAN Environment", Show_MR016_Environment(), MatchParameter(MyParameter.TabSelect_MR, 47, 0, 1));
        else
          WriteItemListView(ObjList, "Mobile Display Mode", Show_Item(MyParameter.TabSelect_MR, 47, 0, MyParameter.ShowEnable), MatchParameter(MyParameter.TabSelect_MR, 47, 0, 1));
      }

      if (CheckRunParameter(MyParameter.TabSelect_MR, 71, 0))
      {
        // Range "0~2" selects the three-way centering display. Any other range shows MR 71 as an
        // Enable flag.
        if (OBJ_Parameter.Range_MR_XXX[71] == "0~2")
        {
          WriteItemListView(ObjList, "Centering Mode", Show_MR020_Centering(), MatchParameter(MyParameter.TabSelect_MR, 71, 0, 1));
        }
        else
          WriteItemListView(ObjList, "Centering Mode", Show_Item(MyParameter.TabSelect_MR, 71, 0, MyParameter.ShowEnable), MatchParameter(MyParameter.TabSelect_MR, 71, 0, 1));
      }
      if (CheckRunParameter(MyParameter.TabSelect_MR, 75, 0))
        WriteItemListView(ObjList, "Data Buffer", Show_Item(MyParameter.TabSelect_MR, 75, 0, 1), MatchParameter(MyParameter.TabSelect_MR, 75, 0, 1));
      // Under SwissQR or IsCMD_forTabShow(), the code ID and data length rows appear here.
      // Show_MG_InterfaceFormat omits them in those cases.
      if (MyParameter.Is_SwissQR || MyParameter.IsCMD_forTabShow())
      {
        if (CheckRunParameter(MyParameter.TabSelect_MG, 52, 0))
          WriteItemListView(ObjList, "Code ID", Show_MG012_CodeID(), MatchParameter(MyParameter.TabSelect_MG, 52, 0, 1));

        if (CheckRunParameter(MyParameter.TabSelect_MG, 53, 0))
        {
          WriteItemListView(ObjList, "Send Data Length", Show_Item(MyParameter.TabSelect_MG, 53, 0, 1), MatchParameter(MyParameter.TabSelect_MG, 53, 0, 1));
          if (OBJ_Parameter.MG_XXX[3, 53] == 49)
            if (CheckRunParameter(MyParameter.TabSelect_MG, 54, 0))
              WriteItemListView(ObjList, "Data Length Digits", Show_Item(MyParameter.TabSelect_MG, 54, 0, MyParameter.ShowTwoOrFour), MatchParameter(MyParameter.TabSelect_MG, 54, 0, 1));
        }
      }
     
      if (CheckRunParameter(MyParameter.TabSelect_MR, 80, 0))
          WriteItemListView(ObjList, "Fill Light Strategy", Show_SL10_FLSO(), MatchParameter(MyParameter.TabSelect_MR, 80, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MR, 81, 0))
          WriteItemListView(ObjList, "Regional Decoding", Show_SL10_RDO(), MatchParameter(MyParameter.TabSelect_MR, 81, 0, 1));
      // The four scan location limits are shown as bare numbers through Show_ConversionTime Mode
      // 4, which shows 0 as "0".
      if (CheckRunParameter(MyParameter.TabSelect_MR, 82, 0))
      {
          WriteItemListView(ObjList, "Top Scan Location", Show_ConversionTime(MyParameter.TabSelect_MR, 82, 0, 4), MatchParameter(MyParameter.TabSelect_MR, 82, 0, 1));
          WriteItemListView(ObjList, "Bottom Scan Location", Show_ConversionTime(MyParameter.TabSelect_MR, 83, 0, 4), MatchParameter(MyParameter.TabSelect_MR, 83, 0, 1));
          WriteItemListView(ObjList, "Left Scan Location", Show_ConversionTime(MyParameter.TabSelect_MR, 84, 0, 4), MatchParameter(MyParameter.TabSelect_MR, 84,0, 1));
          WriteItemListView(ObjList, "Right Scan Location", Show_ConversionTime(MyParameter.TabSelect_MR, 85, 0, 4), MatchParameter(MyParameter.TabSelect_MR, 85, 0, 1));
      }     
    }

    /// <summary>
    /// Names the reading mode in MR_XXX[3,0] and keeps related cells consistent. A 0, or a value
    /// above IN_Multimode, is first restored from row 0 when row 0 holds 1 to 11. Any mode other
    /// than IN_Trigger and IN_Test forces the HF operation mode MH_XXX[3,0] to 48. A value still
    /// unknown at the end is reset to IN_Trigger.
    /// </summary>
    public string Show_MR001_ReadingMode()
    {
      if (OBJ_Parameter.MR_XXX[3, 0] == 0 || OBJ_Parameter.MR_XXX[3, 0] > MyParameter.IN_Multimode)
        if (OBJ_Parameter.MR_XXX[0, 0] > 0 && OBJ_Parameter.MR_XXX[0, 0] < 12) OBJ_Parameter.MR_XXX[3, 0] = OBJ_Parameter.MR_XXX[0, 0];
      if (OBJ_Parameter.MR_XXX[3, 0] != (byte)MyParameter.IN_Trigger)
      {
        if (OBJ_Parameter.MR_XXX[3, 0] != MyParameter.IN_Test)
          OBJ_Parameter.MH_XXX[3, 0] = 48;
      }
      if (OBJ_Parameter.MR_XXX[3, 0] == MyParameter.IN_SerialTrigger)
      {
        // Serial trigger is kept only when the interface byte equals IN_Test, CI_RS232 or
        // CI_SerialPort. Otherwise, if row 0 also holds serial trigger, the mode falls back to
        // IN_General. If not, row 0 is copied in and named by the list below.
        if (OBJ_Parameter.MG_XXX[3, 0] != MyParameter.IN_Test && OBJ_Parameter.MG_XXX[3, 0] != MyParameter.CI_RS232 &&
            OBJ_Parameter.MG_XXX[3, 0] != MyParameter.CI_SerialPort)
        {
          if (OBJ_Parameter.MR_XXX[0, 0] == MyParameter.IN_SerialTrigger)
          {
            OBJ_Parameter.MR_XXX[3, 0] = MyParameter.IN_General;
            return "Imager Auto Sensing Mode";
          }
          else OBJ_Parameter.MR_XXX[3, 0] = OBJ_Parameter.MR_XXX[0, 0];
        }
        else return "Serial Trigger Mode";
      }
      if (OBJ_Parameter.MR_XXX[3, 0] == MyParameter.IN_Factory) return "Flash Mode";
      else if (OBJ_Parameter.MR_XXX[3, 0] == (byte)MyParameter.IN_Trigger) return "Trigger Mode";
      else if (OBJ_Parameter.MR_XXX[3, 0] == MyParameter.IN_Toggle) return "Toggle Mode";
      else if (OBJ_Parameter.MR_XXX[3, 0] == MyParameter.IN_Test) return "Test Mode";
      else if (OBJ_Parameter.MR_XXX[3, 0] == MyParameter.IN_Manual) return "Continuous Mode";
      else if (OBJ_Parameter.MR_XXX[3, 0] == MyParameter.IN_AutoTune) return "Continuous Auto Off Mode";
      else if (OBJ_Parameter.MR_XXX[3, 0] == MyParameter.IN_General) return "Imager Auto Sensing Mode";
      else if (OBJ_Parameter.MR_XXX[3, 0] == MyParameter.IN_Button) return "Pulse Mode";
      else if (OBJ_Parameter.MR_XXX[3, 0] == MyParameter.IN_InfraredSensor) return "Infrared Auto Sensing Mode";
      else if (OBJ_Parameter.MR_XXX[3, 0] == MyParameter.IN_Multimode) return "Multiple Mode";
      // Also reached when a row 0 value copied in above is not in the list.
      OBJ_Parameter.MR_XXX[3, 0] = MyParameter.IN_Trigger;
      return "Trigger Mode";
    }

    /// <summary>
    /// Shows a 0 to 9 setting kept in the 48-based form, where 48 to 57 read as 0 to 9. A raw 0 to
    /// 9 is shifted up by 48 in the table and shown as is, so a stored 3 becomes 51 and reads "3".
    /// Any other value is reset to 48 and reads 0. Index 21 (Accuracy Adjustment) adds " num".
    /// </summary>
    public string Show_MR010_NumAccuracy(short Index)
    {
      byte mByte = OBJ_Parameter.MR_XXX[3, Index];
      if (mByte > 47 && mByte < 58) mByte -= 48;
      else if (mByte > 9)
      {
        OBJ_Parameter.MR_XXX[3, Index] = 48;
        mByte = 0;
      }
      else OBJ_Parameter.MR_XXX[3, Index] += 48;
	  
      if (Index == 21)
        return mByte.ToString() + " num";
      else
        return mByte.ToString();
    }

    /// <summary>
    /// The range text of MR 20 picks the display. "1~255" shows the raw number, and "1~24" names 21
    /// to 24 as levels. In all other cases the number 1 to 20 is shown, and anything outside that
    /// range is reset to 5.
    /// </summary>
    public string Show_MR009_Sensitivity()
    {
      if (OBJ_Parameter.Range_MR_XXX[20] == "1~255")
      {
          return OBJ_Parameter.MR_XXX[3, 20].ToString();
      }
      else
      {
          if (OBJ_Parameter.Range_MR_XXX[20] == "1~24")
          {
              if (OBJ_Parameter.MR_XXX[3, 20] == 21) return "Low";
              if (OBJ_Parameter.MR_XXX[3, 20] == 22) return "General";
              if (OBJ_Parameter.MR_XXX[3, 20] == 23) return "High";
              if (OBJ_Parameter.MR_XXX[3, 20] == 24) return "Increase";
          }
          if (OBJ_Parameter.MR_XXX[3, 20] > 0 && OBJ_Parameter.MR_XXX[3, 20] < 21) { }
          else OBJ_Parameter.MR_XXX[3, 20] = 5;
          return OBJ_Parameter.MR_XXX[3, 20].ToString();
      }
    }
    
    /// <summary>
    /// Infrared range in MR 23 uses codes 49 to 51; unknown values become 50, "Middle".
    /// </summary>
    public string Show_MR012_InfraredRange()
    {
      if (OBJ_Parameter.MR_XXX[3, 23] == 49) return "Near";
      else if (OBJ_Parameter.MR_XXX[3, 23] == 50) return "Middle";
      else if (OBJ_Parameter.MR_XXX[3, 23] == 51) return "Far";
      OBJ_Parameter.MR_XXX[3, 23] = 50;
      return "Middle";
    }

    /// <summary>
    /// Scan environment in MR 47 uses codes 48 to 50; unknown values become 48, "Normal".
    /// </summary>
    public string Show_MR016_Environment()
    {
      if (OBJ_Parameter.MR_XXX[3, 47] == 48) return "Normal";
      else if (OBJ_Parameter.MR_XXX[3, 47] == 49) return "Screen";
      else if (OBJ_Parameter.MR_XXX[3, 47] == 50) return "Mobile";
      OBJ_Parameter.MR_XXX[3, 47] = 48;
      return "Normal";
    }


    //0 Off
    //1 Mode-1
    //2 Mode-2
    public string Show_MR020_Centering()
    {
      if (OBJ_Parameter.MR_XXX[3, 71] == 48) return "Off";
      else if (OBJ_Parameter.MR_XXX[3, 71] == 49) return "Mode-1";
      else if (OBJ_Parameter.MR_XXX[3, 71] == 50) return "Mode-2";
      // Unknown centering values are reset to 48, "Off".
      OBJ_Parameter.MR_XXX[3, 71] = 48;
      return "Off";
    }

    /// <summary>
    /// Two layouts, chosen by the range text of MR 76. With "1~3", MR 76 alone holds 49, 50 or 51,
    /// and unknown values become 51, "Both". Otherwise MR 76 to 79 are four flags for 2D, HF, LF
    /// and UHF, each joined with " + " when it holds 49. For example, 76 and 78 set gives "2D +
    /// LF", and none set gives "Disable".
    /// </summary>
    public string Show_MR025_ScanType()
    {
        if (OBJ_Parameter.Range_MR_XXX[76] == "1~3")
        {
            if (OBJ_Parameter.MR_XXX[3, 76] == 49) return "Decode";
            else if (OBJ_Parameter.MR_XXX[3, 76] == 50) return "RFID";
            else if (OBJ_Parameter.MR_XXX[3, 76] == 51) return "Both";
            OBJ_Parameter.MR_XXX[3, 76] = 51;
            return "Both";
        }
        else
        {
            string This = "";
            if (OBJ_Parameter.MR_XXX[3, 76] == 49) This = "2D";
            if (OBJ_Parameter.MR_XXX[3, 77] == 49)
            {
                if (This.Length > 0) This += " + HF";
                else This = "HF";
            }
            if (OBJ_Parameter.MR_XXX[3, 78] == 49)
            {
                if (This.Length > 0) This += " + LF";
                else This = "LF";
            }
            if (OBJ_Parameter.MR_XXX[3, 79] == 49)
            {
                if (This.Length > 0) This += " + UHF";
                else This = "UHF";
            }
            if (This.Length == 0) This = "Disable";
            return This;
        }
    }

    /// <summary>
    /// Fill light strategy in MR 80 uses codes 48 to 54; unknown values become 49, "Strategy H1".
    /// </summary>
    public string Show_SL10_FLSO()
    {
      if (OBJ_Parameter.MR_XXX[3, 80] == 48) return "Strategy T";
      else if (OBJ_Parameter.MR_XXX[3, 80] == 49) return "Strategy H1";
      else if (OBJ_Parameter.MR_XXX[3, 80] == 50) return "Strategy C";
      else if (OBJ_Parameter.MR_XXX[3, 80] == 51) return "Strategy H2"; 
      else if (OBJ_Parameter.MR_XXX[3, 80] == 52) return "Strategy H3"; 
      else if (OBJ_Parameter.MR_XXX[3, 80] == 53) return "Strategy C2"; 
      else if (OBJ_Parameter.MR_XXX[3, 80] == 54) return "Strategy H4"; 
      OBJ_Parameter.MR_XXX[3, 80] = 49;
      return "Strategy H1";
    }

    /// <summary>
    /// Regional decoding in MR 81 uses codes 48 to 52; unknown values become 48, "All Regions".
    /// </summary>
    public string Show_SL10_RDO()
    {
        if (OBJ_Parameter.MR_XXX[3, 81] == 48) return "All Regions";
        else if (OBJ_Parameter.MR_XXX[3, 81] == 49) return "Central Area";
        else if (OBJ_Parameter.MR_XXX[3, 81] == 50) return "Targeting Area";
        else if (OBJ_Parameter.MR_XXX[3, 81] == 51) return "Vertical Direction";
        else if (OBJ_Parameter.MR_XXX[3, 81] == 52) return "Horizontal Direction";
        OBJ_Parameter.MR_XXX[3, 81] = 48;
        return "All Regions";
    }

    /// <summary>
    /// Builds the Data Output Format page under "Barcode Settings" (tree number 3). Most rows
    /// appear without a run check; only ACK/NAK, Flow Control Timeout and Code Page CMD are gated.
    /// </summary>
    private void Show_BSD_OutputF(ListView ObjList)
    {
      MyParameter.TreeItemNumber = 3;
      WriteItemListView(ObjList, "Code ID", Show_MG012_CodeID(), MatchParameter(MyParameter.TabSelect_MG, 52, 0, 1));
      WriteItemListView(ObjList, "Send Data Length", Show_Item(MyParameter.TabSelect_MG, 53, 0, 1), MatchParameter(MyParameter.TabSelect_MG, 53, 0, 1));
      WriteItemListView(ObjList, "Data Length Digits", Show_Item(MyParameter.TabSelect_MG, 54, 0, MyParameter.ShowTwoOrFour), MatchParameter(MyParameter.TabSelect_MG, 54, 0, 1));

      WriteItemListView(ObjList, "Capital Lock Mode", Show_MG005_X2_KeyCapsLock(), MatchParameter(MyParameter.TabSelect_MG, 8, 0, 1));
      WriteItemListView(ObjList, "Numeric Keypad Output", Show_Item(MyParameter.TabSelect_MG, 9, 0, 1), MatchParameter(MyParameter.TabSelect_MG, 9, 0, 1));
      WriteItemListView(ObjList, "Function Code", Show_Item(MyParameter.TabSelect_MG, 10, 0, 1), MatchParameter(MyParameter.TabSelect_MG, 10, 0, 1));
      WriteItemListView(ObjList, "TAB/Enter/Escape Converts", Show_MG005_X5_TabEnterEscape(), MatchParameter(MyParameter.TabSelect_MG, 11, 0, 1));

      WriteItemListView(ObjList, "Country Code Page", Show_MG022_TranscodingOut(131), MatchParameter(MyParameter.TabSelect_MG, 131, 0, 1));
      WriteItemListView(ObjList, "UTF-8 to Unicode", Show_MG022_X2_UTF8Out(), MatchParameter(MyParameter.TabSelect_MG, 132, 0, 1));
      //--------SwissQR CMD-------
      WriteItemListView(ObjList, "HID OS-Type", Show_MT021_OS_Type(), MatchParameter(MyParameter.TabSelect_MT, 43, 0, 1));
      WriteItemListView(ObjList, "BCC Character", Show_Item(MyParameter.TabSelect_MG, 128, 0, 3), MatchParameter(MyParameter.TabSelect_MG, 128, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MG, 129, 0))
      WriteItemListView(ObjList, "ACK / NAK", Show_Item(MyParameter.TabSelect_MG, 129, 0, 1), MatchParameter(MyParameter.TabSelect_MG, 129, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MG, 130, 0))
      WriteItemListView(ObjList, "Flow Control Timeout", Show_ConversionTime(MyParameter.TabSelect_MG, 130, 0, 7), MatchParameter(MyParameter.TabSelect_MG, 130, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MT, 48, 0))
      {
          WriteItemListView(ObjList, "Code Page CMD", Show_Item(MyParameter.TabSelect_MT, 48, 0, 2), MatchParameter(MyParameter.TabSelect_MT, 48, 0, 1));
          // After the Code Page CMD row is added, MyParameter.CheckIsEuropeType(1) is called.
          // Show_MT_Others does the same.
          MyParameter.CheckIsEuropeType(1);
      }
    }
    //HFD_OutputF
    private void Show_HFD_OutputF(ListView ObjList)
    {
      // Builds the HF-RFID Data Output Format page (tree number 62) from tab 8 cells. Each
      // optional data field has an enable cell and, when that holds 49, a prefix row. UID adds
      // format and type rows. Data block rows need tag info MH 1 above 48.
      MyParameter.TreeItemNumber = 62;
      WriteItemListView(ObjList, "Field Separator", ListStrShow(8, 19, 0, 1, 0), MatchParameter(8, 19, 0, 1));
      WriteItemListView(ObjList, "Tag Name Data", Show_Item(8, 20, 0, 2), MatchParameter(8, 20, 0, 1));
      if (OBJ_Parameter.MH_XXX[3, 20] == 49)
        WriteItemListView(ObjList, "Tag Name Prefix", Show_Item(8, 21, 0, 2), MatchParameter(8, 21, 0, 1));
      WriteItemListView(ObjList, "AFI Data", Show_Item(8, 22, 0, 2), MatchParameter(8, 22, 0, 1));
      if (OBJ_Parameter.MH_XXX[3, 22] == 49)
        WriteItemListView(ObjList, "AFI Prefix", Show_Item(8, 23, 0, 2), MatchParameter(8, 23, 0, 1));
      WriteItemListView(ObjList, "DSFID Data", Show_Item(8, 24, 0, MyParameter.ShowEnable), MatchParameter(8, 24, 0, 1));
      if (OBJ_Parameter.MH_XXX[3, 24] == 49)
        WriteItemListView(ObjList, "DSFID Prefix", Show_Item(8, 25, 0, 2), MatchParameter(8, 25, 0, 1));

      WriteItemListView(ObjList, "UID Data", Show_Item(8, 6, 0, MyParameter.ShowEnable), MatchParameter(8, 6, 0, 1));
      if (OBJ_Parameter.MH_XXX[3, 6] == 49)
      {
        WriteItemListView(ObjList, "UID Prefix", Show_Item(8, 7, 0, 2), MatchParameter(8, 7, 0, 1));
        WriteItemListView(ObjList, "UID Format", Show_MH007_UID_Format(15), MatchParameter(8, 15, 0, 1));
        if (CheckRunParameter(8, 16, 0))
          WriteItemListView(ObjList, "UID-Type", Show_MH008_UID_Type(), MatchParameter(8, 16, 0, 1));
      }
      byte mCmodeIdx = OBJ_Parameter.MH_XXX[3, 1];
      // Tag info above 48 (all data blocks or NDEF) is required before any data block row is
      // offered.
      if (OBJ_Parameter.MH_XXX[3, 1] > 48)
      {
        WriteItemListView(ObjList, "Data Block Output", Show_Item(8, 8, 0, MyParameter.ShowEnable), MatchParameter(8, 8, 0, 1));
        mCmodeIdx = OBJ_Parameter.MH_XXX[3, 8];
        if (OBJ_Parameter.MH_XXX[3, 1] == 48 && mCmodeIdx == 49) OBJ_Parameter.MH_XXX[3, 8] = 48;
        if (OBJ_Parameter.MH_XXX[3, 8] == 49)
        {
          WriteItemListView(ObjList, "Total Block", Show_Item(8, 9, 0, MyParameter.ShowEnable), MatchParameter(8, 9, 0, 1));
          WriteItemListView(ObjList, "Block Number Prefix", Show_Item(8, 10, 0, MyParameter.ShowEnable), MatchParameter(8, 10, 0, 1));
          WriteItemListView(ObjList, "Data Content", Show_MH014_DB_converts(), MatchParameter(8, 26, 0, 1));
          WriteItemListView(ObjList, "UTF-8 Format", Show_Item(8, 27, 0, MyParameter.ShowEnable), MatchParameter(8, 27, 0, 1));
          if (CheckRunParameter(8, 28, 0))
            WriteItemListView(ObjList, "Data Block Format", Show_MH007_UID_Format(28), MatchParameter(8, 28, 0, 1));
        }
      }
    }

    //================Others=============
    private void Show_MT_Others(ListView ObjList)
    {
      // Builds the Others page (tree number 3): beeper, LED, timeout and miscellaneous rows,
      // nearly all gated by CheckRunParameter. Under SwissQR or IsCMD_forTabShow() it also shows
      // preamble and postamble, which Show_MG_InterfaceFormat omits then. In that case it adds HID
      // output pause and OS type too.
      MyParameter.TreeItemNumber = 3;
      if (MyParameter.Is_SwissQR || MyParameter.IsCMD_forTabShow())
      {
        if (CheckRunParameter(MyParameter.TabSelect_MG, 56, 0))
        {
          if (MyParameter.O_IsEuropeType > 0)
            WriteItemListView(ObjList, "Preamble", Show_MG015_17CodePageStr(55), MatchParameter(MyParameter.TabSelect_MG, 55, 0, 33));
          else WriteItemListView(ObjList, "Preamble", ListStrShow(MyParameter.TabSelect_MG, 56, 0, OBJ_Parameter.MG_XXX[3, 55], 0), MatchParameter(MyParameter.TabSelect_MG, 55, 0, 17));
        }
        if (CheckRunParameter(MyParameter.TabSelect_MG, 89, 0))
        {
          if (MyParameter.O_IsEuropeType > 0)
            WriteItemListView(ObjList, "Postamble", Show_MG015_17CodePageStr(88), MatchParameter(MyParameter.TabSelect_MG, 88, 0, 33));
          else WriteItemListView(ObjList, "Postamble", ListStrShow(MyParameter.TabSelect_MG, 89, 0, OBJ_Parameter.MG_XXX[3, 88], 0), MatchParameter(MyParameter.TabSelect_MG, 88, 0, 17));          
        }
        //-----T45/T46-------
        if (CheckRunParameter(MyParameter.TabSelect_MT, 45, 0))
        {
          WriteItemListView(ObjList, "HID Output Pause(0x81)", Show_Item(MyParameter.TabSelect_MT, 45, 0, 1), MatchParameter(MyParameter.TabSelect_MT, 45, 0, 1));
          // The pause time at MT 46 is shown with a literal 0 appended, i.e. tens of milliseconds,
          // and only while the pause flag MT 45 is 49.
          if (OBJ_Parameter.MT_XXX[3, 45] == 49)
            WriteItemListView(ObjList, "Output Pause(0x81) Time", OBJ_Parameter.MT_XXX[3, 46].ToString() + "0 ms", MatchParameter(MyParameter.TabSelect_MT, 46, 0, 1));
         }
        if (CheckRunParameter(MyParameter.TabSelect_MT, 43, 0)) WriteItemListView(ObjList, "HID OS-Type", Show_MT021_OS_Type(), MatchParameter(MyParameter.TabSelect_MT, 43, 0, 1));
      }
      if (CheckRunParameter(MyParameter.TabSelect_MQ, 0, 0))
        WriteItemListView(ObjList, "Command Receipt", Show_Item(MyParameter.TabSelect_MQ, 0, 0, 3), MatchParameter(MyParameter.TabSelect_MQ, 0, 0, 1));
      if(CheckRunParameter(MyParameter.TabSelect_MT, 27, 0))
      WriteItemListView(ObjList, "Setup Code", Show_Item(MyParameter.TabSelect_MT, 27, 0, MyParameter.ShowEnable), MatchParameter(MyParameter.TabSelect_MT, 27, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MT, 0, 0))
      WriteItemListView(ObjList, "Beep Tone", Show_MT001_BeepTone(), MatchParameter(MyParameter.TabSelect_MT, 0, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MT, 1, 0))
      WriteItemListView(ObjList, "Beep Mode", Show_MT002_BeepMode(), MatchParameter(MyParameter.TabSelect_MT, 1, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MT, 2, 0))
      WriteItemListView(ObjList, "Good Read Beep Duration", OBJ_Parameter.MT_XXX[3, 2].ToString() + "0 ms", MatchParameter(MyParameter.TabSelect_MT, 2, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MT, 3, 0))
      WriteItemListView(ObjList, "Good Read LED Indicator", Show_Item(MyParameter.TabSelect_MT, 3, 0, MyParameter.ShowOnOff), MatchParameter(MyParameter.TabSelect_MT, 3, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MT, 5, 0))
      WriteItemListView(ObjList, "Vibration", Show_Item(MyParameter.TabSelect_MT, 5, 0, MyParameter.ShowDisable), MatchParameter(MyParameter.TabSelect_MT, 5, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MT, 8, 0))
      WriteItemListView(ObjList, "Wait Timeout", Show_ConversionTime(MyParameter.TabSelect_MT, 8, 0, 0), MatchParameter(MyParameter.TabSelect_MT, 8, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MT, 11, 0))
      WriteItemListView(ObjList, "Negative Barcode", Show_Item(MyParameter.TabSelect_MT, 11, 0, 12), MatchParameter(MyParameter.TabSelect_MT, 11, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MT, 12, 0))
      WriteItemListView(ObjList, "Inverse Barcode", Show_Item(MyParameter.TabSelect_MT, 12, 0, MyParameter.ShowInverseMode), MatchParameter(MyParameter.TabSelect_MT, 12, 0, 1));

      if (CheckRunParameter(MyParameter.TabSelect_MT, 31, 0))
        WriteItemListView(ObjList, "Touch Mode", Show_MT019_TouchMode(), MatchParameter(MyParameter.TabSelect_MT, 31, 0, 1));

      // LED Illumination is offered only in the IN_General reading mode.
      if (OBJ_Parameter.MR_XXX[3, 0] == MyParameter.IN_General)
      {
        if (CheckRunParameter(MyParameter.TabSelect_MT, 13, 0))
          WriteItemListView(ObjList, "LED Illumination", Show_Item(MyParameter.TabSelect_MT, 13, 0, 2), MatchParameter(MyParameter.TabSelect_MT, 13, 0, 1));
      }
      // iOS Hotkey appears here for the Bluetooth identity mask unless IsCMD_forTabShow() is true;
      // in that case Show_MG_InterfaceFormat shows it instead.
      if (RunCheck_Parameter(MyParameter.TabSelect_MG, 0,0, "00000011001110100"))
      {
        if (CheckRunParameter(MyParameter.TabSelect_MT, 26, 0) && !MyParameter.IsCMD_forTabShow())
          WriteItemListView(ObjList, "iOS Hotkey", Show_Item(MyParameter.TabSelect_MT, 26, 0, MyParameter.ShowDisable), MatchParameter(MyParameter.TabSelect_MT, 26, 0, 1));
      }
      if (CheckRunParameter(MyParameter.TabSelect_MT, 28, 0))
      WriteItemListView(ObjList, "Bypass Mode Timeout", Show_ConversionTime(MyParameter.TabSelect_MT, 28, 0, 3), MatchParameter(MyParameter.TabSelect_MT, 28, 0, 1));
      
      // Power-off timeout is split the same way: it appears here when IsCMD_forTabShow() is false,
      // and on the interface page otherwise.
      if (CheckRunParameter(MyParameter.TabSelect_MT, 6, 0) && !MyParameter.IsCMD_forTabShow())
        WriteItemListView(ObjList, "Power-off Timeout (mm:ss)", Show_MT007_PowerAutoOff(), MatchParameter(MyParameter.TabSelect_MT, 6, 0, 2));
      
      // Date & Time is shown here only for Memory Mode, interface value 8.
      if (OBJ_Parameter.MG_XXX[3, 0] == 8)
      {
        if (CheckRunParameter(MyParameter.TabSelect_MT, 14, 0))
          WriteItemListView(ObjList, "Date & Time", Show_MT013_M_DateTime(), MatchParameter(MyParameter.TabSelect_MT, 14, 0, 6));
      }
      // Module set code and shutter rows are skipped when Is2D_N1() is true.
      if (!OBJ_Parameter.Is2D_N1())
      {
        if (CheckRunParameter(MyParameter.TabSelect_MT, 29, 0))
          WriteItemListView(ObjList, "Enable Module Set code", Show_Item(MyParameter.TabSelect_MT, 29, 0, 1), MatchParameter(MyParameter.TabSelect_MT, 29, 0, 1));
        if (CheckRunParameter(MyParameter.TabSelect_MT, 30, 0))
          WriteItemListView(ObjList, "Enable Shutter", Show_Item(MyParameter.TabSelect_MT, 30, 0, 1), MatchParameter(MyParameter.TabSelect_MT, 30, 0, 1));
      }

      if(CheckRunParameter(MyParameter.TabSelect_MT, 48, 0))
      {
          WriteItemListView(ObjList, "Code Page CMD", Show_Item(MyParameter.TabSelect_MT, 48, 0, 2), MatchParameter(MyParameter.TabSelect_MT, 48, 0, 1));
          MyParameter.CheckIsEuropeType(1);
      }
      //SwissQR
      if (CheckRunParameter(MyParameter.TabSelect_MT, 49, 0))
          WriteItemListView(ObjList, "Command settings", Show_Item(MyParameter.TabSelect_MT, 49, 0, 2), MatchParameter(MyParameter.TabSelect_MT, 49, 0, 1));
      if (CheckRunParameter(MyParameter.TabSelect_MR, 76, 0))
      {
          WriteItemListView(ObjList, "Scan Mode", Show_MR025_ScanType(), MatchParameter(MyParameter.TabSelect_MR, 76, 0, 4));
      }
    }

    /// <summary>
    /// Beep tone in MT 0 uses codes 48 to 51; unknown values become 49, "Beep Medium".
    /// </summary>
    public string Show_MT001_BeepTone()
    {
      if (OBJ_Parameter.MT_XXX[3, 0] == 48) return "Beep Off";
      else if (OBJ_Parameter.MT_XXX[3, 0] == 49) return "Beep Medium";
      else if (OBJ_Parameter.MT_XXX[3, 0] == 50) return "Beep High";
      else if (OBJ_Parameter.MT_XXX[3, 0] == 51) return "Beep Low";
      OBJ_Parameter.MT_XXX[3, 0] = 49;
      return "Beep Medium";
    }

    /// <summary>
    /// Beep mode in MT 1 uses codes 48 to 51; unknown values become 49, "Standard".
    /// </summary>
    public string Show_MT002_BeepMode()
    {
      if (OBJ_Parameter.MT_XXX[3, 1] == 48) return "Mute";
      else if (OBJ_Parameter.MT_XXX[3, 1] == 49) return "Standard";
      else if (OBJ_Parameter.MT_XXX[3, 1] == 50) return "Warning Beep Only";
      else if (OBJ_Parameter.MT_XXX[3, 1] == 51) return "No Power Up Beep";
      OBJ_Parameter.MT_XXX[3, 1] = 49;
      return "Standard";
    }

    /// <summary>
    /// Formats the power-off timeout as mm:ss, with minutes in MT 6 and seconds in MT 7, clamping
    /// both in the table. Minutes above 60 become 60 with seconds 0. Seconds above 59 become 59, or
    /// 0 when minutes are 60. So 75 min 30 s is stored back as 60:00, and 10 min 70 s as 10:59.
    /// </summary>
    public string Show_MT007_PowerAutoOff()
    {
      if (OBJ_Parameter.MT_XXX[3, 6] > 60)
      {
        OBJ_Parameter.MT_XXX[3, 6] = 60;
        OBJ_Parameter.MT_XXX[3, 7] = 0;
      }
      if (OBJ_Parameter.MT_XXX[3, 7] > 59)
      {
        if (OBJ_Parameter.MT_XXX[3, 6] < 60 ) OBJ_Parameter.MT_XXX[3, 7] = 59;
        else OBJ_Parameter.MT_XXX[3, 7] = 0;
      }
      return OBJ_Parameter.MT_XXX[3, 6].ToString().PadLeft(2, '0') + ":" + OBJ_Parameter.MT_XXX[3, 7].ToString().PadLeft(2, '0');
    }
    //MT013
    public string Show_MT013_M_DateTime()
    {
      // Builds a 19-byte buffer: two fixed leading bytes, the twelve cells MT 14 to 25, and five
      // separator bytes inserted after the 2nd, 4th, 6th, 8th and 10th cells. The total 2 + 12 + 5
      // = 19 fills the buffer exactly.
      byte[] mDecStr = new byte[19];
      byte mI = 0;
      mDecStr[mI++] = 50;
      mDecStr[mI++] = 48;
      byte i = 0;
      for (; i < 12; i++)
      {
        mDecStr[mI++] = OBJ_Parameter.MT_XXX[3, 14 + i];
        // Separators follow cell pairs. One separator value goes after pairs 1 and 2, another
        // after pair 3, and a third after pairs 4 and 5.
        if (i == 1 || i == 3)
          mDecStr[mI++] = 47;
        else if (i == 5)
          mDecStr[mI++] = 32;
        else if (i == 7 || i == 9)
          mDecStr[mI++] = 58;
      }
      // Encoding.Default depends on the platform and system settings, so the same bytes can decode
      // differently on another machine.
      string str = System.Text.Encoding.Default.GetString(mDecStr);
      return str;
    }
    //T31
    public string Show_MT019_TouchMode()
    {
      // Touch mode in MT 31 uses codes 49 to 51; unknown values become 51, "Use Both-Key".
      if (OBJ_Parameter.MT_XXX[3, 31] == 49) return "Use Right-Key";
      else if (OBJ_Parameter.MT_XXX[3, 31] == 50) return "Use Left-Key";
      else if (OBJ_Parameter.MT_XXX[3, 31] == 51) return "Use Both-Key";
      OBJ_Parameter.MT_XXX[3, 31] = 51;
      return "Use Both-Key";
    }

    public string Show_MT021_OS_Type()
    {
      // HID OS type in MT 43 uses codes 48 to 50; unknown values become 48, "Windows".
      if (OBJ_Parameter.MT_XXX[3, 43] == 48) return "Windows";
      else if (OBJ_Parameter.MT_XXX[3, 43] == 49) return "Linux";
      else if (OBJ_Parameter.MT_XXX[3, 43] == 50) return "Mac";
      OBJ_Parameter.MT_XXX[3, 43] = 48;
      return "Windows";
    }

    ////Code39, Index=4
    public string Show_MS004_CheckDigit(short Index)
    {
      // Check-digit mode lives in column 7 of the given MS symbology row; unknown values become
      // 48, "Disable CDV".
      if (OBJ_Parameter.MS_XXX[3, Index, 7] == 48) return "Disable CDV";
      else if (OBJ_Parameter.MS_XXX[3, Index, 7] == 49) return "Enable CDV not send CD";
      else if (OBJ_Parameter.MS_XXX[3, Index, 7] == 50) return "Enable CDV & Send CD";
      OBJ_Parameter.MS_XXX[3, Index, 7] = 48;
      return "Disable CDV";
    }

    /// <summary>
    /// Builds the Code 39 &amp; Code 32 page (tree number 4) from tab 4 rows 1 (Code 39), 2 (Full
    /// ASCII) and 3 (Code 32). Column 0 is the state, 1 to 2 and 3 to 4 the length limits, 5 to 6
    /// the code ID, 7 the check digit and 9 start/stop. Detail rows need the state at 49.
    /// </summary>
    private void Show_MS_Code39(ListView ObjList)
    {
      // When Code 39 is not enabled for display, the page stays empty and TreeItemNumber stays at
      // the 0 set by TreeShowListView.
      if (!CheckRunParameter(4, 1, 0)) return;
      MyParameter.TreeItemNumber = 4;
      WriteItemListView(ObjList, "Code 39 State", Show_Item(4, 1, 0, 2), MatchParameter(4, 1, 0, 1));
      if (OBJ_Parameter.MS_XXX[3, 1, 0] == 49)
      {
        if (CheckRunParameter(4, 1, 7)) WriteItemListView(ObjList, "Code 39 CDV", Show_MS004_CheckDigit(1), MatchParameter(4, 1, 7, 1));
        if (CheckRunParameter(4, 1, 9)) WriteItemListView(ObjList, "Code 39 Start - Stop", Show_Item(4, 1, 9, 3), MatchParameter(4, 1, 9, 1));
        if (CheckRunParameter(4, 1, 1))
        {
          WriteItemListView(ObjList, "Code 39 Length Min", Swap_Len(4, 1, 1, 2), MatchParameter(4, 1, 1, 2));
          WriteItemListView(ObjList, "Code 39 Length Max", Swap_Len(4, 1, 3, 2), MatchParameter(4, 1, 3, 2));
        }
        // The code ID is two cells read in Mode 1, so it ends at the first empty cell.
        if (CheckRunParameter(4, 1, 5)) WriteItemListView(ObjList, "Set Code ID (Code 39)", ListStrShow(4, 1, 5, 2, 1), MatchParameter(4, 1, 5, 2));
        if (CheckRunParameter(4, 2, 0))
        {
          WriteItemListView(ObjList, "Full ASCII C39", Show_Item(4, 2, 0, 2), MatchParameter(4, 2, 0, 1));
          if (OBJ_Parameter.MS_XXX[3, 2, 0] == 49) WriteItemListView(ObjList, "Set Code ID (Full ASCII C39)", ListStrShow(4, 2, 5, 2, 1), MatchParameter(4, 2, 5, 2));
        }
        if (CheckRunParameter(4, 3, 0))
        {
          WriteItemListView(ObjList, "Code 32 State", Show_Item(4, 3, 0, 2), MatchParameter(4, 3, 0, 1));
          if (OBJ_Parameter.MS_XXX[3, 3, 0] == 49)
          {
            // Is2D_N1() shows three separate rows for start/stop, leading and tailing. Otherwise a
            // single combined row is formatted from MS 3 column 9.
            if (OBJ_Parameter.Is2D_N1())
            {
              WriteItemListView(ObjList, "Code32 Start - Stop", Show_Item(4, 3,9, 3), MatchParameter(4, 3, 9, 1));
              WriteItemListView(ObjList, "Code32 Leading", Show_Item(4, 3, 10, 3), MatchParameter(4, 3, 10, 1));
              WriteItemListView(ObjList, "Code32 Tailing", Show_Item(4, 3, 11, 3), MatchParameter(4, 3, 11, 1));
            }
            else
            {
              if (CheckRunParameter(4, 3, 9)) WriteItemListView(ObjList, "Code 32 Leading - Tailing", Show_Code32_LeadingTailing(), MatchParameter(4, 3, 9, 1));
            }
            WriteItemListView(ObjList, "Set Code ID (Code 32)", ListStrShow(4, 3, 5, 2, 1), MatchParameter(4, 3, 5, 2));
          }
        }
      }
    }

    /// <summary>
    /// Code 32 leading/tailing in row 3 column 9 uses codes 48 to 51; unknown values become 51,
    /// "All Send".
    /// </summary>
    public string Show_Code32_LeadingTailing()
    {
      if (OBJ_Parameter.MS_XXX[3, 3, 9] == 48) return "Not send all";
      else if (OBJ_Parameter.MS_XXX[3, 3, 9] == 49) return "Send Leading";
      else if (OBJ_Parameter.MS_XXX[3, 3, 9] == 50) return "Send Tailing";
      else if (OBJ_Parameter.MS_XXX[3, 3, 9] == 51) return "All Send";
      OBJ_Parameter.MS_XXX[3, 3, 9] = 51;
      return "All Send";
    }

    /// <summary>
    /// Builds the Codabar page (tree number 5) from tab 4 row 5. The ABC, CX and Coupling rows 6, 7
    /// and 8 follow, with insert data in column 12 and the insert character in column 13. If row 5
    /// is not enabled for display, the method returns before setting its tree number.
    /// </summary>
    private void Show_MS_Codabar(ListView ObjList)
    {
      if (!CheckRunParameter(4, 5, 0)) return;
      MyParameter.TreeItemNumber = 5;
      WriteItemListView(ObjList, "Codabar State", Show_Item(4, 5, 0, 2), MatchParameter(4, 5, 0, 1));
      if (OBJ_Parameter.MS_XXX[3, 5, 0] == 49)
      {
        if (CheckRunParameter(4, 5, 7)) WriteItemListView(ObjList, "Codabar CDV", Show_MS004_CheckDigit(5), MatchParameter(4, 5, 7, 1));
        if (CheckRunParameter(4, 5, 9)) WriteItemListView(ObjList, "Codabar Start - Stop", Show_Item(4, 5, 9, 3), MatchParameter(4, 5, 9, 1));
        if (CheckRunParameter(4, 5, 8))
        {
          // Range "0~2" means column 8 holds symbol concatenation. Any other range means
          // start/stop type, formatted by Show_Codabar_CheckMode(0).
          if(OBJ_Parameter.Range_MS_XXX[5, 8] == "0~2")
            WriteItemListView(ObjList, "Symbol Concatenation", Show_Codabar_CheckMode(1), MatchParameter(4, 5, 8, 1));
            else
            WriteItemListView(ObjList, "Codabar Start-Stop TYPE", Show_Codabar_CheckMode(0), MatchParameter(4, 5, 8, 1));
        }
        if (CheckRunParameter(4, 5, 10)) WriteItemListView(ObjList, "Codabar CLSI Format", Show_Item(4, 5, 10, 1), MatchParameter(4, 5, 10, 1));
        if (CheckRunParameter(4, 5, 1))
        {
          WriteItemListView(ObjList, "Codabar Length Min", Swap_Len(4, 5, 1, 2), MatchParameter(4, 5, 1, 2));
          WriteItemListView(ObjList, "Codabar Length Max", Swap_Len(4, 5, 3, 2), MatchParameter(4, 5, 3, 2));
        }
        if (CheckRunParameter(4, 5, 5))
            WriteItemListView(ObjList, "Set Code ID (Codabar)", ListStrShow(4, 5, 5, 2, 1), MatchParameter(4, 5, 5, 2));
        if (CheckRunParameter(4, 5, 11))
            WriteItemListView(ObjList, "ABC / CX / Coupling - Codabar Adjacent required", Show_Item(4, 5, 11, 1), MatchParameter(4, 5, 11, 1));
        if (CheckRunParameter(4, 6, 0))
        {
          WriteItemListView(ObjList, "ABC-Codabar", Show_Item(4, 6, 0, 2), MatchParameter(4, 6, 0, 1));
          if (OBJ_Parameter.MS_XXX[3, 6, 0] == 49)
          {
            WriteItemListView(ObjList, "ABC-Codabar insert data", Show_Item(4, 6, 12, 1), MatchParameter(4, 6, 12, 1));
            WriteItemListView(ObjList, "ABC-Codabar insert character", ListStrShow(4, 6, 13, 1, 0), MatchParameter(4, 6, 13, 1));
          }
        }
        if (CheckRunParameter(4, 7, 0))
        {
          WriteItemListView(ObjList, "CX-Codabar", Show_Item(4, 7, 0, 2), MatchParameter(4, 7, 0, 1));
          if (OBJ_Parameter.MS_XXX[3, 7, 0] == 49)
          {
            WriteItemListView(ObjList, "CX-Codabar insert data", Show_Item(4, 7, 12, 1), MatchParameter(4, 7, 12, 1));
            WriteItemListView(ObjList, "CX-Codabar insert character", ListStrShow(4, 7, 13, 1, 0), MatchParameter(4, 7, 13, 1));
          }
        }
        if (CheckRunParameter(4, 8, 0))
        {
          WriteItemListView(ObjList, "Coupling", Show_Item(4, 8, 0, 2), MatchParameter(4, 8, 0, 1));
          if (OBJ_Parameter.MS_XXX[3, 8, 0] == 49)
          {
            WriteItemListView(ObjList, "Coupling insert data", Show_Item(4, 8, 12, 1), MatchParameter(4, 8, 12, 1));
            WriteItemListView(ObjList, "Coupling insert character", ListStrShow(4, 8, 13, 1, 0), MatchParameter(4, 8, 13, 1));
          }
        }
      }
    }

    /// <summary>
    /// Formats Codabar row 5 column 8 in one of three code sets. Mode 1 maps 48, 49, 50 to Off, On,
    /// Require. Is2D_N1() maps 48 to 51, starting with "ABCD / ABCD". Otherwise 49 to 52 are used
    /// in a different order, with 49 as "ABCD / ABCD". Each set resets unknown values to its own
    /// first code, 48 or 49.
    /// </summary>
    public string Show_Codabar_CheckMode(byte Mode)
    {
      if (Mode == 1)
      {
        if (OBJ_Parameter.MS_XXX[3, 5, 8] == 48) return "Off";
        else if (OBJ_Parameter.MS_XXX[3, 5, 8] == 49) return "On";
        else if (OBJ_Parameter.MS_XXX[3, 5, 8] == 50) return "Require";
        OBJ_Parameter.MS_XXX[3, 5, 8] = 48;
        return "Off";
      }
      else if (OBJ_Parameter.Is2D_N1())
      {
        if (OBJ_Parameter.MS_XXX[3, 5, 8] == 48) return "ABCD / ABCD";
        else if (OBJ_Parameter.MS_XXX[3, 5, 8] == 49) return "ABCD / TN*E";
        else if (OBJ_Parameter.MS_XXX[3, 5, 8] == 50) return "abcd / abcd";
        else if (OBJ_Parameter.MS_XXX[3, 5, 8] == 51) return "abcd / tn*e";
        OBJ_Parameter.MS_XXX[3, 5, 8] = 48;
        return "ABCD / ABCD";
      }
      else if(OBJ_Parameter.MS_XXX[3, 5, 8] == 49) return "ABCD / ABCD";
          else if(OBJ_Parameter.MS_XXX[3, 5, 8] == 50) return "abcd / abcd";
          else if(OBJ_Parameter.MS_XXX[3, 5, 8] == 51) return "ABCD / TN*E";
          else if(OBJ_Parameter.MS_XXX[3, 5, 8] == 52) return "abcd / tn*e";
      OBJ_Parameter.MS_XXX[3, 5, 8] = 49;
      return "ABCD / ABCD";
    }

    /// <summary>
    /// Shared builder for one 2-of-5 family row: state, check digit, length limits and code ID.
    /// Index 15 (Code11) adds a CD mode row whose formatter depends on Is2D_N1() and on the range
    /// text of column 8. Index 9 (Interleaved) adds digit suppression plus the ITF-14 and ITF-6
    /// rows 10 and 11.
    /// </summary>
    private void Show_MS_2of5_Code(ListView ObjList, string TxtStr, short Index)
    {
      if (CheckRunParameter(4, Index, 0))
      {
        WriteItemListView(ObjList, TxtStr + " 2/5 State", Show_Item(4, Index, 0, 2), MatchParameter(4, Index, 0, 1));
        if (OBJ_Parameter.MS_XXX[3, Index, 0] == 49)
        {
          if (Index == 15)
          {
            if (CheckRunParameter(4, Index, 8))
            {
              string CheckRun = OBJ_Parameter.Range_MS_XXX[15,8]; 
              if (OBJ_Parameter.Is2D_N1())
                WriteItemListView(ObjList, "Code11 2/5 CD Mode", Show_C11_CD_Mode(0), MatchParameter(4, Index, 8, 1));
              else if(CheckRun == "0~2")
                WriteItemListView(ObjList, "Code11 2/5 CD Mode", Show_C11_CD_Mode(1), MatchParameter(4, Index, 8, 1));
              else
                WriteItemListView(ObjList, "Code11 2/5 CD Mode", Show_Item(4, Index, 8, 14), MatchParameter(4, Index, 8, 1));
            }
          }
          if (CheckRunParameter(4, Index, 7))
          {
              // For Code11 under Is2D_N1(), the check digit is a Send/Not send flag. All other
              // cases use the three-way CDV formatter.
              if (Index == 15 && OBJ_Parameter.Is2D_N1())
                  WriteItemListView(ObjList, TxtStr + " 2/5 Check Digit", Show_Item(4, Index, 7, 3), MatchParameter(4, Index, 7, 1));
              else  WriteItemListView(ObjList, TxtStr + " 2/5 CDV", Show_MS004_CheckDigit(Index), MatchParameter(4, Index, 7, 1));
          }
          if (Index == 9)
          {
            if (CheckRunParameter(4, 9, 9)) WriteItemListView(ObjList, "First / Last digit suppressed", Show_Interleaved_LeadingTailing(), MatchParameter(4, 9, 9, 1));
          }
          if (CheckRunParameter(4, Index, 1))
          {
            WriteItemListView(ObjList, TxtStr + " 2/5 Length Min", Swap_Len(4, Index, 1, 2), MatchParameter(4, Index, 1, 2));
            WriteItemListView(ObjList, TxtStr + " 2/5 Length Max", Swap_Len(4, Index, 3, 2), MatchParameter(4, Index, 3, 2));
          }
          if (CheckRunParameter(4, Index, 5))
              WriteItemListView(ObjList, "Set Code ID (" + TxtStr + " 2/5)", ListStrShow(4, Index, 5, 2, 1), MatchParameter(4, Index, 5, 2));
          if (Index == 9)
          {
            if (CheckRunParameter(4, 10, 0))
            {
              if (OBJ_Parameter.Is2D_N1())
                WriteItemListView(ObjList, "ITF-14 State", Show_ITF_State(10), MatchParameter(4, 10, 0, 1));
              else
              {
                WriteItemListView(ObjList, "ITF-14 State", Show_Item(4, 10, 0, 2), MatchParameter(4, 10, 0, 1));
                if (OBJ_Parameter.MS_XXX[3, 10, 0] == 49)
                  WriteItemListView(ObjList, "ITF-14 Check Digit", Show_MS004_CheckDigit(10), MatchParameter(4, 10, 7, 1));
              }
            }
            if (CheckRunParameter(4, 11, 0))
            {
              if (OBJ_Parameter.Is2D_N1())
                WriteItemListView(ObjList, "ITF-6 State", Show_ITF_State(11), MatchParameter(4, 10, 0, 1));
              else
              {
                WriteItemListView(ObjList, "ITF-6 State", Show_Item(4, 11, 0, 2), MatchParameter(4, 11, 0, 1));
                if (OBJ_Parameter.MS_XXX[3, 11, 0] == 49)
                  WriteItemListView(ObjList, "ITF-6 Check Digit", Show_MS004_CheckDigit(11), MatchParameter(4, 11, 7, 1));
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Builds the 2 of 5 Code page (tree number 6) by calling the shared builder for rows 9 and 12
    /// to 17. A row is skipped when its state is not enabled for display.
    /// </summary>
    private void Show_MS_2of5_Code_Item(ListView ObjList)
    {
      MyParameter.TreeItemNumber = 6;
      Show_MS_2of5_Code(ObjList, "Interleaved", 9);
      Show_MS_2of5_Code(ObjList, "IATA", 12);
      Show_MS_2of5_Code(ObjList, "Matrix", 13);
      Show_MS_2of5_Code(ObjList, "Industrial", 14);
      Show_MS_2of5_Code(ObjList, "Code11", 15);
      Show_MS_2of5_Code(ObjList, "NEC", 16);
      Show_MS_2of5_Code(ObjList, "Toshiba", 17);
    }

    /// <summary>
    /// Digit suppression for Interleaved 2/5 lives in MS 9 column 9 with codes 48 to 50. Unknown
    /// values are reset to 48 and shown as "No digit suppressed".
    /// </summary>
    public string Show_Interleaved_LeadingTailing()
    {
      if (OBJ_Parameter.MS_XXX[3, 9, 9] == 48) return "No digit";
      else if (OBJ_Parameter.MS_XXX[3, 9, 9] == 49) return "Last digit";
      else if (OBJ_Parameter.MS_XXX[3, 9, 9] == 50) return "First digit";
      OBJ_Parameter.MS_XXX[3, 9, 9] = 48;
      return "No digit suppressed";
    }

    /// <summary>
    /// Code11 CD mode lives in MS 15 column 8. Mode 1 offers three codes, 48 to 50; Mode 0 offers
    /// six MOD11/MOD9 choices, 48 to 53. Either way, unknown values become 48.
    /// </summary>
    public string Show_C11_CD_Mode(byte Mode)
    {
      if (Mode == 1)
      {
        if (OBJ_Parameter.MS_XXX[3, 15, 8] == 48) return "Disable";
        else if (OBJ_Parameter.MS_XXX[3, 15, 8] == 49) return "1 digit";
        else if (OBJ_Parameter.MS_XXX[3, 15, 8] == 50) return "2 digits";
        OBJ_Parameter.MS_XXX[3, 15, 8] = 48;
        return "Disable";
      }
      else
      {
        if (OBJ_Parameter.MS_XXX[3, 15, 8] == 48) return "Disable CDV";
        else if (OBJ_Parameter.MS_XXX[3, 15, 8] == 49) return "Single Check MOD11";
        else if (OBJ_Parameter.MS_XXX[3, 15, 8] == 50) return "Double Check MOD11";
        else if (OBJ_Parameter.MS_XXX[3, 15, 8] == 51) return "Two char Check MOD11/MOD9";
        else if (OBJ_Parameter.MS_XXX[3, 15, 8] == 52) return "One/Two char Check MOD11";
        else if (OBJ_Parameter.MS_XXX[3, 15, 8] == 53) return "One/Two char Check MOD11/MOD9";
        OBJ_Parameter.MS_XXX[3, 15, 8] = 48;
        return "Disable CDV";
      }
    }

    /// <summary>
    /// ITF state in column 0 of the given row uses codes 48 to 50; unknown values become 48,
    /// "Disable".
    /// </summary>
    public string Show_ITF_State(short Index)
    {
      if (OBJ_Parameter.MS_XXX[3, Index, 0] == 48) return "Disable";
      else if (OBJ_Parameter.MS_XXX[3, Index, 0] == 49) return "Enable & not send CD";
      else if (OBJ_Parameter.MS_XXX[3, Index, 0] == 50) return "Enable & Send CD";
      OBJ_Parameter.MS_XXX[3, Index, 0] = 48;
      return "Disable";
    }

    /// <summary>
    /// Builds the Plessey &amp; Telepen page (tree number 7) from rows 18 (MSI Plessey), 19 (UK
    /// Plessey) and 20 (Telepen). Each block needs its state enabled for display, and its detail
    /// rows need the state at 49.
    /// </summary>
    private void Show_MS_PlesseyTelepen(ListView ObjList)
    {
      MyParameter.TreeItemNumber = 7;
      if (CheckRunParameter(4, 18, 0))
      {
        WriteItemListView(ObjList, "MSI Plessey State", Show_Item(4, 18, 0, 2), MatchParameter(4, 18, 0, 1));
        if (OBJ_Parameter.MS_XXX[3, 18, 0] == 49)
        {
          if (CheckRunParameter(4, 18, 8))
            WriteItemListView(ObjList, "MSI Plessey CD Mode", Show_MSI_Plessey_CheckMode(), MatchParameter(4, 18, 8, 1));
          if (CheckRunParameter(4, 18, 7))
          {
            if (OBJ_Parameter.Is2D_N1()) WriteItemListView(ObjList, "MSI Plessey Checksum", Show_Item(4, 18, 7, 3), MatchParameter(4, 18, 7, 1));
            else WriteItemListView(ObjList, "MSI Plessey Checksum", Show_MS004_CheckDigit(18), MatchParameter(4, 18, 7, 1));
          }
          if (CheckRunParameter(4, 18, 1))
          {
            WriteItemListView(ObjList, "MSI Plessey Length Min", Swap_Len(4, 18, 1, 2), MatchParameter(4, 18, 1, 2));
            WriteItemListView(ObjList, "MSI Plessey Length Max", Swap_Len(4, 18, 3, 2), MatchParameter(4, 18, 3, 2));
          }
          if (CheckRunParameter(4, 18, 5)) WriteItemListView(ObjList, "Set Code ID (MSI Plessey)", ListStrShow(4, 18, 5, 2, 1), MatchParameter(4, 18, 5, 2));
        }
      }
      if (CheckRunParameter(4, 19, 0))
      {
        WriteItemListView(ObjList, "UK Plessey State", Show_Item(4, 19, 0, 2), MatchParameter(4, 19, 0, 1));
        if (OBJ_Parameter.MS_XXX[3, 19, 0] == 49)
        {
          if (CheckRunParameter(4, 19, 7)) WriteItemListView(ObjList, "UK Plessey CDV", Show_MS004_CheckDigit(19), MatchParameter(4, 19, 7, 1));
          if (CheckRunParameter(4, 19, 1))
          {
            WriteItemListView(ObjList, "UK Plessey Length Min", Swap_Len(4, 19, 1, 2), MatchParameter(4, 19, 1, 2));
            WriteItemListView(ObjList, "UK Plessey Length Max", Swap_Len(4, 19, 3, 2), MatchParameter(4, 19, 3, 2));
          }
          if (CheckRunParameter(4, 19, 5)) WriteItemListView(ObjList, "Set Code ID (UK Plessey)", ListStrShow(4, 19, 5, 2, 1), MatchParameter(4, 19, 5, 2));
        }
      }
      if (CheckRunParameter(4, 20, 0))
      {
        WriteItemListView(ObjList, "Telepen State", Show_Item(4, 20, 0, 2), MatchParameter(4, 20, 0, 1));
        if (OBJ_Parameter.MS_XXX[3, 20, 0] == 49)
        {
          if (CheckRunParameter(4, 20, 10)) WriteItemListView(ObjList, "Telepen Code Output", Show_Item(4, 20, 10, 15), MatchParameter(4, 20, 10, 1));
          if (CheckRunParameter(4, 20, 5))  WriteItemListView(ObjList, "Set Code ID (Telepen)", ListStrShow(4, 20, 5, 2, 1), MatchParameter(4, 20, 5, 2));
        }
      }
    }
    
    /// <summary>
    /// The range text of MS 18 column 8 chooses among three code lists. "0~6" has seven choices (48
    /// to 54), "0~3" has four (48 to 51), and any other range has three (49 to 51). All three reset
    /// unknown values to 49, "CDV single mod10".
    /// </summary>
    public string Show_MSI_Plessey_CheckMode()
    {
        if (OBJ_Parameter.Range_MS_XXX[18, 8] == "0~6")
        {
            if (OBJ_Parameter.MS_XXX[3, 18, 8] == 48) return "Disable CDV";
            else if (OBJ_Parameter.MS_XXX[3, 18, 8] == 49) return "CDV single mod10";
            else if (OBJ_Parameter.MS_XXX[3, 18, 8] == 50) return "Send CD, CDV single mod10";
            else if (OBJ_Parameter.MS_XXX[3, 18, 8] == 51) return "CDV double mod10";
            else if (OBJ_Parameter.MS_XXX[3, 18, 8] == 52) return "Send CD, CDV double mod10";
            else if (OBJ_Parameter.MS_XXX[3, 18, 8] == 53) return "CDV mod 10 plus 11";
            else if (OBJ_Parameter.MS_XXX[3, 18, 8] == 54) return "Send CD, CDV mod 10 plus 11";
            OBJ_Parameter.MS_XXX[3, 18, 8] = 49;
        return "CDV single mod10";
        
        }
        else if(OBJ_Parameter.Range_MS_XXX[18, 8] == "0~3")
        {
            // This four-choice list reads 50 as double mod10 and 51 as mod11 + mod10, unlike the
            // "0~6" list where 50 also sends the check digit.
            if (OBJ_Parameter.MS_XXX[3, 18, 8] == 48) return "Disable CDV";
            else if (OBJ_Parameter.MS_XXX[3, 18, 8] == 49) return "CDV single mod10";
            else if (OBJ_Parameter.MS_XXX[3, 18, 8] == 50) return "CDV double mod10";
            else if (OBJ_Parameter.MS_XXX[3, 18, 8] == 51) return "CDV mod11 + mod10";
            OBJ_Parameter.MS_XXX[3, 18, 8] = 49;
        return "CDV single mod10";
        }

        else if (OBJ_Parameter.MS_XXX[3, 18, 8] == 49) return "CDV single mod10";
        else if (OBJ_Parameter.MS_XXX[3, 18, 8] == 50) return "CDV double mod10";
        else if (OBJ_Parameter.MS_XXX[3, 18, 8] == 51) return "mod11 plus mod10";
        OBJ_Parameter.MS_XXX[3, 18, 8] = 49;
        return "CDV single mod10";
    }

    //MS21.UPC-A
    private void Show_UPC_EAN_Code(ListView ObjList, string TxtStr, short Index)
    {
      // Shared builder for one UPC/EAN row (21 to 27): state, UPC-E mode (row 24 without
      // Is2D_N1()), check digit, number system, expansion, addenda, supplements and code ID. The
      // expansion label comes from the row number. Rows with no label, such as ISSN and ISMN, get
      // no expansion row even when column 10 is enabled.
      if (CheckRunParameter(4, Index, 0))
      {
        WriteItemListView(ObjList, TxtStr + " State", Show_Item(4, Index, 0, 2), MatchParameter(4, Index, 0, 1));
        if (OBJ_Parameter.MS_XXX[3, Index, 0] == 49)
        {
          if (Index == 24 && !OBJ_Parameter.Is2D_N1())
          {
            if (CheckRunParameter(4, Index, 8))
              WriteItemListView(ObjList, "UPC-E Mode", Show_UPC_E_CheckMode(), MatchParameter(4, Index, 8, 1));
          }
          if (CheckRunParameter(4, Index, 7)) WriteItemListView(ObjList, TxtStr + " Check Digit", Show_MS004_CheckDigit(Index), MatchParameter(4, Index, 7, 1));
          if (CheckRunParameter(4, Index, 9))
          {
            if(OBJ_Parameter.Is2D_N1())
            WriteItemListView(ObjList, TxtStr + " Number System", Show_UPC_AE_SystemCode(Index), MatchParameter(4, Index, 9, 1));
            else WriteItemListView(ObjList, TxtStr + " Lead digit(Number System)", Show_Item(4, Index, 9, 3), MatchParameter(4, Index, 9, 1));
          }
          if (CheckRunParameter(4, Index, 10))
          {
            string TxtStrE = "";
            if (Index == 22)
                TxtStrE = "UPC-A expand to EAN-13";
            if (Index == 23)
                TxtStrE = "EAN-8 Zero extend (Expand to EAN-13)";
            if (Index == 24)
                TxtStrE = "UPC-E expand to UPC-A";
            if (Index == 25)
            {
                if (OBJ_Parameter.Is2D_N1())
                TxtStrE = "Expand ISBN-10";
                else
                TxtStrE = "ISBN-10 expand to ISBN-13";
            }
            if (TxtStrE.Length > 0)
            {
                if (OBJ_Parameter.Is2D_N1())
                    WriteItemListView(ObjList, TxtStrE, Show_EU_Swap_OnOff(Index), MatchParameter(4, Index, 10, 1));
                else WriteItemListView(ObjList, TxtStrE, Show_Item(4, Index, 10, 1), MatchParameter(4, Index, 10, 1));
            }
          }
          if (CheckRunParameter(4, Index, 11)) WriteItemListView(ObjList, TxtStr + " Addenda Required", Show_Item(4, Index, 11, 1), MatchParameter(4, Index, 11, 1));
          if (CheckRunParameter(4, Index, 14)) WriteItemListView(ObjList, TxtStr + " Add a space", Show_Item(4, Index, 14, 1), MatchParameter(4, Index, 14, 1));
          if (CheckRunParameter(4, Index, 15)) WriteItemListView(ObjList, TxtStr + " Supplement-5", Show_Item(4, Index, 15, 1), MatchParameter(4, Index, 15, 1));
          if (CheckRunParameter(4, Index, 16)) WriteItemListView(ObjList, TxtStr + " Supplement-2", Show_Item(4, Index, 16, 1), MatchParameter(4, Index, 16, 1));

          if (CheckRunParameter(4, Index, 5)) WriteItemListView(ObjList, "Set Code ID (" + TxtStr + ")", ListStrShow(4, Index, 5, 2, 1), MatchParameter(4, Index, 5, 2));
          // The EAN-13 prefix row is enabled by column 12 but shows and compares column 13, the
          // bit field decoded by Show_EAN13_B_AddCode.
          if (Index == 21 && OBJ_Parameter.Is2D_N1() && CheckRunParameter(4, Index, 12)) WriteItemListView(ObjList, "EAN-13 Beginning xxx required affixation", Show_EAN13_B_AddCode(), MatchParameter(4, Index, 13, 1));
        }
      }
    }
    //UPC-A
    private void Show_MS_UPC_EAN_Item(ListView ObjList)
    {
      // Builds the UPC/EAN Code page (tree number 8). ISMN is skipped under Is2D_N1(). The
      // supplementals row uses tab 5 cell 1, formatted from MQ_XXX[3,1] by Show_EU_AddCode.
      MyParameter.TreeItemNumber = 8;
      Show_UPC_EAN_Code(ObjList, "EAN-13", 21);
      Show_UPC_EAN_Code(ObjList, "UPC-A", 22);
      Show_UPC_EAN_Code(ObjList, "EAN-8", 23);
      Show_UPC_EAN_Code(ObjList, "UPC-E", 24);
      Show_UPC_EAN_Code(ObjList, "ISBN", 25);
      //MS26.ISSN
      Show_UPC_EAN_Code(ObjList, "ISSN", 26);
      //MS27.ISMN
      if (!OBJ_Parameter.Is2D_N1()) Show_UPC_EAN_Code(ObjList, "ISMN", 27);
      //MQ
      if (CheckRunParameter(5, 1, 0))
        WriteItemListView(ObjList, "EAN-UPC with Supplementals", Show_EU_AddCode(), MatchParameter(5, 1, 0, 1));
    }
    //MS24.UPC-E
    public string Show_UPC_E_CheckMode()
    {
      // UPC-E E0/E1 mode in MS 24 column 8 uses codes 48 to 51; unknown values become 49.
      if (OBJ_Parameter.MS_XXX[3, 24, 8] == 48) return "Disable E0 & E1";
      else if (OBJ_Parameter.MS_XXX[3, 24, 8] == 49) return "Enable E0 & Off E1";
      else if (OBJ_Parameter.MS_XXX[3, 24, 8] == 50) return "Enable E1 & Off E0";
      else if (OBJ_Parameter.MS_XXX[3, 24, 8] == 51) return "Enable E0 & E1";
      OBJ_Parameter.MS_XXX[3, 24, 8] = 49;
      return "Enable E0 & Off E1";
    }
    //MS21_25
    public string Show_UPC_AE_SystemCode(short Index)
    {
      // Number system display in column 9 of the given row uses codes 48 to 50; unknown values
      // become 49, "System Code".
      if (OBJ_Parameter.MS_XXX[3, Index, 9] == 48) return "Off Preamble";
      else if (OBJ_Parameter.MS_XXX[3, Index, 9] == 49) return "System Code";
      else if (OBJ_Parameter.MS_XXX[3, Index, 9] == 50) return "Number System";
      OBJ_Parameter.MS_XXX[3, Index, 9] = 49;
      return "System Code";
    }

    //MS21_23_24_25
    public string Show_EU_Swap_OnOff(short Index)
    {
      // Only 48 reads "Off"; every other value reads "On", and nothing is reset.
      byte mIdx = 0;
      mIdx = OBJ_Parameter.MS_XXX[3, Index, 10];
      if (mIdx == 48) return "Off";
      else return "On";
    }
    //EAN13
    public string Show_EAN13_B_AddCode()
    {
      // Treats MS 21 column 13 as eight bits, most significant first, so character 7 of the padded
      // string is bit 0. Bits 0 to 6 each add a three-digit prefix with a trailing comma; bit 7 is
      // not used. A value of 5 (00000101) gives "290,414,", and 0 gives an empty string.
      string This = System.Convert.ToString(OBJ_Parameter.MS_XXX[3, 21, 13], 2).PadLeft(8, '0');
      string AddCodeStr = "";
      if (This.Substring(7, 1) == "1") AddCodeStr = "290,";
      if (This.Substring(6, 1) == "1") AddCodeStr += "378,";
      if (This.Substring(5, 1) == "1") AddCodeStr += "414,";
      if (This.Substring(4, 1) == "1") AddCodeStr += "434,";
      if (This.Substring(3, 1) == "1") AddCodeStr += "977,";
      if (This.Substring(2, 1) == "1") AddCodeStr += "978,";
      if (This.Substring(1, 1) == "1") AddCodeStr += "979,";
      return AddCodeStr;
    }

    //MQ01
    public string Show_EU_AddCode()
    {
      // Supplementals handling in MQ 1 uses codes 48 to 50; unknown values become 48, "Ignore".
      if (OBJ_Parameter.MQ_XXX[3, 1] == 48) return "Ignore";
      else if (OBJ_Parameter.MQ_XXX[3, 1] == 49) return "Decode";
      else if (OBJ_Parameter.MQ_XXX[3, 1] == 50) return "Autodiscriminate";
      OBJ_Parameter.MQ_XXX[3, 1] = 48;
      return "Ignore";
    }
    //MS.93,128.GS1 128
    private void Show_MS_Code93_128(ListView ObjList)
    {
      // Builds the Code 93 & Code 128 page (tree number 9) from rows 28, 29 and 30, plus AIM-128
      // row 35 under Is2D_N1(). Check digit and FUNC rows differ by Is2D_N1(). ISBT concatenation
      // (row 31) is offered inside the enabled Code 128 block.
      MyParameter.TreeItemNumber = 9;
      if (CheckRunParameter(4, 28, 0))
      {
        WriteItemListView(ObjList, "Code 93 State", Show_Item(4, 28, 0, 2), MatchParameter(4, 28, 0, 1));
        if (OBJ_Parameter.MS_XXX[3, 28, 0] == 49)
        {
          if (CheckRunParameter(4, 28, 7))
          {
            if (OBJ_Parameter.Is2D_N1())
            WriteItemListView(ObjList, "Code 93 CDV", Show_MS004_CheckDigit(28), MatchParameter(4, 28, 7, 1));
            else WriteItemListView(ObjList, "Code 93 Check Digit", Show_Item(4, 28, 7,4), MatchParameter(4, 28, 7, 1));
          }
          if (CheckRunParameter(4, 28, 1))
          {
            WriteItemListView(ObjList, "Code 93 Length Min", Swap_Len(4, 28, 1, 2), MatchParameter(4, 28, 1, 2));
            WriteItemListView(ObjList, "Code 93 Length Max", Swap_Len(4, 28, 3, 2), MatchParameter(4, 28, 3, 2));
          }
          if (CheckRunParameter(4, 28, 5)) WriteItemListView(ObjList, "Set Code ID (Code 93)", ListStrShow(4, 28, 5, 2, 1), MatchParameter(4, 28, 5, 2));
        }
      }
      if (CheckRunParameter(4, 29, 0))
      {
        WriteItemListView(ObjList, "Code 128 State", Show_Item(4, 29, 0, 2), MatchParameter(4, 29, 0, 1));
        if (OBJ_Parameter.MS_XXX[3, 29, 0] == 49)
        {
            // Code 128 check digit and FUNC rows are offered only under Is2D_N1().
            if (OBJ_Parameter.Is2D_N1())
            {
            if (CheckRunParameter(4, 29, 7))
                WriteItemListView(ObjList, "Code 128 Check Digit", Show_MS004_CheckDigit(29), MatchParameter(4, 29, 7, 1));
                if (CheckRunParameter(4, 29, 11))
                    WriteItemListView(ObjList, "Code 128 FUNC", Show_Item(4, 29, 11, 3), MatchParameter(4, 29, 11, 1));
                
            }
          if (CheckRunParameter(4, 29, 1))
            {
            WriteItemListView(ObjList, "Code 128 Length Min", Swap_Len(4, 29, 1, 2), MatchParameter(4, 29, 1, 2));
            WriteItemListView(ObjList, "Code 128 Length Max", Swap_Len(4, 29, 3, 2), MatchParameter(4, 29, 3, 2));
            }
            if (CheckRunParameter(4, 29, 5))
                WriteItemListView(ObjList, "Set Code ID (Code 128)", ListStrShow(4, 29, 5, 2, 1), MatchParameter(4, 29, 5, 2));
            if (CheckRunParameter(4, 31, 0))
                WriteItemListView(ObjList, "ISBT Concatenation", Show_Item(4, 31, 0, 2), MatchParameter(4, 31, 0, 1));
        }
      }
      if (CheckRunParameter(4, 30, 0))
      {
        WriteItemListView(ObjList, "GS1 128 State", Show_Item(4, 30, 0, 2), MatchParameter(4, 30, 0, 1));
        if (OBJ_Parameter.MS_XXX[3, 30, 0] == 49)
        {
          // Under Is2D_N1(), GS1 128 shows check digit, AIP and FUNC. Otherwise it shows AIM-128
          // code ID and a FUNC1 flag, with the custom FUNC1 character in column 13.
          if (OBJ_Parameter.Is2D_N1())
          {
            if (CheckRunParameter(4, 30, 7)) WriteItemListView(ObjList, "GS1 128 Check Digit", Show_MS004_CheckDigit(30), MatchParameter(4, 30, 7, 1));
            if (CheckRunParameter(4, 30, 10)) WriteItemListView(ObjList, "GS1 128 AIP", Show_Item(4, 30, 10,3), MatchParameter(4, 30, 10, 1));
            if (CheckRunParameter(4, 30, 11))
              WriteItemListView(ObjList, "GS1 128 FUNC", Show_Item(4, 30, 11, 3), MatchParameter(4, 30, 11, 1));
          }
          else
          {
              if (CheckRunParameter(4, 30, 10)) WriteItemListView(ObjList, "AIM-128 (Code ID)", Show_Item(4, 30, 10, 2), MatchParameter(4, 30, 10, 1));
            if (CheckRunParameter(4, 30, 12))
            {
              WriteItemListView(ObjList, "EAN-128 FUNC1", Show_Item(4, 30, 12, 1), MatchParameter(4, 30, 12, 1));
              WriteItemListView(ObjList, "EAN-128 Customized FUNC1 character", ListStrShow(4, 30, 13, 1, 0), MatchParameter(4, 30, 13, 1));
            }
          }
            if (CheckRunParameter(4, 30, 1))
            {
            WriteItemListView(ObjList, "GS1 128 Length Min", Swap_Len(4, 30, 1, 2), MatchParameter(4, 30, 1, 2));
            WriteItemListView(ObjList, "GS1 128 Length Max", Swap_Len(4, 30, 3, 2), MatchParameter(4, 30, 3, 2));
          }
          if (CheckRunParameter(4, 30, 5)) WriteItemListView(ObjList, "Set Code ID (GS1 128)", ListStrShow(4, 30, 5, 2, 1), MatchParameter(4, 30, 5, 2));
        }
      }
      if (OBJ_Parameter.Is2D_N1())
      {
        if (CheckRunParameter(4, 35, 0))
        {
          WriteItemListView(ObjList, "AIM-128 State", Show_Item(4, 35, 0, 2), MatchParameter(4, 35, 0, 1));
          if (OBJ_Parameter.MS_XXX[3, 35, 0] == 49)
          {
            if (CheckRunParameter(4, 35, 7)) WriteItemListView(ObjList, "AIM-128 Check Digit", Show_MS004_CheckDigit(35), MatchParameter(4, 35, 7, 1));
            if(CheckRunParameter(4, 35, 11))
                WriteItemListView(ObjList, "AIM-128 FUNC", Show_Item(4, 35, 11, 3), MatchParameter(4, 35, 11, 1));
            if (CheckRunParameter(4, 35, 1))
            {
              WriteItemListView(ObjList, "AIM-128 Length Min", Swap_Len(4, 35, 1, 2), MatchParameter(4, 35, 1, 2));
              WriteItemListView(ObjList, "AIM-128 Length Max", Swap_Len(4, 35, 3, 2), MatchParameter(4, 35, 3, 2));
            }
            if (CheckRunParameter(4, 35, 5)) WriteItemListView(ObjList, "Set Code ID (AIM-128)", ListStrShow(4, 35, 5, 2, 1), MatchParameter(4, 35, 5, 2));
          }
        }
      }
    }
    //DataBar
    private void Show_MS_DataBar(ListView ObjList)
    {
      // Builds the GS1 DataBar page (tree number 10). Under Is2D_N1() only the base DataBar block
      // appears; otherwise the Limited, Expanded and Composite (row 49) blocks follow.
      MyParameter.TreeItemNumber = 10;
      if (CheckRunParameter(4, 32, 0))
      {
        WriteItemListView(ObjList, "GS1 DataBar State", Show_Item(4,32, 0,2), MatchParameter(4, 32, 0, 1));
        if (OBJ_Parameter.MS_XXX[3, 32, 0] == 49)
        {
          if (CheckRunParameter(4, 32, 9)) WriteItemListView(ObjList, "GS1 DataBar Prefix number", Show_Item(4, 32, 9,3), MatchParameter(4, 32, 9, 1));
          if (CheckRunParameter(4, 32, 7)) WriteItemListView(ObjList, "GS1 DataBar Check Digit", Show_MS004_CheckDigit(32), MatchParameter(4, 32, 7, 1));
          if (CheckRunParameter(4, 32, 8)) WriteItemListView(ObjList, "GS1 DataBar Stacked / Omnidiectional", Show_Item(4, 32, 8, 2), MatchParameter(4, 32, 8, 1));
          if (CheckRunParameter(4, 32, 5)) WriteItemListView(ObjList, "Set Code ID (GS1 DataBar)", ListStrShow(4, 32, 5, 2, 1), MatchParameter(4, 32, 5, 2));
        }
      }
      if (OBJ_Parameter.Is2D_N1()) return;
      if (CheckRunParameter(4, 33, 0))
      {
        WriteItemListView(ObjList, "GS1 DataBar Limited State", Show_Item(4, 33, 0,2), MatchParameter(4, 33, 0, 1));
        if (OBJ_Parameter.MS_XXX[3, 33, 0] == 49)
        {
          if (CheckRunParameter(4, 33, 9)) WriteItemListView(ObjList, "GS1 DataBar Limited Prefix number", Show_Item(4, 33, 9,3), MatchParameter(4, 33, 9, 1));
          if (CheckRunParameter(4, 33, 7)) WriteItemListView(ObjList, "GS1 DataBar Limited Check Digit", Show_MS004_CheckDigit(33), MatchParameter(4, 33, 7, 1));
          if (CheckRunParameter(4, 33, 5)) WriteItemListView(ObjList, "Set Code ID (GS1 DataBar Limited)", ListStrShow(4, 33, 5, 2, 1), MatchParameter(4, 33, 5, 2));
        }
      }
      if (CheckRunParameter(4, 34, 0))
      {
        WriteItemListView(ObjList, "GS1 DataBar Expanded State", Show_Item(4, 34, 0,2), MatchParameter(4, 34, 0, 1));
        if (OBJ_Parameter.MS_XXX[3, 34, 0] == 49)
        {
          if (CheckRunParameter(4, 34, 8)) WriteItemListView(ObjList, "GS1 DataBar Expanded Stacked", Show_Item(4, 34,  8,2), MatchParameter(4, 34, 8, 1));
          if (CheckRunParameter(4, 34, 1))
          {
            WriteItemListView(ObjList, "GS1 DataBar Expanded Length Min", Swap_Len(4, 34, 1, 2), MatchParameter(4, 34, 1, 2));
            WriteItemListView(ObjList, "GS1 DataBar Expanded Length Max", Swap_Len(4, 34, 3, 2), MatchParameter(4, 34, 3, 2));
          }
          if (CheckRunParameter(4, 34, 5)) WriteItemListView(ObjList, "Set Code ID (GS1 DataBar Expanded)", ListStrShow(4, 34, 5, 2, 1), MatchParameter(4, 34, 5, 2));
        }
      }
      if (CheckRunParameter(4, 49, 0))
      {
        WriteItemListView(ObjList, "GS1 Composite State", Show_Item(4, 49, 0,2), MatchParameter(4, 49, 0, 1));
        if (OBJ_Parameter.MS_XXX[3, 49, 0] == 49)
        {
          if (CheckRunParameter(4, 49, 7)) WriteItemListView(ObjList, "UPC/EAN Version", Show_Item(4, 49, 7, 2), MatchParameter(4, 49, 7, 1));
          if (CheckRunParameter(4, 49, 11)) WriteItemListView(ObjList, "GS1 Composite Addenda Required", Show_Item(4, 49, 11, 1), MatchParameter(4, 49, 11, 1));
          if (CheckRunParameter(4, 49, 12))
          {
            WriteItemListView(ObjList, "GS1 Composite FUNC1", Show_Item(4, 49, 12, 1), MatchParameter(4, 49, 12, 1));
            WriteItemListView(ObjList, "GS1 Composite Customized FUNC1 character", ListStrShow(4, 49, 13, 1, 0), MatchParameter(4, 49, 13, 1));
          }
          if (CheckRunParameter(4, 49, 1))
          {
            WriteItemListView(ObjList, "GS1 Composite Length Min", Swap_Len(4, 49, 1, 2), MatchParameter(4, 49, 1, 2));
            WriteItemListView(ObjList, "GS1 Composite Length Max", Swap_Len(4, 49, 3, 2), MatchParameter(4, 49, 3, 2));
          }
          if (CheckRunParameter(4, 49, 5)) WriteItemListView(ObjList, "Set Code ID (GS1 Composite)", ListStrShow(4, 49, 5, 2, 1), MatchParameter(4, 49, 5, 2));
        }
        // Coupon output, extended coupon and emulation rows depend only on their own run check,
        // not on the Composite state being 49.
        if (CheckRunParameter(4, 49, 9)) WriteItemListView(ObjList, "Coupon GS1 DataBar Output", Show_Item(4, 49, 9, 3), MatchParameter(4, 49, 9, 1));
        if (CheckRunParameter(4, 49, 8)) WriteItemListView(ObjList, "UPC-A and EAN-13 with Extended Coupon Code", Show_ExtendedCouponCode(), MatchParameter(4, 49, 8, 1));
        if (CheckRunParameter(4, 49, 10)) WriteItemListView(ObjList, "GS1 Emulation State", Show_GS1_EmulationState(), MatchParameter(4, 49, 10, 1));
      }
    }
    //49.8
    public string Show_ExtendedCouponCode()
    {
      // Extended coupon mode in MS 49 column 8 uses codes 48 to 50; unknown values become 48,
      // "Disable".
      if (OBJ_Parameter.MS_XXX[3, 49, 8] == 48) return "Disable";
      else if (OBJ_Parameter.MS_XXX[3, 49, 8] == 49) return "Enable";
      else if (OBJ_Parameter.MS_XXX[3, 49, 8] == 50) return "Necessary";
      OBJ_Parameter.MS_XXX[3, 49, 8] = 48;
      return "Disable";
    }
    //49.10
    public string Show_GS1_EmulationState()
    {
      // GS1 emulation in MS 49 column 10 uses codes 48 to 52; unknown values become 48, "Disable".
      if (OBJ_Parameter.MS_XXX[3, 49, 10] == 48) return "Disable";
      else if (OBJ_Parameter.MS_XXX[3, 49, 10] == 49) return "GS1 128";
      else if (OBJ_Parameter.MS_XXX[3, 49, 10] == 50) return "GS1 DataBar";
      else if (OBJ_Parameter.MS_XXX[3,49, 10] == 51) return "Disable GS1 Extended";
      else if (OBJ_Parameter.MS_XXX[3, 49, 10] == 52) return "EAN8 swap to EAN13";
      OBJ_Parameter.MS_XXX[3, 49, 10] = 48;
      return "Disable";
    }
    //Postal
    private void Show_MS_PostalCode(ListView ObjList)
    {
      // Builds the Postal Code page (tree number 11). China and Korea Post have their own blocks.
      // The selector in MS 50 column 0 decides which code ID rows follow, through direct tests and
      // OtherPost_CheckRun masks. A list of postal state rows comes last, chosen by the version
      // string: one list for "MTD30-", another for other versions longer than 8 characters, none
      // otherwise.
      MyParameter.TreeItemNumber = 11;
      if (CheckRunParameter(4, 51, 0))
      {
        WriteItemListView(ObjList, "China Post State", Show_Item(4, 51, 0, 2), MatchParameter(4, 51, 0, 1));
        if (OBJ_Parameter.MS_XXX[3, 51, 0] == 49)
        {
          if (CheckRunParameter(4, 51, 1))
          {
            WriteItemListView(ObjList, "China Post Length Min", Swap_Len(4, 51, 1, 2), MatchParameter(4, 51, 1, 2));
            WriteItemListView(ObjList, "China Post Length Max", Swap_Len(4, 51, 3, 2), MatchParameter(4, 51, 3, 2));
          }
          if (CheckRunParameter(4, 51, 5)) WriteItemListView(ObjList, "Set Code ID (China Post)", ListStrShow(4, 51, 5, 2, 1), MatchParameter(4, 51, 5, 2));
        }
      }
      if (CheckRunParameter(4, 52, 0))
      {
        WriteItemListView(ObjList, "Korea Post State", Show_Item(4, 52, 0,2), MatchParameter(4, 52, 0, 1));
        if (OBJ_Parameter.MS_XXX[3, 52, 0] == 49)
        {
          if (CheckRunParameter(4, 52, 7)) WriteItemListView(ObjList, "Korea Post Check Digit", Show_MS004_CheckDigit(52), MatchParameter(4, 52, 7, 1));
          if (CheckRunParameter(4, 52, 1))
          {
            WriteItemListView(ObjList, "Korea Post Length Min", Swap_Len(4, 52, 1, 2), MatchParameter(4, 52, 1, 2));
            WriteItemListView(ObjList, "Korea Post Length Max", Swap_Len(4, 52, 3, 2), MatchParameter(4, 52, 3, 2));
          }
          if (CheckRunParameter(4, 52, 5)) WriteItemListView(ObjList, "Set Code ID (Korea Post)", ListStrShow(4, 52, 5, 2, 1), MatchParameter(4, 52, 5, 2));
        }
      }
      if (CheckRunParameter(4, 50, 0))
      {
        WriteItemListView(ObjList, "Other Postal Codes", Show_SelectPostal(), MatchParameter(4, 50, 0, 1));
        // Selector 0 means disabled. Show_SelectPostal runs first in the call above and resets
        // unknown values to 0, so this test sees the repaired value.
        if (OBJ_Parameter.MS_XXX[3, 50, 0] > 0)
        {
          if (OBJ_Parameter.MS_XXX[3, 50, 0] == 1)
          {
            if (CheckRunParameter(4, 53, 8)) WriteItemListView(ObjList, "Australian Post Interpretation", Show_AustralianCheck(), MatchParameter(4, 53, 8, 1));
            if (CheckRunParameter(4, 53, 5)) WriteItemListView(ObjList, "Set Code ID (Australian)", ListStrShow(4, 53, 5, 2, 1), MatchParameter(4, 53, 5, 2));
          }

          if (OBJ_Parameter.MS_XXX[3, 50, 0] == 3)
          {
            if (CheckRunParameter(4, 56, 5)) WriteItemListView(ObjList, "Set Code ID (Japanese)", ListStrShow(4, 56, 5, 2, 1), MatchParameter(4, 56, 5, 2));
          }

          if (OBJ_Parameter.MS_XXX[3, 50, 0] == 4)
          {
            if (CheckRunParameter(4, 57, 5)) WriteItemListView(ObjList, "Set Code ID (Netherlands)", ListStrShow(4, 57, 5, 2, 1), MatchParameter(4, 57, 5, 2));
          }

          // Mask positions 6 and 7 stand for selector values 7 (British) and 8 (InfoMail+British),
          // since OtherPost_CheckRun reads position value - 1.
          if (OtherPost_CheckRun("00000011000000000000000000000"))
          {
            if (CheckRunParameter(4, 54, 5)) WriteItemListView(ObjList, "Set Code ID (British)", ListStrShow(4, 54, 5, 2, 1), MatchParameter(4, 54, 5, 2));
          }

          // Canadian uses value 30, beyond the 29-character masks, so it is tested directly.
          if (OBJ_Parameter.MS_XXX[3, 50, 0] == 30)
          {
            if (CheckRunParameter(4, 55, 5)) WriteItemListView(ObjList, "Set Code ID (Canadian)", ListStrShow(4, 55, 5, 2, 1), MatchParameter(4, 55, 5, 2));
          }
          // The Planet mask marks every selector whose name includes Planet: 5, 12, 13, 15, 18,
          // 21, 22, 23, 25, 26, 28 and 29. For selector 12 ("Planet+Postnet"), position 11 holds
          // '1'.
          if (OtherPost_CheckRun("00001000000110100100111011011"))
          {
            if (CheckRunParameter(4, 60, 7)) WriteItemListView(ObjList, "Planet Check Digit", Show_MS004_CheckDigit(60), MatchParameter(4, 60, 7, 1));
            if (CheckRunParameter(4, 60, 5)) WriteItemListView(ObjList, "Set Code ID (Planet)", ListStrShow(4, 60, 5, 2, 1), MatchParameter(4, 60, 5, 2));
          }
          if (OtherPost_CheckRun("00000100001001010001110111111"))
          {
            if (CheckRunParameter(4, 62, 7)) WriteItemListView(ObjList, "Postnet Check Digit", Show_MS004_CheckDigit(62), MatchParameter(4, 62, 7, 1));
            if (CheckRunParameter(4, 62, 5)) WriteItemListView(ObjList, "Set Code ID (Postnet)", ListStrShow(4, 62, 5, 2, 1), MatchParameter(4, 62, 5, 2));
          }

          if (OtherPost_CheckRun("01000001000000000000000000000"))
          {
            if (CheckRunParameter(4, 58, 5)) WriteItemListView(ObjList, "Set Code ID (InfoMail)", ListStrShow(4,58, 5, 2, 1), MatchParameter(4, 58, 5, 2));
          }

          if (OtherPost_CheckRun("00000000100011001010101110111"))
          {
            if (CheckRunParameter(4, 61, 5)) WriteItemListView(ObjList, "Set Code ID (Postal-4i)", ListStrShow(4, 61, 5, 2, 1), MatchParameter(4, 61, 5, 2));
          }

          if (OtherPost_CheckRun("00000000010000111001011101111"))
          {
            if (CheckRunParameter(4, 59, 5)) WriteItemListView(ObjList, "Set Code ID (Intelligent Mail)", ListStrShow(4, 59, 5, 2, 1), MatchParameter(4, 59, 5, 2));
          }
        }
      }
      // Version strings starting "MTD30-" and longer than 8 characters list state rows for further
      // symbologies without code ID rows.
      if (MyParameter.M_EzU_Vers.Length > 8 && MyParameter.M_EzU_Vers.Substring(0, 6) == "MTD30-")
      {
        if (CheckRunParameter(4, 36, 0))
        {
          WriteItemListView(ObjList, "Pharmacode State", Show_Item(4, 36, 0, 2), MatchParameter(4, 36, 0, 1));
        }
        if (CheckRunParameter(4, 37, 0))
        {
          WriteItemListView(ObjList, "Trioptic State", Show_Item(4, 37, 0, 2), MatchParameter(4, 37, 0, 1));
        }
        if (CheckRunParameter(4, 38, 0))
        {
          WriteItemListView(ObjList, "BC412(IBM) State", Show_Item(4, 38, 0, 2), MatchParameter(4, 38, 0, 1));
        }
        if (CheckRunParameter(4, 46, 0))
        {
          WriteItemListView(ObjList, "CC-A State", Show_Item(4, 46, 0, 2), MatchParameter(4, 46, 0, 1));
        }
        if (CheckRunParameter(4, 47, 0))
        {
          WriteItemListView(ObjList, "CC-B State", Show_Item(4, 47, 0, 2), MatchParameter(4, 47, 0, 1));
        }
        if (CheckRunParameter(4, 48, 0))
        {
          WriteItemListView(ObjList, "CC-C State", Show_Item(4, 48, 0, 2), MatchParameter(4, 48, 0, 1));
        }
        if (CheckRunParameter(4, 53, 0))
        {
          WriteItemListView(ObjList, "Australian Post State", Show_Item(4, 53, 0, 2), MatchParameter(4, 53, 0, 1));
        }
        if (CheckRunParameter(4, 56, 0))
        {
          WriteItemListView(ObjList, "Japanese Post State", Show_Item(4, 56, 0, 2), MatchParameter(4, 56, 0, 1));
        }
        if (CheckRunParameter(4, 57, 0))
        {
          WriteItemListView(ObjList, "KIX Post State", Show_Item(4, 57, 0, 2), MatchParameter(4, 57, 0, 1));
        }
        if (CheckRunParameter(4, 59, 0))
        {
          WriteItemListView(ObjList, "Intelligent Mail Bar Code State", Show_Item(4, 59, 0, 2), MatchParameter(4, 59, 0, 1));
        }
        if (CheckRunParameter(4, 60, 0))
        {
          WriteItemListView(ObjList, "Planet Code State", Show_Item(4, 60, 0, 2), MatchParameter(4, 60, 0, 1));
        }
        if (CheckRunParameter(4, 62, 0))
        {
          WriteItemListView(ObjList, "Postnet Code State", Show_Item(4, 62, 0, 2), MatchParameter(4, 62, 0, 1));
        }
        if (CheckRunParameter(4, 63, 0))
        {
          WriteItemListView(ObjList, "Royal Mail State", Show_Item(4, 63, 0, 2), MatchParameter(4, 63, 0, 1));
        }
        if (CheckRunParameter(4, 64, 0))
        {
          WriteItemListView(ObjList, "UPU-ID tags State", Show_Item(4, 64, 0, 2), MatchParameter(4, 64, 0, 1));
        }
      }
      else if (MyParameter.M_EzU_Vers.Length > 8)
      {
        // For other version strings longer than 8 characters, each postal block adds its code ID
        // row only while its state is 49.
        if (CheckRunParameter(4, 53, 0))
        {
          WriteItemListView(ObjList, "Australian Post State", Show_Item(4, 53, 0, 2), MatchParameter(4, 53, 0, 1));
          if (OBJ_Parameter.MS_XXX[3, 53, 0] == 49)
          {
            if (CheckRunParameter(4, 53, 5)) WriteItemListView(ObjList, "Set Code ID (Australian)", ListStrShow(4, 53, 5, 2, 1), MatchParameter(4, 53, 5, 2));
          }
        }
        if (CheckRunParameter(4, 56, 0))
        {
          WriteItemListView(ObjList, "Japanese Post State", Show_Item(4, 56, 0, 2), MatchParameter(4, 56, 0, 1));
          if (OBJ_Parameter.MS_XXX[3, 56, 0] == 49)
          {
            if (CheckRunParameter(4, 56, 5)) WriteItemListView(ObjList, "Set Code ID (Japanese)", ListStrShow(4, 56, 5, 2, 1), MatchParameter(4, 56, 5, 2));
          }
        }
        if (CheckRunParameter(4, 57, 0))
        {
          WriteItemListView(ObjList, "KIX Post State", Show_Item(4, 57, 0, 2), MatchParameter(4, 57, 0, 1));
          if (OBJ_Parameter.MS_XXX[3, 57, 0] == 49)
          {
            if (CheckRunParameter(4, 57, 5)) WriteItemListView(ObjList, "Set Code ID (KIX Post)", ListStrShow(4, 57, 5, 2, 1), MatchParameter(4, 57, 5, 2));
          }
        }
        if (CheckRunParameter(4, 58, 0))
        {
          WriteItemListView(ObjList, "Mailmark State", Show_Item(4, 58, 0, 2), MatchParameter(4, 58, 0, 1));
          if (OBJ_Parameter.MS_XXX[3, 58, 0] == 49)
          {
            if (CheckRunParameter(4, 58, 5)) WriteItemListView(ObjList, "Set Code ID (Mailmark)", ListStrShow(4, 58, 5, 2, 1), MatchParameter(4, 58, 5, 2));
          }
        }
        if (CheckRunParameter(4, 60, 0))
        {
          WriteItemListView(ObjList, "Planet Code State", Show_Item(4, 60, 0, 2), MatchParameter(4, 60, 0, 1));
          if (OBJ_Parameter.MS_XXX[3, 60, 0] == 49)
          {
            if (CheckRunParameter(4, 60, 5)) WriteItemListView(ObjList, "Set Code ID (Planet)", ListStrShow(4, 60, 5, 2, 1), MatchParameter(4, 60, 5, 2));
          }
        }
        if (CheckRunParameter(4, 62, 0))
        {
          WriteItemListView(ObjList, "Postnet Code State", Show_Item(4, 62, 0, 2), MatchParameter(4, 62, 0, 1));
          if (OBJ_Parameter.MS_XXX[3, 62, 0] == 49)
          {
            if (CheckRunParameter(4, 62, 5)) WriteItemListView(ObjList, "Set Code ID (Postnet)", ListStrShow(4, 62, 5, 2, 1), MatchParameter(4, 62, 5, 2));
          }
        }
        if (CheckRunParameter(4, 61, 0))
        {
          WriteItemListView(ObjList, "UK Postal Code State", Show_Item(4, 61, 0, 2), MatchParameter(4, 61, 0, 1));
          if (OBJ_Parameter.MS_XXX[3, 61, 0] == 49)
          {
            if (CheckRunParameter(4, 61, 5)) WriteItemListView(ObjList, "Set Code ID (UK Postal)", ListStrShow(4, 61, 5, 2, 1), MatchParameter(4, 61, 5, 2));
          }
        }
        if (CheckRunParameter(4, 64, 0))
        {
          WriteItemListView(ObjList, "USPS-4CB State", Show_Item(4, 64, 0, 2), MatchParameter(4, 64, 0, 1));
          if (OBJ_Parameter.MS_XXX[3, 64, 0] == 49)
          {
            if (CheckRunParameter(4, 64, 5)) WriteItemListView(ObjList, "Set Code ID (USPS-4CB)", ListStrShow(4, 64, 5, 2, 1), MatchParameter(4, 64, 5, 2));
          }
        }
      }

    }
    //MS50
    public string Show_SelectPostal()
    {
      // Names the postal selector in MS 50 column 0. Values 1 to 30 are named, with 8 and 12 to 29
      // naming combinations. Anything else, including 0, is reset to 0 and reads "Disable".
      if (OBJ_Parameter.MS_XXX[3, 50, 0] == 1)  return "Australian";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 2) return "InfoMail";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 3) return "Japanese";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 4) return "KIX(Netherlands)";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 5) return "Planet";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 6) return "Postnet";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 7) return "British";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 9) return "Postal-4i";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 10) return "Intelligent Mail";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 11) return "Postnet with B Fields";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 30) return "Canadian";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 8) return "InfoMail+British";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 12) return "Planet+Postnet";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 13) return "Planet+Postal-4i";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 14) return "Postnet+Postal-4i";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 15) return "Planet+Intelligent Mail";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 16) return "Postnet+Intelligent Mail";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 17) return "Postal-4i+Intelligent Mail";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 18) return "Planet+Postnet with B Fields";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 19) return "Postal-4i+Postnet with B Fields";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 20) return "Intelligent Mail+Postnet with B Fields";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 21) return "Planet+Postnet+Postal-4i";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 22) return "Planet+Postnet+Intelligent Mail";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 23) return "Planet+Postal-4i+Intelligent Mail";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 24) return "Postnet+Postal-4i+Intelligent Mail";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 25) return "Planet+Postal-4i+Postnet with B Fields";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 26) return "Planet+Intelligent Mail+Postnet with B Fields";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 27) return "Postal-4i+Intelligent Mail+Postnet with B Fields";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 28) return "Planet + Postnet + Postal-4i + Intelligent Mail";
      else if (OBJ_Parameter.MS_XXX[3, 50, 0] == 29) return "Planet+Postal-4i+Intelligent Mail+Postnet with B Fields";
      OBJ_Parameter.MS_XXX[3, 50, 0] = 0;
      return "Disable";

    }
    //Index from MS52, Xn : MS52~MS64
    public bool OtherPost_CheckRun(string OtherPostCode)
    {
      // Looks up the selector in a 29-character mask at position value - 1. Values 0 and above 29
      // give false, so a mask must be exactly 29 characters to cover value 29.
      byte mIdx = OBJ_Parameter.MS_XXX[3, 50, 0];
      if (mIdx == 0 || mIdx>29) return false;
      else if (OtherPostCode.Substring(mIdx-1, 1) == "1") return true;
      return false;
    }
    //Check MS53,Australian Post Interpretation
    //0=Bar Output,1=Numeric N Table,2=Alphanumeric C Table,3=Combination C and N Tables
    public string Show_AustralianCheck()
    {
      // Unknown interpretation values are reset to 48, "Bar Output".
      if (OBJ_Parameter.MS_XXX[3, 53, 8] == 48) return "Bar Output";
      else if (OBJ_Parameter.MS_XXX[3, 53, 8] == 49) return "Numeric N Table";
      else if (OBJ_Parameter.MS_XXX[3, 53, 8] == 50) return "Alphanumeric C Table";
      else if (OBJ_Parameter.MS_XXX[3, 53, 8] == 51) return "Combination C and N Tables";
      OBJ_Parameter.MS_XXX[3, 53, 8] = 48;
      return "Bar Output";
    }
    //MS70
    public string Show_MS005_Scan2D(short Index)
    {
      // 2D scan mode in column 8 of the given row uses codes 48 to 50; unknown values become 48,
      // "Single".
      if (OBJ_Parameter.MS_XXX[3, Index, 8] == 48) return "Single";
      else if (OBJ_Parameter.MS_XXX[3, Index, 8] == 49) return "Twin";
      else if (OBJ_Parameter.MS_XXX[3, Index, 8] == 50) return "Both";
      OBJ_Parameter.MS_XXX[3, Index, 8] = 48;
      return "Single";
    }
    //for MS70,MS71,MS72,MS73,MS74
    private void Show_2D_Barcode_Item(ListView ObjList, string TxtStr, short Index)
    {
      // Shared builder for one 2D symbology row. It shows the state, then either scan, REC, ECI
      // and coding rows under Is2D_N1(), or the FUNC1 rows for MicroPDF417 (73). Length limits
      // follow for rows below 80, then the code ID.
      if (CheckRunParameter(4, Index, 0))
      {
        WriteItemListView(ObjList, TxtStr + " State", Show_Item(4, Index, 0, 2), MatchParameter(4, Index, 0, 1));
        if (OBJ_Parameter.MS_XXX[3, Index, 0] == 49)
        {

          if (OBJ_Parameter.Is2D_N1())
          {
            if (CheckRunParameter(4, Index, 8)) WriteItemListView(ObjList, TxtStr + " Scan", Show_MS005_Scan2D(Index), MatchParameter(4, Index, 8, 1));
            if (CheckRunParameter(4, Index, 9)) WriteItemListView(ObjList, TxtStr + " REC", Show_Item(4, Index, 9, 2), MatchParameter(4, Index, 9, 1));
            if (CheckRunParameter(4, Index, 10)) WriteItemListView(ObjList, TxtStr + " ECI", Show_Item(4, Index, 10, 3), MatchParameter(4, Index, 10, 1));
            if (CheckRunParameter(4, Index, 11)) WriteItemListView(ObjList, TxtStr + " Coding", Show_Item(4, Index, 11, 17), MatchParameter(4, Index, 11, 1));
          }
          else if (Index == 73 && CheckRunParameter(4, 73, 12))
          {
            WriteItemListView(ObjList, "MicroPDF417 FUNC1", Show_Item(4, 73, 12, 1), MatchParameter(4, 73, 12, 1));
            WriteItemListView(ObjList, "MicroPDF417 Customized FUNC1 character", ListStrShow(4, 73, 13, 1, 0), MatchParameter(4, 73, 13, 1));
          }
          // Rows 80 and above (TLC-39, Dot-Code, Grid Matrix) get no length rows.
          if (Index < 80) if (CheckRunParameter(4, Index, 1))
            {
              WriteItemListView(ObjList, TxtStr + " Length Min", Swap_Len(4, Index, 1, 2), MatchParameter(4, Index, 1, 2));
              WriteItemListView(ObjList, TxtStr + " Length Max", Swap_Len(4, Index, 3, 2), MatchParameter(4, Index, 3, 2));
            }
          if (CheckRunParameter(4, Index, 5)) WriteItemListView(ObjList, "Set Code ID (" + TxtStr + ")", ListStrShow(4, Index, 5, 2, 1), MatchParameter(4, Index, 5, 2));
        }
      }
    }
    //MS7
    private void Show_MS_2D_Barcode(ListView ObjList)
    {
      // Builds the 2D Barcode page (tree number 12). Under Is2D_N1() only QR Code, Micro-QR,
      // PDF417, MicroPDF417, Data Matrix and Aztec Code appear.
      MyParameter.TreeItemNumber = 12;
      Show_2D_Barcode_Item(ObjList, "QR Code", 70);
      Show_2D_Barcode_Item(ObjList, "Micro-QR", 71);
      Show_2D_Barcode_Item(ObjList, "PDF417", 72);
      Show_2D_Barcode_Item(ObjList, "MicroPDF417", 73);
      Show_2D_Barcode_Item(ObjList, "Data Matrix", 74);
      if (!OBJ_Parameter.Is2D_N1())
      {
        Show_2D_Barcode_Item(ObjList, "Maxicode", 75);
        Show_2D_Barcode_Item(ObjList, "Han Xin Code", 76);
        Show_2D_Barcode_Item(ObjList, "Codablock A", 77);
        Show_2D_Barcode_Item(ObjList, "Codablock F", 78);
        Show_2D_Barcode_Item(ObjList, "Aztec Code", 79);
        Show_2D_Barcode_Item(ObjList, "TLC-39", 80);
        Show_2D_Barcode_Item(ObjList, "Dot-Code", 81);
        Show_2D_Barcode_Item(ObjList, "Grid Matrix", 82);
      }
      else Show_2D_Barcode_Item(ObjList, "Aztec Code", 79);
    }

    //------- Edit -------------------
        private void Show_EDIT_SwissQR_Content(ListView ObjList)
        {
            // Builds the SwissQR editing page (tree number 40) from tab 7. Row 0 holds boot and
            // group selection. Rows 1 to 6 are groups, each with a 15-char flag (column 1), an
            // empty-field insert flag (column 2) and an insert character (column 3). When
            // IsMEQ08() is true, three replacement pairs from rows 7 and 8 follow.
            MyParameter.TreeItemNumber = 40;
            WriteItemListView(ObjList, "Boot Group 1", Show_Item(7, 0, 0, 1), MatchParameter(7, 0, 0, 1));
            WriteItemListView(ObjList, "Use Group", ShowQR_Use_Group(), MatchParameter(7, 0, 1, 1));
            // This heading row passes false, so it never carries the change marker.
            WriteItemListView(ObjList, "Edit Format", "Content", false);
            WriteItemListView(ObjList, "G1:L32-11(Empty) Insert", Show_Item(7, 1, 2, 2), MatchParameter(7, 1, 2, 1));
            // The insert character row appears only while its group's insert flag is 49.
            // ListStrShow in Mode 1 shows at most that one cell.
            if (OBJ_Parameter.SQR_XXX[3, 1, 2] == 49)
                WriteItemListView(ObjList, "G1:L32-11(Empty) insert character", ListStrShow(7, 1, 3, 1, 1), MatchParameter(7, 1, 3, 1));
            WriteItemListView(ObjList, "G2:L32-11(Empty) Insert", Show_Item(7, 2, 2, 2), MatchParameter(7, 2, 2, 1));
            if (OBJ_Parameter.SQR_XXX[3, 2, 2] == 49)
                WriteItemListView(ObjList, "G2:L32-11(Empty) insert character", ListStrShow(7, 2, 3, 1, 1), MatchParameter(7, 2, 3, 1));
            WriteItemListView(ObjList, "G3:L32-11(Empty) Insert", Show_Item(7, 3, 2, 2), MatchParameter(7, 3, 2, 1));
            if (OBJ_Parameter.SQR_XXX[3, 3, 2] == 49)
                WriteItemListView(ObjList, "G3:L32-11(Empty) insert character", ListStrShow(7, 3, 3, 1, 1), MatchParameter(7, 3, 3, 1));
            WriteItemListView(ObjList, "G4:L32-11(Empty) Insert", Show_Item(7, 4, 2, 2), MatchParameter(7, 4, 2, 1));
            if (OBJ_Parameter.SQR_XXX[3, 4, 2] == 49)
                WriteItemListView(ObjList, "G4:L32-11(Empty) insert character", ListStrShow(7, 4, 3, 1, 1), MatchParameter(7, 4, 3, 1));
            WriteItemListView(ObjList, "G5:L32-11(Empty) Insert", Show_Item(7, 5, 2, 2), MatchParameter(7, 5, 2, 1));
            if (OBJ_Parameter.SQR_XXX[3, 5, 2] == 49)
                WriteItemListView(ObjList, "G5:L32-11(Empty) insert character", ListStrShow(7, 5, 3, 1, 1), MatchParameter(7, 5, 3, 1));
            WriteItemListView(ObjList, "G6:L32-11(Empty) Insert", Show_Item(7, 6, 2, 2), MatchParameter(7, 6, 2, 1));
            if (OBJ_Parameter.SQR_XXX[3, 6, 2] == 49)
                WriteItemListView(ObjList, "G6:L32-11(Empty) insert character", ListStrShow(7, 6, 3, 1, 1), MatchParameter(7, 6, 3, 1));
            WriteItemListView(ObjList, "G1:L32-10  15-Char", Show_Item(7, 1, 1, 2), MatchParameter(7, 1, 1, 1));
            WriteItemListView(ObjList, "G2:L32-10  15-Char", Show_Item(7, 2, 1, 2), MatchParameter(7, 2, 1, 1));
            WriteItemListView(ObjList, "G3:L32-10  15-Char", Show_Item(7, 3, 1, 2), MatchParameter(7, 3, 1, 1));
            WriteItemListView(ObjList, "G4:L32-10  15-Char", Show_Item(7, 4, 1, 2), MatchParameter(7, 4, 1, 1));
            WriteItemListView(ObjList, "G5:L32-10  15-Char", Show_Item(7, 5, 1, 2), MatchParameter(7, 5, 1, 1));
            WriteItemListView(ObjList, "G6:L32-10  15-Char", Show_Item(7, 6, 1, 2), MatchParameter(7, 6, 1, 1));
            //SwissQREC
            if (OBJ_Parameter.IsMEQ08()) {
                // Each replacement row shows rows 7 and 8 of the same column as "from -> to".
                WriteItemListView(ObjList, "Replace character 1", Show_ReplaceCharacter(0), Check_ReplaceCharacter(0));
                WriteItemListView(ObjList, "Replace character 2", Show_ReplaceCharacter(1), Check_ReplaceCharacter(1));
                WriteItemListView(ObjList, "Replace character 3", Show_ReplaceCharacter(2), Check_ReplaceCharacter(2));
            }
            

        }

        /// <summary>
        /// Group selection in SQR row 0 column 1: 50 to 54 name groups 2 to 6, and any other value
        /// is forced to 49 and reads "Group 1".
        /// </summary>
        private string ShowQR_Use_Group()
        {
            if (OBJ_Parameter.SQR_XXX[3, 0, 1] == 50) return "Group 2";
            else if (OBJ_Parameter.SQR_XXX[3, 0, 1] == 51) return "Group 3";
            else if (OBJ_Parameter.SQR_XXX[3, 0, 1] == 52) return "Group 4";
            else if (OBJ_Parameter.SQR_XXX[3, 0, 1] == 53) return "Group 5";
            else if (OBJ_Parameter.SQR_XXX[3, 0, 1] == 54) return "Group 6";
            if (OBJ_Parameter.SQR_XXX[3, 0, 1] != 49)
                OBJ_Parameter.SQR_XXX[3, 0, 1] = 49;
            return "Group 1";
        }
        //Index= Replace 0,1,2
        private string Show_ReplaceCharacter(byte Index)
        {
            // Row 7 holds the character to replace and row 8 its replacement, one pair per column
            // Index.
            byte mA = OBJ_Parameter.SQR_XXX[3, 7, Index];
            byte mB = OBJ_Parameter.SQR_XXX[3, 8, Index];
            string This = MyParameter.DT_CharSwapASCII(mA) + " -> " + MyParameter.DT_CharSwapASCII(mB);
            return This;
        }

        private bool Check_ReplaceCharacter(byte Index)
        {
            // Flags the row when either half of the pair differs.
            if (!MatchParameter(7, 7, Index, 1)) return MatchParameter(7, 8, Index, 1);
            return true;
        }

        /// <summary>
        /// Decodes one ME content block. The cell at ME_Index holds the length, and the cells after
        /// it hold the bytes, decoded with Encoding.Default. Length 0 gives an empty string. Blocks
        /// start at 1, 202 and 403, 201 cells apart.
        /// </summary>
        private string Show_ME_EDIT_Content(short ME_Index)
        {
            int nLen = OBJ_Parameter.ME_XXX[3, ME_Index];
            if (nLen == 0) return "";
            else
            {
                byte[] mDataSS = new byte[nLen];
                // The loop bound re-reads the same length cell, so it equals nLen and fills the
                // array exactly.
                for (int ns1 = 0; ns1 < OBJ_Parameter.ME_XXX[3, ME_Index]; ns1++)
                {
                    mDataSS[ns1] = OBJ_Parameter.ME_XXX[3, ME_Index + 1 + ns1];
                }
                return System.Text.Encoding.Default.GetString(mDataSS);
            }
        }

        //HF/UHF Reading
        public string Show_MH001_OperationMode()
        {
            // HF operation mode in MH 0: 48 is Trigger and 50 a test scan. 49 reads "Auto" only
            // when MR_XXX[3,0] is 2 or 4; with any other reading mode, 49 falls through and is
            // reset to 48.
            if (OBJ_Parameter.MH_XXX[3, 0] == 48) return "Trigger";
            else if (OBJ_Parameter.MH_XXX[3, 0] == 49)
            {
                if (OBJ_Parameter.MR_XXX[3, 0] == 2) return "Auto";
                if (OBJ_Parameter.MR_XXX[3, 0] == 4) return "Auto";
            }
            else if (OBJ_Parameter.MH_XXX[3, 0] == 50) return "Test 5 sec Scan";
            OBJ_Parameter.MH_XXX[3, 0] = 48;
            return "Trigger";
        }
        //HFR
        public string Show_MH002_TagInfo()
        {
            // Tag info in MH 1. 48 returns "Read UID only" at once. Memory Mode (interface 8) then
            // forces any other value back to 48, before 49 and 50 are named. Unknown values also
            // become 48.
            if (OBJ_Parameter.MH_XXX[3, 1] == 48) return "Read UID only";
            else if (OBJ_Parameter.MG_XXX[3, 0] == 8)
            {
                OBJ_Parameter.MH_XXX[3, 1] = 48;
                return "Read UID only";
            }
            else if (OBJ_Parameter.MH_XXX[3, 1] == 49) return "Read All Data Block";
            else if (OBJ_Parameter.MH_XXX[3, 1] == 50) return "Read NDEF";
            OBJ_Parameter.MH_XXX[3, 1] = 48;
            return "Read UID only";
        }

        /// <summary>
        /// Data block conversion in MH 26 uses codes 48 to 50; unknown values become 48,
        /// "Hexadecimal".
        /// </summary>
        public string Show_MH014_DB_converts()
        {
            if (OBJ_Parameter.MH_XXX[3, 26] == 48) return "Hexadecimal";
            else if (OBJ_Parameter.MH_XXX[3, 26] == 49) return "Character";
            else if (OBJ_Parameter.MH_XXX[3, 26] == 50) return "Hex converts to Dec";
            OBJ_Parameter.MH_XXX[3, 26] = 48;
            return "Hexadecimal";
        }

        /// <summary>
        /// UID or data block byte order in the given MH cell (15 or 28); unknown values become 48,
        /// "Normal".
        /// </summary>
        public string Show_MH007_UID_Format(short Index)
        {
            if (OBJ_Parameter.MH_XXX[3, Index] == 48) return "Normal";
            else if (OBJ_Parameter.MH_XXX[3, Index] == 49) return "Reversed";
            OBJ_Parameter.MH_XXX[3, Index] = 48;
            return "Normal";
        }

        /// <summary>
        /// UID type in MH 16 uses codes 48 to 52; unknown values become 48, "UID".
        /// </summary>
        public string Show_MH008_UID_Type()
        {
            if (OBJ_Parameter.MH_XXX[3, 16] == 48) return "UID";
            else if (OBJ_Parameter.MH_XXX[3, 16] == 49) return "ATS+GUID";
            else if (OBJ_Parameter.MH_XXX[3, 16] == 50) return "GUID";
            else if (OBJ_Parameter.MH_XXX[3, 16] == 51) return "UID+GUID";
            else if (OBJ_Parameter.MH_XXX[3, 16] == 52) return "UID+ATS+GUID";
            OBJ_Parameter.MH_XXX[3, 16] = 48;
            return "UID";
        }

        //#UHF Show Mod
        public void Show_UHF_MainS(ListView ObjList)
        {
        // Builds the UHF Settings page (tree number 70). Version and reset rows pass false as the
        // change flag; the idle settings come from cells 36 and 37.
        MyParameter.TreeItemNumber = 70;
        WriteItemListView(ObjList, "UHF F/W VER1", UHF_Function.UHF_FW1_VER, false);
        WriteItemListView(ObjList, "UHF-Module F/W VER2", UHF_Function.UHF_FW2_VERh, false);
        WriteItemListView(ObjList, "Default UHF-AP", "Double-click to reset to default.", false);
        WriteItemListView(ObjList, "Default UHF-Module", "Double-click to reset to default.", false);
        WriteItemListView(ObjList, "Set Sys Time", UHF_Function.Show_UHF_DateTime(), false);
        WriteItemListView(ObjList, "System Idle", Show_Item(9, 36, 0, 1), MatchParameter(9, 36, 0, 1));
        // The idle timeout reads cells 37 and 38 as one number through Show_UHF_M_Timeout, so its
        // change check is 2 cells wide.
        WriteItemListView(ObjList, "Idle Timeout", Show_UHF_M_Timeout(37) + " Sec", MatchParameter(9, 37, 0, 2));
        }

        public void Show_UHF_ItemSetting(ListView ObjList)
        {
        // Builds a combined UHF page (tree number 71) listing filter, embedded and inventory
        // settings without the conditions the separate Filter, Embedded and Inventory pages apply.
        MyParameter.TreeItemNumber = 71;
        //39,40,41,42,46,47,80,81,82,147,212,213,214,218,219,220
        WriteItemListView(ObjList, "Filter Advanced State", Show_Item(9, 39, 0, 2), MatchParameter(9, 39, 0, 1));
        WriteItemListView(ObjList, "Filter Advanced Bank", Show_UHF_FB_Option(), MatchParameter(9, 40, 0, 1));
        WriteItemListView(ObjList, "Filter Advanced Rule", Show_Item(9, 41, 0, 19), MatchParameter(9, 41, 0, 1));
        WriteItemListView(ObjList, "Filter Advanced Start Address", UHF_Function.Show_UHF_M_Address(42, 4), MatchParameter(9, 42, 0, 4));
        WriteItemListView(ObjList, "Filter Advanced Length", UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 46].ToString(), MatchParameter(9, 46, 0, 1));
        // Advanced filter data is shown from cell 48 for 31 bytes, while its change check starts
        // one cell earlier at 47 and spans 32.
        WriteItemListView(ObjList, "Filter Advanced Data (Max 32 bytes)", UHF_Function.Show_UHF_M_Address(48, 31), MatchParameter(9, 47, 0, 32));
        WriteItemListView(ObjList, "Filter Normal Mode", Show_UHF_F2_Mode(), MatchParameter(9, 80, 0, 1));
        WriteItemListView(ObjList, "Filter Normal Conditions", Show_UHF_F2_Conditions(), MatchParameter(9, 81, 0, 1));
        WriteItemListView(ObjList, "Filter Normal Start Bit1", Show_UHF_M_Timeout(82), MatchParameter(9, 82, 0, 2));
        WriteItemListView(ObjList, "Filter Normal Data1 (Max 62 bytes)", UHF_Function.Show_UHF_M_Address(85, 61), MatchParameter(9, 84, 0, 62));
        WriteItemListView(ObjList, "Filter Normal Start Bit2", Show_UHF_M_Timeout(147), MatchParameter(9, 147, 0, 2));
        WriteItemListView(ObjList, "Filter Normal Data2 (Max 62 bytes)", UHF_Function.Show_UHF_M_Address(150, 61), MatchParameter(9, 149, 0, 62));
        WriteItemListView(ObjList, "Embedded Bank", Show_UHF_Eb_Bank(), MatchParameter(9, 212, 0, 1));
        WriteItemListView(ObjList, "Embedded Word Count", UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 213].ToString(), MatchParameter(9, 213, 0, 1));
        WriteItemListView(ObjList, "Embedded Read Address", UHF_Function.Show_UHF_M_Address(214, 4), MatchParameter(9, 214, 0, 4));
        WriteItemListView(ObjList, "Embedded Access Password State", Show_Item(9, 218, 0, 2), MatchParameter(9, 218, 0, 1)); 
        WriteItemListView(ObjList, "Embedded Data State", Show_Item(9, 219, 0, 2), MatchParameter(9, 219, 0, 1)); 
        WriteItemListView(ObjList, "Embedded Access Password", UHF_Function.Show_UHF_M_Address(220, 4), MatchParameter(9, 220, 0, 4));
        WriteItemListView(ObjList, "Inventory Output State", Show_UHF16_I_O_S(), MatchParameter(9, 224, 0, 1));//hex/ascii
        WriteItemListView(ObjList, "Inventory Data Format Label", Show_Item(9, 225, 0, 1), MatchParameter(9, 225, 0, 1));
        WriteItemListView(ObjList, "Inventory Timeout", Show_UHF_M_Timeout(226)+"  ms", MatchParameter(9, 226, 0, 2));//timeout
        WriteItemListView(ObjList, "Inventory Reading Mode", Show_UHF19_I_R_M(), MatchParameter(9, 228, 0, 1)); 
        WriteItemListView(ObjList, "Inventory Metadata", Show_UHF2x_Metadata(), MatchParameter(9, 229, 0, 3));
        WriteItemListView(ObjList, "Inventory Terminating Character", Show_UHF22_T_Char(), MatchParameter(9, 234, 0, 1));
        WriteItemListView(ObjList, "Inventory Match Quantity", Show_UHF_M_Timeout(235), MatchParameter(9, 235, 0, 2)); 
        WriteItemListView(ObjList, "Inventory No Duplicates", Show_Item(9, 237, 0, 2), MatchParameter(9, 237, 0, 1));
        }

        /// <summary>
        /// Renders the first 20 bytes of the UHF row. Bytes from 0x20 to 0x7F are decoded as text,
        /// and anything else becomes a bracketed hex code, so 0x00 appears as "[0x00]".
        /// </summary>
        public string Show_UHF_VER1()
        {
            string This="";
            byte ch;
            for (byte i = 0; i < 20; i++)
            {
                ch = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, i];
                if (ch > 0x1F && ch < 0x80)
                {
                    byte[] mDataSS = new byte[1];
                    mDataSS[0] = ch;
                    This+=System.Text.Encoding.Default.GetString(mDataSS);
                }
                else This = This + "[0x" + Convert.ToString(ch, 16).PadLeft(2, '0').ToUpper() + "]";
            }
            return This;
        }
        
        /// <summary>
        /// Works like Show_UHF_VER1 on the 16 bytes at 20 to 35, except that non-printable bytes
        /// become two bare hex digits: 0x0A appears as "0A".
        /// </summary>
        public string Show_TAG_VER2()
        {
            string This = "";
            byte ch;
            for (byte i = 0; i < 16; i++)
            {
                ch = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 20+i];
                if (ch > 0x1F && ch < 0x80)
                {
                    byte[] mDataSS = new byte[1];
                    mDataSS[0] = ch;
                    This += System.Text.Encoding.Default.GetString(mDataSS);
                }
                else This += Convert.ToString(ch, 16).PadLeft(2, '0').ToUpper();
            }
            return This;
        }

        /// <summary>
        /// Decodes sLen UHF bytes from Index with Encoding.Default and trims NUL characters from
        /// both ends, so zero padding does not show.
        /// </summary>
        public string Show_UHF_I_Str(short Index, byte sLen)
        {
            string This = "";
            byte[] mDataSS = new byte[sLen];
            byte i = 0;
            for (; i < sLen; i++) mDataSS[i] = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, Index + i];
            string str = System.Text.Encoding.Default.GetString(mDataSS);
            This = str.Trim((char)0x00);
            return This;
        }
        
        /// <summary>
        /// Reads the bytes at Index and Index + 1 as one big-endian number and returns it in
        /// decimal; 0x01, 0xF4 gives 500. Some cells are clamped, and the clamped value is written
        /// back. Antenna read and write power (252, 254) are held to 500 through 2200. Inventory
        /// timeout (226) is raised to at least 20, and filter start bits (82, 147) are capped at
        /// 496.
        /// </summary>
        public string Show_UHF_M_Timeout(short Index)
        {
            string This = "";
            This += Convert.ToString(UHF_Function.UHF_XXX[MyParameter.RunIsEnable, Index], 16).PadLeft(2, '0').ToUpper();
            This += Convert.ToString(UHF_Function.UHF_XXX[MyParameter.RunIsEnable, (Index + 1)], 16).PadLeft(2, '0').ToUpper();
            uint ch = uint.Parse(This, System.Globalization.NumberStyles.HexNumber);
            if (Index == 252 || Index == 254)
            {
                if (ch > 2200 || ch < 500)
                {
                    if (ch > 2200) ch = 2200;
                    else ch = 500;
                    // The clamped value is written back as four hex digits split into high and low
                    // bytes. For example, 2304 at cell 252 clamps to 2200, hex 0898, stored as
                    // 0x08 and 0x98.
                    This = Convert.ToString(ch, 16).PadLeft(4, '0').ToUpper();
                    UHF_Function.UHF_XXX[MyParameter.RunIsEnable, Index] = Byte.Parse(This.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                    UHF_Function.UHF_XXX[MyParameter.RunIsEnable, (Index + 1)] = Byte.Parse(This.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                }
            }
            else if(Index ==226)
            {
                if (ch < 20)
                {
                    ch = 20;
                    This = Convert.ToString(ch, 16).PadLeft(4, '0').ToUpper();
                    UHF_Function.UHF_XXX[MyParameter.RunIsEnable, Index] = Byte.Parse(This.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                    UHF_Function.UHF_XXX[MyParameter.RunIsEnable, (Index + 1)] = Byte.Parse(This.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                }
            }
            else if (Index == 82 || Index == 147)
            {
                if (ch > 496)
                {
                    ch = 496;
                    This = Convert.ToString(ch, 16).PadLeft(4, '0').ToUpper();
                    UHF_Function.UHF_XXX[MyParameter.RunIsEnable, Index] = Byte.Parse(This.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                    UHF_Function.UHF_XXX[MyParameter.RunIsEnable, (Index + 1)] = Byte.Parse(This.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                }
            }
            // The returned text is the clamped value, so the display and the table agree.
            return ch.ToString();
        }
        //UHF(39)
        public string Show_UHF_FB_Option()
        {
            // Advanced filter bank in cell 40 takes 2 to 4; anything else is set to 4, "Option 4
            // (EPC)".
            byte ch = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 40];
            if (ch == 2) return "Option 2 (TID)";
            else if (ch == 3) return "Option 3 (USER)";
            else if (ch == 4) return "Option 4 (EPC)";
            UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 40] = 4;
            return "Option 4 (EPC)";
        }
        
        /// <summary>
        /// Length-prefixed string: the byte at Index gives the count, and the next count bytes are
        /// converted by gSwapASCII. A count of 0 gives an empty string.
        /// </summary>
        public string Show_UHF_F_D_Str(short Index)
        {
            string This = "";
            byte ch, i;
            ch = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, Index];
            for (i = 1; i <= ch; i++) This += MyParameter.gSwapASCII(UHF_Function.UHF_XXX[MyParameter.RunIsEnable, Index + i]);
            return This;
        }

        /// <summary>
        /// Normal filter mode in cell 80: 1 to 3 are named, and anything else reads "Mode Off"
        /// without being changed.
        /// </summary>
        public string Show_UHF_F2_Mode()
        {
            byte ch = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 80];
            if (ch == 1) return "Mode 1 (Single)";
            else if (ch == 2) return "Mode 2 (Double)";
            else if (ch == 3) return "Mode 3 (Range)";
            return "Mode Off";
        }

        /// <summary>
        /// Only 1 means "Not Send"; any other value reads "Send".
        /// </summary>
        public string Show_UHF_F2_Conditions()
        {
            byte ch = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 81];
            if (ch == 1) return "Not Send";
            return "Send";
        }

        /// <summary>
        /// Embedded bank in cell 212: 1 to 3 are named, and anything else reads "RESERVED".
        /// </summary>
        public string Show_UHF_Eb_Bank()
        {
            byte ch = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 212];
            if (ch == 1) return "EPC";
            else if (ch == 2) return "TID";
            else if (ch == 3) return "USER MEMORY";
            return "RESERVED";
        }

        /// <summary>
        /// Output state in cell 224: 1 is HEX, and anything else is ASCII.
        /// </summary>
        public string Show_UHF16_I_O_S()
        {
            byte ch = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 224];
            if (ch == 1) return "HEX";
            return "ASCII";
        }

        /// <summary>
        /// Reading mode in cell 228: 1 is One Shot and 2 Quick; anything else is Normal. The
        /// inventory, embedded and metadata code all treat 1 specially.
        /// </summary>
        public string Show_UHF19_I_R_M()
        {
            byte ch = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 228];
            if (ch == 1) return "One Shot";
            else if (ch == 2) return "Quick";
            return "Normal";
        }

        /// <summary>
        /// Lists the enabled inventory metadata. Cell 230 is a bit field whose bits 0 to 7 each add
        /// a name after "Enable :". Cell 231 adds PC (bit 0), CRC (bit 1), system time (bit 2) and
        /// EPC (bit 3). Names carry commas and spaces as separators. If nothing is set, the result
        /// is "Disable".
        /// </summary>
        public string Show_UHF2x_Metadata()
        {
            string This = "Enable :";
            byte ch = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 230];
            // With cell 230 at 0, the "Enable :" prefix is dropped and any names from cell 231
            // stand alone.
            if (ch == 0)
            {
                This = "";
            }
            else
            {
                if ((ch & 0x01) == 0x01) This += " Read Count, ";
                if ((ch & 0x02) == 0x02) This += " RSSI, ";
                if ((ch & 0x04) == 0x04) This += " ANT ID, ";
                if ((ch & 0x08) == 0x08) This += " Frequency, ";
                if ((ch & 0x10) == 0x10) This += " Timestamp, ";
                if ((ch & 0x20) == 0x20) This += " PHASE, ";
                if ((ch & 0x40) == 0x40) This += " Protocol ID, ";
                if ((ch & 0x80) == 0x80) This += " Tag Data Length ";
                if (This == "Enable :") This = "";
            }
            // In One Shot mode (cell 228 is 1), PC is not offered: cell 231 is masked with 0x0e,
            // keeping only bits 1 to 3, and PC is not listed. The local copy keeps the original
            // bits, and CRC, system time and EPC are still read from it.
            byte mA = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 228];
            ch = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 231];
            if ((ch & 0x01) == 0x01) 
            {
                if(mA==1)
                {
                    mA = (byte)(ch & 0x0e);
                    UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 231] = mA;
                 }
                else This += " PC, ";
            }
            if ((ch & 0x08) == 0x08) This += " EPC, ";
            if ((ch & 0x02) == 0x02) This += " CRC, ";
            if ((ch & 0x04) == 0x04) This += " Sys time ";
            // Covers the case where neither cell contributed a name.
            if (This.Length < 1) This = "Disable";
            return This;
        }

        /// <summary>
        /// Terminating character in cell 234: 1 to 6 are named, and anything else, 0 included,
        /// reads "CR+LF".
        /// </summary>
        public string Show_UHF22_T_Char()
        {
            byte ch = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 234];
            if (ch == 1) return "LF";
            else if (ch == 2) return "CR";
            else if (ch == 3) return "ESC";
            else if (ch == 4) return "TAB";
            else if (ch == 5) return "SPACE";
            else if (ch == 6) return "NONE";
            return "CR+LF";
        }
        ////0x01-PC,0x02-CRC,0x04-System Time
        public string Show_UHF25_Metadata2()
        {
            // Lists the cell 231 flags alone (PC, CRC, system time). Zero, or a value with none of
            // those three bits set, reads "Disable".
            string This = "Enable :";
            byte ch = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 231];
            if (ch == 0) return "Disable";
            else
            {
                if ((ch & 0x01) == 0x01) This += " PC, ";
                if ((ch & 0x02) == 0x02) This += " CRC, ";
                if ((ch & 0x04) == 0x04) This += " Sys time ";
                if (This == "Enable :") return "Disable";
            }
            return This;
        }

        //Inventory
        public void Show_UHF_InventoryItem(ListView ObjList)
        {
        // Builds the Inventory page (tree number 73). Match quantity and no-duplicates rows are
        // left out in reading mode 1 (One Shot). The metadata change check spans cells 229 to 231.
        MyParameter.TreeItemNumber = 73;
        WriteItemListView(ObjList, "Inventory Reading Mode", Show_UHF19_I_R_M(), MatchParameter(9, 228, 0, 1));
        byte ch = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 228];
        WriteItemListView(ObjList, "Inventory Timeout", Show_UHF_M_Timeout(226) + "  ms", MatchParameter(9, 226, 0, 2));
        if (ch != 1)
        {
            WriteItemListView(ObjList, "Inventory Match Quantity", Show_UHF_M_Timeout(235), MatchParameter(9, 235, 0, 2));
            WriteItemListView(ObjList, "Inventory No Duplicates", Show_Item(9, 237, 0, 2), MatchParameter(9, 237, 0, 1));
        }
        WriteItemListView(ObjList, "Inventory Metadata", Show_UHF2x_Metadata(), MatchParameter(9, 229, 0, 3));
        WriteItemListView(ObjList, "Inventory Data Format Label", Show_Item(9, 225, 0, 1), MatchParameter(9, 225, 0, 1));
        WriteItemListView(ObjList, "Inventory Output State", Show_UHF16_I_O_S(), MatchParameter(9, 224, 0, 1));
       }

        //EmbeddedData 
        public void Show_UHF_EmbeddedItem(ListView ObjList)
        {
        // Builds the Embedded page (tree number 74; the number is set even when nothing is
        // listed). In reading mode 1 the page stays empty. Otherwise the state row appears, and
        // the detail rows follow when cell 219 is 1.
        MyParameter.TreeItemNumber = 74;
        byte ch = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 228];
        if (ch == 1) return;
        WriteItemListView(ObjList, "Embedded Data State", Show_Item(9, 219, 0, 2), MatchParameter(9, 219, 0, 1));
        if (UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 219] == 1)
        {
            WriteItemListView(ObjList, "Embedded Bank", Show_UHF_Eb_Bank(), MatchParameter(9, 212, 0, 1));
            WriteItemListView(ObjList, "Embedded Word Count", UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 213].ToString(), MatchParameter(9, 213, 0, 1));
            WriteItemListView(ObjList, "Embedded Read Address", UHF_Function.Show_UHF_M_Address(214, 4), MatchParameter(9, 214, 0, 4));
            WriteItemListView(ObjList, "Embedded Access Password State", Show_Item(9, 218, 0, 2), MatchParameter(9, 218, 0, 1));
            WriteItemListView(ObjList, "Embedded Access Password", UHF_Function.Show_UHF_M_Address(220, 4), MatchParameter(9, 220, 0, 4));
        }
        }
        //Filter
        public void Show_UHF_FilterItem(ListView ObjList)
        {
        MyParameter.TreeItemNumber = 75;
        //SimpleData
        WriteItemListView(ObjList, "Filter Normal Mode (EPC)", Show_UHF_F2_Mode(), MatchParameter(9, 80, 0, 1));
        // Filter mode 0 hides every normal-filter row; modes 2 and 3 add a second start bit and
        // data.
        if (UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 80] > 0)
        {
            WriteItemListView(ObjList, "Filter Normal Conditions", Show_Item(9, 81, 0, 19), MatchParameter(9, 81, 0, 1));
            WriteItemListView(ObjList, "Filter Normal Start Bit1", Show_UHF_M_Timeout(82), MatchParameter(9, 82, 0, 2));
            // Data 1 is shown from cell 85 for 61 bytes, while its change check starts at 84 and
            // spans 62, so the cell before the data is compared too.
            WriteItemListView(ObjList, "Filter Normal Data1 (Max 62 bytes)", UHF_Function.Show_UHF_M_Address(85, 61), MatchParameter(9, 84, 0, 62));
            if (UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 80] > 1)
            {
                WriteItemListView(ObjList, "Filter Normal Start Bit2", Show_UHF_M_Timeout(147), MatchParameter(9, 147, 0, 2));
                WriteItemListView(ObjList, "Filter Normal Data2 (Max 62 bytes)", UHF_Function.Show_UHF_M_Address(150, 61), MatchParameter(9, 149, 0, 62));
            }
        }
        //AdvancedData
        WriteItemListView(ObjList, "Filter Advanced State", Show_Item(9, 39, 0, 2), MatchParameter(9, 39, 0, 1));
        // Advanced filter rows need cell 39 to be 1.
        if (UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 39] == 1)
        {
            WriteItemListView(ObjList, "Filter Advanced Option", Show_UHF_FB_Option(), MatchParameter(9, 40, 0, 1));
            WriteItemListView(ObjList, "Filter Advanced Rule", Show_Item(9, 41, 0, 19), MatchParameter(9, 41, 0, 1));
            WriteItemListView(ObjList, "Filter Advanced Start Address", UHF_Function.Show_UHF_M_Address(42, 4), MatchParameter(9, 42, 0, 4));
            WriteItemListView(ObjList, "Filter Advanced Length", UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 46].ToString(), MatchParameter(9, 46, 0, 1));
            WriteItemListView(ObjList, "Filter Advanced Data (Max 32 bytes)", UHF_Function.Show_UHF_M_Address(48, 31), MatchParameter(9, 47, 0, 32));
        }
    }

        //TAG RF Opt
        public void Show_UHF_OperationTAG(ListView ObjList)
        {
          // Builds the RF Settings page (tree number 72): power-on flag, antenna read and write
          // power (clamped by Show_UHF_M_Timeout), channel, frequency, and the Gen2 session,
          // target, profile and Q value.
          MyParameter.TreeItemNumber = 72;
          WriteItemListView(ObjList, "Power On to Run APP", Show_UHF31_PowerTAG(), MatchParameter(9, 242, 0, 4));
          WriteItemListView(ObjList, "Antenna Read Power", Show_UHF_M_Timeout(252), MatchParameter(9, 252, 0, 2));
          WriteItemListView(ObjList, "Antenna Write Power", Show_UHF_M_Timeout(254), MatchParameter(9, 254, 0, 2));
          WriteItemListView(ObjList, "Antenna Channel", Show_UHF37_ChannelTAG(), MatchParameter(9, 256, 0, 1));
          WriteItemListView(ObjList, "Antenna Frequency", UHF_Function.SW_TAG_Frequency(1), MatchParameter(9, 257, 0, 50));
          WriteItemListView(ObjList, "Gen2 Session", Show_UHF32_SessionTAG(), MatchParameter(9, 246, 0, 1));
          WriteItemListView(ObjList, "Gen2 Target", Show_UHF33_TargetTAG(), MatchParameter(9, 247, 0, 2));
          WriteItemListView(ObjList, "Gen2 Profile", Show_UHF34_ProfileTAG(), MatchParameter(9, 249, 0, 1));
          WriteItemListView(ObjList, "Gen2 Q Value", Show_UHF35_ValueTAG(), MatchParameter(9, 250, 0, 2));
        }

        /// <summary>
        /// Returns "Yes" only when cells 242 to 245 hold 0xA5, 0xA5, 0x5A, 0x5A in that order; any
        /// other byte gives "No".
        /// </summary>
        public string Show_UHF31_PowerTAG()
        {
          byte mByte = 0;
          if (UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 242] != 0xA5) mByte = 1;
          if (UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 243] != 0xA5) mByte = 1;
          if (UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 244] != 0x5A) mByte = 1;
          if (UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 245] != 0x5A) mByte = 1;
          if (mByte == 1) return "No";
          return "Yes";
        }
        
        /// <summary>
        /// Channel region in cell 256: 6 and 8 are named, and every other value reads "North
        /// America".
        /// </summary>
        public string Show_UHF37_ChannelTAG()
        {
          byte mByte = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 256];
          if (mByte == 6) return "China";
          else if (mByte == 8) return "Europe";
          return "North America";
        }
         
        /// <summary>
        /// Shows the raw session number, so 2 reads "Session 2".
        /// </summary>
        public string Show_UHF32_SessionTAG()
        {
          byte mByte = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 246];
          return "Session " + mByte.ToString();
        }

        /// <summary>
        /// Target comes from the flags in cells 247 and 248: (1,0) is A, (1,1) B, (0,1) B-A, and
        /// (0,0) or anything else A-B.
        /// </summary>
        public string Show_UHF33_TargetTAG()
        {
          byte mA = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 247];
          byte mB = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 248];
          if (mA == 1 && mB == 0) return "Target A";
          else if (mA == 1 && mB == 1) return "Target B";
          else if (mA == 0 && mB == 1) return "Target B-A";
          return "Target A-B";
        }

        /// <summary>
        /// Profile in cell 249 has two code sets split at 3. Above 3, five RF_MODE codes are named,
        /// with 103 as the reset value. At 3 or below, 2 is M4 and 3 is M8, while 0 and 1 both read
        /// M2 and the cell is set to 1.
        /// </summary>
        public string Show_UHF34_ProfileTAG()
        {
          byte mByte = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 249];
          if (mByte > 3)
          {
            if (mByte == 103) return "RF_MODE3";
            else if (mByte == 105) return "RF_MODE5";
            else if (mByte == 107) return "RF_MODE7";
            else if (mByte == 112) return "RF_MODE12";
            else if (mByte == 113) return "RF_MODE13";
            UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 249] = 103;
            return "RF_MODE3";
          }
          else
          {
            if (mByte == 2) return "M4";
            else if (mByte == 3) return "M8";
            UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 249] = 1;
            return "M2";
          }
         }

        /// <summary>
        /// The Q value is fixed only when cell 250 is 1 and cell 251 is below 16; then 251 is
        /// shown, otherwise "AUTO".
        /// </summary>
        public string Show_UHF35_ValueTAG()
        {
          byte mA = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 250];
          byte mB = UHF_Function.UHF_XXX[MyParameter.RunIsEnable, 251];
          if (mA == 1 && mB < 16) return mB.ToString();
          return "AUTO";
        }
    
    /// <summary>
    /// Entry point: clears ObjList, resets MyParameter.TreeItemNumber to 0, and draws the page
    /// whose name exactly matches TxtStr. Reading Operation and Data Output Format also depend on
    /// the parent node in MyParameter.TreeItemUpName. UHF pages need MyParameter.Is_Run_UHF, and
    /// General Settings needs OBJ_Parameter.IsRunRFID_Set. A name that matches nothing leaves the
    /// list empty with TreeItemNumber 0.
    /// </summary>
    public void TreeShowListView(ListView ObjList, string TxtStr)
    {
      ObjList.Items.Clear();
      MyParameter.TreeItemNumber = 0;
      if (TxtStr == "Interfaces Format") Show_MG_InterfaceFormat(ObjList);
      else if (TxtStr == "General Settings" && OBJ_Parameter.IsRunRFID_Set) ShowC_GeneralSet(ObjList);
      else if (TxtStr == "Reading Opteration"||TxtStr=="Reading Operation")
      {
        // Both spellings of the reading page are accepted. Any parent other than Barcode Settings
        // or HF-RFID Settings gets the MR reading page.
        if (MyParameter.TreeItemUpName == "Barcode Settings") Show_BSR_Opteration(ObjList);
        else if (MyParameter.TreeItemUpName == "HF-RFID Settings") Show_HFR_Opteration(ObjList);
        else Show_MR_ReadingRun(ObjList);
      }
      else if (TxtStr == "Data Output Format")
      {
        // Data Output Format under any other parent leaves the list empty.
        if (MyParameter.TreeItemUpName == "Barcode Settings") Show_BSD_OutputF(ObjList);
        else if (MyParameter.TreeItemUpName == "HF-RFID Settings") Show_HFD_OutputF(ObjList);
      }
      else if (TxtStr == "Others") Show_MT_Others(ObjList);
      else if (TxtStr == "Code 39 & Code 32") Show_MS_Code39(ObjList);
      else if (TxtStr == "Codabar") Show_MS_Codabar(ObjList);
      else if (TxtStr == "2 of 5 Code") Show_MS_2of5_Code_Item(ObjList);
      else if (TxtStr == "Plessey & Telepen" || TxtStr == "Plessey") Show_MS_PlesseyTelepen(ObjList);
      else if (TxtStr == "UPC/EAN Code") Show_MS_UPC_EAN_Item(ObjList);
      else if (TxtStr == "Code 93 & Code 128") Show_MS_Code93_128(ObjList);
      else if (TxtStr == "GS1 DataBar") Show_MS_DataBar(ObjList);
      else if (TxtStr == "Postal Code") Show_MS_PostalCode(ObjList);
      else if (TxtStr == "2D Barcode") Show_MS_2D_Barcode(ObjList);
      else if (MyParameter.Is_Run_UHF && TxtStr == "UHF Settings") Show_UHF_MainS(ObjList);
      else if (MyParameter.Is_Run_UHF && TxtStr == "Inventory") Show_UHF_InventoryItem(ObjList);
      else if (MyParameter.Is_Run_UHF && TxtStr == "Embedded") Show_UHF_EmbeddedItem(ObjList);
      else if (MyParameter.Is_Run_UHF && TxtStr == "Filter") Show_UHF_FilterItem(ObjList);
      else if (MyParameter.Is_Run_UHF && TxtStr == "RF Settings") Show_UHF_OperationTAG(ObjList);                    
      else if (CheckRunParameter(6, 0, 0))
      {

        // Once tab 6 item 0 passes CheckRunParameter, this branch takes every unmatched name. The
        // SwissQR editing page below is therefore reached only when that check fails.
        if (TxtStr == "Data Editing" || TxtStr == MyParameter.LanguageCollectStr[35])
        {
            MyParameter.TreeItemNumber = 41;
        WriteItemListView(ObjList, "Format On / Off", MyParameter.Show_EditFormat(1), MatchParameter(MyParameter.TabSelect_ME, 0, 0, 1));
        WriteItemListView(ObjList, "Data Edit Content-1", Show_ME_EDIT_Content(1), MatchParameter(MyParameter.TabSelect_ME, 1, 0, OBJ_Parameter.ME_XXX[3, 1]));
        // Content blocks 2 and 3 are listed only when row 4 of ME 202 is nonzero. Each change
        // check starts at the block's length cell and spans as many cells as that stored length.
        if (OBJ_Parameter.ME_XXX[4, 202] != 0)
        {
          WriteItemListView(ObjList, "Data Edit Content-2", Show_ME_EDIT_Content(202), MatchParameter(MyParameter.TabSelect_ME, 202, 0, OBJ_Parameter.ME_XXX[3, 202]));
          WriteItemListView(ObjList, "Data Edit Content-3", Show_ME_EDIT_Content(403), MatchParameter(MyParameter.TabSelect_ME, 403, 0, OBJ_Parameter.ME_XXX[3, 403]));
        }
      }
      }
      else if (MyParameter.Is_SwissQR && TxtStr == MyParameter.LanguageCollectStr[35]) Show_EDIT_SwissQR_Content(ObjList);
    }
  }
}
