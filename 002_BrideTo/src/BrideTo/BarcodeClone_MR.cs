/*
 * Turns the parameter table OBJ_Parameter.MR_XXX into two outputs for the BarcodeClone form:
 * readable lines appended to ShowCloneText, and one braced command appended to TextClone. Row 4 of
 * the table works as a per-column selection flag (value 1), and row 3 holds the values that get
 * written. A first pass walks the selected columns and records each one in a local ItemClone list.
 * It adds a label line only where ShowOrder.MatchParameter accepts that column. A second pass runs
 * only if some label line was added; it encodes every recorded item as a numbered field and wraps
 * the fields as {MRA00W...}.
 */
namespace BrideTo
{
    using System;
    using System.Diagnostics;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;

    public partial class BarcodeClone : Form
    {
        /// <summary>
        /// Both passes run in one call and only append to the form's ShowCloneText and TextClone
        /// fields, never clearing them, so repeated calls keep adding to whatever text those fields
        /// already hold.
        /// </summary>
        private void Clone_MR_ReadingRun(byte Mode)
        {
            // ItemClone[k] marks that command item k + 1 (01 to 28) was selected by its row 4
            // flag; only indices 0 to 27 are set below. It records selection, not the
            // MatchParameter outcome, so the second pass can encode an item whose label line was
            // skipped.
            bool[] ItemClone = new bool[30];
            // Collects fields as "NN,value;" so that every field ends in a semicolon; the final
            // one is trimmed before wrapping.
            string s = "";
            // Set only when at least one MatchParameter call returns true, and it decides whether
            // any command text is produced at all. Example: if columns 0 and 1 are both flagged
            // but only column 1 matches, blClone becomes true and items 01 and 02 are both still
            // encoded.
            bool blClone = false;

            // A byte counter, reused later as the loop index for the variable-length string
            // fields.
            byte i = 0;
            for (; i < 30; i++)
                {
                ItemClone[i] = false;
                }

            // Each block has the same shape: row 4 at the column selects the item, MatchParameter
            // with the same column gates the readable line, and ItemClone is set whether or not
            // the match succeeded.
            if (OBJ_Parameter.MR_XXX[4, 0] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 0, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Reading Mode : " + this.ShowOrder.Show_MR001_ReadingMode() + "\r\n";
                    }
                ItemClone[0] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 1] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 1, 0, 1))
                    {
                    blClone = true;
                    // Show_ConversionTime formats the value; its last argument differs between
                    // blocks (2 here, 1 for the identical-read items, 4 for multicode quantity and
                    // the scan locations).
                    this.ShowCloneText = this.ShowCloneText + "   LED Auto-Off Timeout : " + this.ShowOrder.Show_ConversionTime(2, 1, 0, 2) + "\r\n";
                    }
                ItemClone[1] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 2] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 2, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   LED Auto-Off Control : " + this.ShowOrder.Show_Item(2, 2, 0, 1) + "\r\n";
                    }
                ItemClone[2] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 3] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 3, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   No-Read Status : " + this.ShowOrder.Show_Item(2, 3, 0, 2) + "\r\n";
                    }
                // Item 04 produces two readable lines under one flag: the status from column 3,
                // and a message. The message check uses column 4 with a last argument of 11, the
                // form used for every string-valued item. The message text itself is listed from
                // column 5 with a fixed length of 10.
                if (this.ShowOrder.MatchParameter(2, 4, 0, 11))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   No-Read Message : " + this.ShowOrder.ListStrShow(2, 5, 0, 10, 1) + "\r\n";
                    }
                ItemClone[3] = true;
                }
            // From here on, item numbers and column numbers diverge: item 05 reads column 15,
            // because item 04's message bytes are read from column 5 onward.
            if (OBJ_Parameter.MR_XXX[4, 15] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 15, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Scan Interval : " + this.ShowOrder.Show_ConversionTime(2, 15, 0, 2) + "\r\n";
                    }
                ItemClone[4] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 16] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 16, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Trigger Control : " + this.ShowOrder.Show_Item(2, 16, 0, 2) + "\r\n";
                    }
                ItemClone[5] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 17] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 17, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Identical Read Interval : " + this.ShowOrder.Show_ConversionTime(2, 17, 0, 1) + "\r\n";
                    }
                // The TBID line appears only when Is2D_N1 is true. Whether column 18 is serialized
                // is decided separately by CheckRunParameter in the second pass.
                if (OBJ_Parameter.Is2D_N1())
                    if (this.ShowOrder.MatchParameter(2, 18, 0, 1))
                        {
                        blClone = true;
                        this.ShowCloneText = this.ShowCloneText + "   Recalculate TBID : " + this.ShowOrder.Show_Item(2, 18, 0, 1) + "\r\n";
                        }
                ItemClone[6] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 19] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 19, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Identical Read Auto-Off : " + this.ShowOrder.Show_ConversionTime(2, 19, 0, 1) + "\r\n";
                    }
                ItemClone[7] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 20] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 20, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Imager Sensitivity : " + this.ShowOrder.Show_MR009_Sensitivity() + "\r\n";
                    }
                ItemClone[8] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 21] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 21, 0, 1))
                    {
                    blClone = true;
                    // Show_MR010_NumAccuracy takes the column number, so the same formatter serves
                    // this item (21) and Illumination Brightness (72).
                    this.ShowCloneText = this.ShowCloneText + "   Accuracy Adjustment : " + this.ShowOrder.Show_MR010_NumAccuracy(21) + "\r\n";
                    }
                ItemClone[9] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 22] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 22, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Infrared Sensor Status : " + this.ShowOrder.Show_Item(2, 22, 0, 2) + "\r\n";
                    }
                ItemClone[10] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 23] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 23, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Auto-sensing Range : " + this.ShowOrder.Show_MR012_InfraredRange() + "\r\n";
                    }
                ItemClone[11] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 24] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 24, 0, 11))
                    {
                    blClone = true;
                    // The string length lives in row 3 at column 24 and the characters start at
                    // column 25; that same count drives the #XX encoding of item 13 below.
                    this.ShowCloneText = this.ShowCloneText + "   Start Scanning Character : " + this.ShowOrder.ListStrShow(2, 25, 0, OBJ_Parameter.MR_XXX[3, 24], 0) + "\r\n";
                    }
                ItemClone[12] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 35] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 35, 0, 11))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Stop Scanning Character : " + this.ShowOrder.ListStrShow(2, 36, 0, OBJ_Parameter.MR_XXX[3, 35], 0) + "\r\n";
                    }
                ItemClone[13] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 46] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 46, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Magnetic Switch : " + this.ShowOrder.Show_Item(2, 46, 0, 2) + "\r\n";
                    }
                ItemClone[14] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 47] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 47, 0, 1))
                    {
                    blClone = true;
                    // Column 47 gets a different label depending on Is2D_N1, but item 16 encodes
                    // the same column 47 value either way.
                    if (OBJ_Parameter.Is2D_N1())
                        this.ShowCloneText = this.ShowCloneText + "   SCAN Environment : " + this.ShowOrder.Show_MR016_Environment() + "\r\n";
                    else
                        this.ShowCloneText = this.ShowCloneText + "   Mobile Display Mode : " + this.ShowOrder.Show_Item(2, 47, 0, 2) + "\r\n";
                    }
                ItemClone[15] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 48] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 48, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Custom Trigger Mode : " + this.ShowOrder.Show_Item(2, 48, 0, 1) + "\r\n";
                    }
                ItemClone[16] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 49] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 49, 0, 11))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Comparing String : " + this.ShowOrder.ListStrShow(2, 50, 0, OBJ_Parameter.MR_XXX[3, 49], 0) + "\r\n";
                    }
                ItemClone[17] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 60] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 60, 0, 11))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Response String : " + this.ShowOrder.ListStrShow(2, 61, 0, OBJ_Parameter.MR_XXX[3, 60], 0) + "\r\n";
                    }
                ItemClone[18] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 71] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 71, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Centering Mode : " + this.ShowOrder.Show_Item(2, 71, 0, 2) + "\r\n";
                    }
                ItemClone[19] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 72] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 72, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Illumination Brightness : " + this.ShowOrder.Show_MR010_NumAccuracy(72) + "\r\n";
                    }
                ItemClone[20] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 73] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 73, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Aimer Status : " + this.ShowOrder.Show_Item(2, 73, 0, 1) + "\r\n";
                    }
                ItemClone[21] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 74] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 74, 0, 1))
                    {
                    blClone = true;
                    // Item 23 later writes column 74 as a plain decimal number, not through
                    // ByteString.
                    this.ShowCloneText = this.ShowCloneText + "   Multicode Quantity : " + this.ShowOrder.Show_ConversionTime(2, 74, 0, 4) + "\r\n";
                    }
                ItemClone[22] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 75] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 75, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Data Buffer : " + this.ShowOrder.Show_Item(2, 75, 0, 1) + "\r\n";
                    }
                ItemClone[23] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 76] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 76, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Scan Mode : " + this.ShowOrder.Show_MR025_ScanType() + "\r\n";
                    }
                ItemClone[24] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 80] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 80, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Fill Light Strategy : " + this.ShowOrder.Show_SL10_FLSO() + "\r\n";
                    }
                ItemClone[25] = true;
                }
            if (OBJ_Parameter.MR_XXX[4, 81] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 81, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Regional Decoding : " + this.ShowOrder.Show_SL10_RDO() + "\r\n";
                    }
                ItemClone[26] = true;
                }
            // Each location line is gated by the MatchParameter check on its own column, 82 to 85,
            // so each is listed on its own.
            if (OBJ_Parameter.MR_XXX[4, 82] == 1)
                {
                if (this.ShowOrder.MatchParameter(2, 82, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Top Scan Location : " + this.ShowOrder.Show_ConversionTime(2, 82, 0, 4) + "\r\n";
                    }
                if (this.ShowOrder.MatchParameter(2, 83, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Bottom Scan Location : " + this.ShowOrder.Show_ConversionTime(2, 83, 0, 4) + "\r\n";
                    }
                if (this.ShowOrder.MatchParameter(2, 84, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Left Scan Location : " + this.ShowOrder.Show_ConversionTime(2, 84, 0, 4) + "\r\n";
                    }
                if (this.ShowOrder.MatchParameter(2, 85, 0, 1))
                    {
                    blClone = true;
                    this.ShowCloneText = this.ShowCloneText + "   Right Scan Location : " + this.ShowOrder.Show_ConversionTime(2, 85, 0, 4) + "\r\n";
                    }
                // One flag covers all four location columns, so they are encoded together as item
                // 28.
                ItemClone[27] = true;
                }
            // Nothing is encoded unless some readable line was produced, so a selection where
            // every MatchParameter call returns false leaves TextClone untouched.
            if (blClone)
                {
                if (ItemClone[0])
                    {
                    // Fields without ByteString concatenate the numeric table value in decimal;
                    // for example, a value of 3 gives "01,3;".
                    s = s + "01," + OBJ_Parameter.MR_XXX[3, 0] + ";";
                    }
                if (ItemClone[1])
                    {
                    s = s + "02," + OBJ_Parameter.MR_XXX[3, 1] + ";";
                    }
                if (ItemClone[2])
                    {
                    // These columns go through MyParameter.ByteString instead of plain
                    // concatenation, so their text form is set by that helper.
                    s = s + "03," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 2]) + ";";
                    }
                if (ItemClone[3])
                    {
                    // Item 04 is written as the status, then the message length from column 4,
                    // then that many bytes from column 5 onward. Each byte goes through ByteString
                    // with no separator between them. Example with length 2:
                    // "04,<status>,2,<b5><b6>;".
                    s = s + "04," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 3]) + ",";
                    s = s + ((int)OBJ_Parameter.MR_XXX[3, 4]) + ",";
                    // The reset is required because the earlier clearing loop left i at 30.
                    i = 0;
                    for (; i < ((int)OBJ_Parameter.MR_XXX[3, 4]); i++)
                       s += MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 5 + i]);
                    s += ";";
                    }
                if (ItemClone[4])
                    {
                    s = s + "05," + OBJ_Parameter.MR_XXX[3, 15] + ";";
                    }
                if (ItemClone[5])
                    {
                    s = s + "06," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 16]) + ";";
                    }
                if (ItemClone[6])
                    {
                    // Item 07 leaves its terminator open until it knows whether column 18 is
                    // included. The result is "07,v,t;" when CheckRunParameter(2, 18, 0) holds,
                    // and "07,v;" otherwise.
                    s = s + "07," + OBJ_Parameter.MR_XXX[3, 17];
                    if (this.ShowOrder.CheckRunParameter(2, 18, 0))
                        {
                        s = s + "," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 18]) + ";";
                        }
                    else
                        s += ";";
                    }
                if (ItemClone[7])
                    {
                    s = s + "08," + OBJ_Parameter.MR_XXX[3, 19] + ";";
                    }
                if (ItemClone[8])
                    {
                    s = s + "09," + OBJ_Parameter.MR_XXX[3, 20] + ";";
                    }
                if (ItemClone[9])
                    {
                    s = s + "10," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 21]) + ";";
                    }
                if (ItemClone[10])
                    {
                    s = s + "11," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 22]) + ";";
                    }
                if (ItemClone[11])
                    {
                    s = s + "12," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 23]) + ";";
                    }
                if (ItemClone[12])
                    {
                    // Start characters are written as the count, then each byte as '#' plus two
                    // uppercase hex digits. Example: a count of 2 with bytes 5 and 171 gives
                    // "13,2,#05#AB;".
                    s = s + "13," + OBJ_Parameter.MR_XXX[3, 24] + ",";
                    i = 0;
                    // Reads columns 25 through 25 + count - 1. PadLeft keeps small values two
                    // digits wide, so 10 becomes "a", then "0a", then "0A".
                    for (; i < ((int)OBJ_Parameter.MR_XXX[3, 24]); i++)
                        s = s + "#" + System.Convert.ToString(OBJ_Parameter.MR_XXX[3, 25 + i], 16).PadLeft(2, Conversions.ToChar("0")).ToUpper();
                    s += ";";
                    }
                if (ItemClone[13])
                    {
                    // Stop characters use the same layout one group later: the count sits at
                    // column 35 and the bytes start at column 36.
                    s = s + "14," + OBJ_Parameter.MR_XXX[3, 35] + ",";
                    i = 0;
                    for (; i < ((int)OBJ_Parameter.MR_XXX[3, 35]); i++)
                        s = s + "#" + System.Convert.ToString(OBJ_Parameter.MR_XXX[3, 36 + i], 16).PadLeft(2, Conversions.ToChar("0")).ToUpper();
                    s += ";";
                    }
                if (ItemClone[14])
                    {
                    s = s + "15," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 46]) + ";";
                    }
                if (ItemClone[15])
                    {
                    s = s + "16," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 47]) + ";";
                    }
                if (ItemClone[16])
                    {
                    s = s + "17," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 48]) + ";";
                    }
                if (ItemClone[17])
                    {
                    // The comparing string follows the same count-then-hex layout, with the count
                    // at column 49 and bytes from column 50.
                    s = s + "18," + (OBJ_Parameter.MR_XXX[3, 49]) + ",";
                    i = 0;
                    for (; i < ((int)OBJ_Parameter.MR_XXX[3, 49]); i++)
                        s = s + "#" + System.Convert.ToString(OBJ_Parameter.MR_XXX[3, 50 + i], 16).PadLeft(2, Conversions.ToChar("0")).ToUpper();
                    s += ";";
                    }
                if (ItemClone[18])
                    {
                    // The response string uses the count at column 60 and bytes from column 61,
                    // encoded the same way.
                    s = s + "19," + OBJ_Parameter.MR_XXX[3, 60] + ",";
                    i = 0;
                    for (; i < ((int)OBJ_Parameter.MR_XXX[3, 60]); i++)
                        s = s + "#" + System.Convert.ToString(OBJ_Parameter.MR_XXX[3, 61 + i], 16).PadLeft(2, Conversions.ToChar("0")).ToUpper();
                    s += ";";
                    }
                if (ItemClone[19])
                    {
                    s = s + "20," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 71]) + ";";
                    }
                if (ItemClone[20])
                    {
                    s = s + "21," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 72]) + ";";
                    }
                if (ItemClone[21])
                    {
                    s = s + "22," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 73]) + ";";
                    }
                if (ItemClone[22])
                    {
                    s = s + "23," + OBJ_Parameter.MR_XXX[3, 74] + ";";
                    }
                if (ItemClone[23])
                    {
                    s = s + "24," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 75]) + ";";
                    }
                if (ItemClone[24])
                    {
                    // When the range text for column 76 is exactly "1~3", only one value is sent.
                    // Any other range text sends four ByteString values from columns 76 to 79, for
                    // example "25,a,b,c,d;".
                    if (OBJ_Parameter.Range_MR_XXX[76] == "1~3")
                        s = s + "25," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 76]) + ";";
                    else
                        s = s + "25," + 
                        MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 76]) + "," + 
                        MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 77]) + "," + 
                        MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 78]) + "," + 
                        MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 79]) + ";";
                    }
                if (ItemClone[25])
                    {
                    s = s + "26," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 80]) + ";";
                    }
                if (ItemClone[26])
                    {
                    s = s + "27," + MyParameter.ByteString(OBJ_Parameter.MR_XXX[3, 81]) + ";";
                    }
                if (ItemClone[27])
                    {
                    // The four scan locations go out as raw decimal values of columns 82 to 85, in
                    // top, bottom, left, right order. This happens even when only some of their
                    // label lines were shown.
                    s = s + "28," + OBJ_Parameter.MR_XXX[3, 82] + "," +
                        OBJ_Parameter.MR_XXX[3, 83] + "," +
                        OBJ_Parameter.MR_XXX[3, 84] + "," +
                        OBJ_Parameter.MR_XXX[3, 85] + ";";
                    }
                // Guards the Substring call below, which would throw on an empty string because
                // its length argument would be -1.
                if (s.Length > 0)
                    {
                    // Drops the trailing semicolon and wraps the fields; for example, s =
                    // "01,3;05,10;" becomes "{MRA00W01,3;05,10}". Each call appends one braced
                    // block, so TextClone can hold several blocks in sequence.
                    this.TextClone = this.TextClone + "{MRA00W" + s.Substring(0, s.Length - 1) + "}";
                    // With the debug flag set, the same command is echoed into the readable text,
                    // indented like the label lines.
                    if (MyParameter.blWin_DebugShow)
                        this.ShowCloneText = this.ShowCloneText + "   {MRA00W" + s.Substring(0, s.Length - 1) + "}\r\n";
                    }
                }
        }
    }
}
