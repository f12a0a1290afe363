/*
 * Converts option text picked in a drop-down combo box into the byte codes stored in the parameter
 * tables, checks a selected item against its table rows, and removes the combo box. Each Swap_
 * method compares the text both as shown and with a leading "*" marker. Text that matches no
 * option falls back in one of two ways: the non-UHF methods reuse the row-0 value of their own
 * slot in an OBJ_Parameter table, and the UHF methods return a fixed default byte. Several UHF
 * methods also write bytes straight into row 1 of UHF_Function.UHF_XXX, and
 * Swap_DDE_Output_Sequence, Swap_SwissQR_UseGroup, Swap_NumberTxt and CheckParameter read the
 * MyParameter position fields, so callers must set MyParameter first.
 */
using System;
using System.Windows.Forms;


namespace BrideTo
{
	partial class OBJ_Windows
	{
		/// <summary>
		/// Losing focus runs the same teardown as the other exits, so the combo box is unhooked and
		/// disposed whichever way the user leaves it.
		/// </summary>
		private void ObjComboBox_Leave(object sender, System.EventArgs e)
		{
			ColseObjComboBox();
		}
		//===============================================================用C写数据表
		private byte Swap_MSI_CheckMode(string TxtStr)                   //QQQ_7_CC
		{ 
             // Str starting at 0 serves as a "no match" marker for the fallback below, since every
             // valid code here is 0x30 or higher.
             byte Str = 0;

			if (TxtStr == "Disable CDV" || TxtStr == "*Disable CDV")
				Str = 0x30;
			else if (TxtStr == "CDV single mod10" || TxtStr == "*CDV single mod10")
				Str = 0x31;
			else if (OBJ_Parameter.Range_MS_XXX[18, 8] == "0~6")
			{
				if (TxtStr == "Send CD, CDV single mod10" || TxtStr == "*Send CD, CDV single mod10")
					Str = 0x32;
				else if (TxtStr == "CDV double mod10" || TxtStr == "*CDV double mod10")
					Str = 0x33;
				else if (TxtStr == "Send CD, CDV double mod10" || TxtStr == "*Send CD, CDV double mod10")
					Str = 0x34;
				else if (TxtStr == "CDV mod 10 plus 11" || TxtStr == "*CDV mod 10 plus 11")
					Str = 0x35;
				else if (TxtStr == "Send CD, CDV mod 10 plus 11" || TxtStr == "*Send CD, CDV mod 10 plus 11")
					Str = 0x36;
			}
			else
			{
				if (TxtStr == "CDV double mod10" || TxtStr == "*CDV double mod10")
					Str = 0x32;
				else if (TxtStr == "CDV mod11 + mod10" || TxtStr == "*CDV mod11 + mod10")
					Str = 0x33;
				else if (TxtStr == "mod11 plus mod10" || TxtStr == "*mod11 plus mod10")
					Str = 0x33;
			}

			// Unmatched text keeps the row-0 byte of the same MS_XXX slot (18, 8), so the setting
			// stays as it was.
			if (Str == 0)
				Str = OBJ_Parameter.MS_XXX[0, 18, 8];

			return Str;
		}
		/// <summary>
		/// Four options map to 0x30..0x33; any other text falls back to the row-0 byte at MS_XXX[0,
		/// 24, 8].
		/// </summary>
		private byte Swap_UPC_E_CheckMode(string TxtStr)                   //QQQ_Y_CC
		{
             byte Str = 0;

			if (TxtStr == "Disable E0 & E1" || TxtStr == "*Disable E0 & E1")
				Str = 0x30;
			else if (TxtStr == "Enable E0 & Off E1" || TxtStr == "*Enable E0 & Off E1")
				Str = 0x31;
			else if (TxtStr == "Enable E1 & Off E0" || TxtStr == "*Enable E1 & Off E0")
				Str = 0x32;
			else if (TxtStr == "Enable E0 & E1" || TxtStr == "*Enable E0 & E1")
				Str = 0x33;

			else
				Str = OBJ_Parameter.MS_XXX[0, 24, 8];

			return Str;
		}
		/// <summary>
		/// Five options map to 0x30..0x34; any other text returns MS_XXX[0, 49, 10].
		/// </summary>
		private byte Swap_GS1_Emulation_Mode(string TxtStr)                   //QQQ_Y_CC
		{
             byte Str = 0;

			if (TxtStr == "Disable" || TxtStr == "*Disable")
				Str = 0x30;
			else if (TxtStr == "GS1 128" || TxtStr == "*GS1 128")
				Str = 0x31;

			else if (TxtStr == "GS1 DataBar" || TxtStr == "*GS1 DataBar")
				Str = 0x32;
			else if (TxtStr == "Disable GS1 Extended" || TxtStr == "*Disable GS1 Extended")
				Str = 0x33;
			else if (TxtStr == "EAN8 swap to EAN13" || TxtStr == "*EAN8 swap to EAN13")
				Str = 0x34;
			else
				Str = OBJ_Parameter.MS_XXX[0, 49, 10];

			return Str;
		}
		/// <summary>
		/// These codes are plain binary 0x00..0x1E, not ASCII digits. 0 is a valid code here, so
		/// the fallback to MS_XXX[0, 50, 0] uses a final else rather than a zero check.
		/// </summary>
		private byte Swap_OtherPostal(string TxtStr)                   //QQQ_Ni_CC
		{
             byte Str = 0;

			if (TxtStr == "Disable" || TxtStr == "*Disable")
				Str = 0x00;
			else if (TxtStr == "Australian" || TxtStr == "*Australian")
				Str = 0x01;
			else if (TxtStr == "InfoMail" || TxtStr == "*InfoMail")
				Str = 0x02;
			else if (TxtStr == "Japanese" || TxtStr == "*Japanese")
				Str = 0x03;
			else if (TxtStr == "KIX(Netherlands)" || TxtStr == "*KIX(Netherlands)")
				Str = 0x04;
			else if (TxtStr == "Planet" || TxtStr == "*Planet")
				Str = 0x05;
			else if (TxtStr == "Postnet" || TxtStr == "*Postnet")
				Str = 0x06;
			else if (TxtStr == "British" || TxtStr == "*British")
				Str = 0x07;
			else if (TxtStr == "InfoMail+British" || TxtStr == "*InfoMail+British")
				Str = 0x08;
			else if (TxtStr == "Postal-4i" || TxtStr == "*Postal-4i")
				Str = 0x09;
			else if (TxtStr == "Intelligent Mail" || TxtStr == "*Intelligent Mail")
				Str = 0x0A;
			else if (TxtStr == "Postnet with B Fields" || TxtStr == "*Postnet with B Fields")
				Str = 0x0B;
			else if (TxtStr == "Planet+Postnet" || TxtStr == "*Planet+Postnet")
				Str = 0x0C;
			else if (TxtStr == "Planet+Postal-4i" || TxtStr == "*Planet+Postal-4i")
				Str = 0x0D;
			else if (TxtStr == "Postnet+Postal-4i" || TxtStr == "*Postnet+Postal-4i")
				Str = 0x0E;
			else if (TxtStr == "Planet+Intelligent Mail" || TxtStr == "*Planet+Intelligent Mail")
				Str = 0x0F;
			else if (TxtStr == "Postnet+Intelligent Mail" || TxtStr == "*Postnet+Intelligent Mail")
				Str = 0x10;
			else if (TxtStr == "Postal-4i+Intelligent Mail" || TxtStr == "*Postal-4i+Intelligent Mail")
				Str = 0x11;
			else if (TxtStr == "Planet+Postnet with B Fields" || TxtStr == "*Planet+Postnet with B Fields")
				Str = 0x12;
			else if (TxtStr == "Postal-4i+Postnet with B Fields" || TxtStr == "*Postal-4i+Postnet with B Fields")
				Str = 0x13;
			else if (TxtStr == "Intelligent Mail+Postnet with B Fields" || TxtStr == "*Intelligent Mail+Postnet with B Fields")
				Str = 0x14;
			else if (TxtStr == "Planet+Postnet+Postal-4i" || TxtStr == "*Planet+Postnet+Postal-4i")
				Str = 0x15;
			else if (TxtStr == "Planet+Postnet+Intelligent Mail" || TxtStr == "*Planet+Postnet+Intelligent Mail")
				Str = 0x16;
			else if (TxtStr == "Planet+Postal-4i+Intelligent Mail" || TxtStr == "*Planet+Postal-4i+Intelligent Mail")
				Str = 0x17;
			else if (TxtStr == "Postnet+Postal-4i+Intelligent Mail" || TxtStr == "*Postnet+Postal-4i+Intelligent Mail")
				Str = 0x18;
			else if (TxtStr == "Planet+Postal-4i+Postnet with B Fields" || TxtStr == "*Planet+Postal-4i+Postnet with B Fields")
				Str = 0x19;
			else if (TxtStr == "Planet+Intelligent Mail+Postnet with B Fields" || TxtStr == "*Planet+Intelligent Mail+Postnet with B Fields")
				Str = 0x1A;
			else if (TxtStr == "Postal-4i+Intelligent Mail+Postnet with B Fields" || TxtStr == "*Postal-4i+Intelligent Mail+Postnet with B Fields")
				Str = 0x1B;
			else if (TxtStr == "Planet + Postnet + Postal-4i + Intelligent Mail" || TxtStr == "*Planet + Postnet + Postal-4i + Intelligent Mail")
				Str = 0x1C;
			else if (TxtStr == "Planet+Postal-4i+Intelligent Mail+Postnet with B Fields" || TxtStr == "*Planet+Postal-4i+Intelligent Mail+Postnet with B Fields")
				Str = 0x1D;
			else if (TxtStr == "Canadian" || TxtStr == "*Canadian")
				Str = 0x1E;
			else
				Str = OBJ_Parameter.MS_XXX[0, 50, 0];

			return Str;
		}
		/// <summary>
		/// Four options map to 0x30..0x33; unmatched text returns MS_XXX[0, 53, 8].
		/// </summary>
		private byte Swap_Australian_CheckMode(string TxtStr)                   //QQQ_Ni_CC
		{
             byte Str = 0;

			if (TxtStr == "Bar Output" || TxtStr == "*Bar Output")
				Str = 0x30;
			else if (TxtStr == "Numeric N Table" || TxtStr == "*Numeric N Table")
				Str = 0x31;
			else if (TxtStr == "Alphanumeric C Table" || TxtStr == "*Alphanumeric C Table")
				Str = 0x32;
			else if (TxtStr == "Combination C and N Tables" || TxtStr == "*Combination C and N Tables")
				Str = 0x33;

			else
				Str = OBJ_Parameter.MS_XXX[0, 53, 8];

			return Str;
		}
		/// <summary>
		/// Two code families share one list: 0x30..0x32 for the Off/Normal/Force labels, and raw
		/// 0x00..0x03 for the numbered-format labels. Unmatched text returns ME_XXX[0, 0].
		/// </summary>
		private byte Swap_DE_Format_Mode(string TxtStr)                   //QQQ_Ni_CC
		{
             byte Str = 0;

			if (TxtStr == "Format Off" || TxtStr == "*Format Off")
				Str = 0x30;
			else if (TxtStr == "Format On (Normal)" || TxtStr == "*Format On (Normal)")
				Str = 0x31;
			else if (TxtStr == "Format On (Force)" || TxtStr == "*Format On (Force)")
				Str = 0x32;
			else if (TxtStr == "Format All Off" || TxtStr == "*Format All Off")
				Str = 0x00;
			else if (TxtStr == "Format 1 On , 2 / 3 Off" || TxtStr == "*Format 1 On , 2 / 3 Off")
				Str = 0x01;
			else if (TxtStr == "Format 2 On , 1 / 3 Off" || TxtStr == "*Format 2 On , 1 / 3 Off")
				Str = 0x02;
			else if (TxtStr == "Format 3 On , 1 / 2 Off" || TxtStr == "*Format 3 On , 1 / 2 Off")
				Str = 0x03;

			else
				Str = OBJ_Parameter.ME_XXX[0, 0];

			return Str;
		}
		/// <summary>
		/// The fallback slot comes from MyParameter.CheckTab_Place, so the result for unknown text
		/// depends on which item the caller has selected.
		/// </summary>
		private byte Swap_DE_Output_Sequence(string TxtStr)                   //QQQ_Y_CC
		{
             byte Str = 0;

			if (TxtStr == "Null" || TxtStr == "*Null")
				Str = 0x30;
			else if (TxtStr == "Block 1" || TxtStr == "*Block 1")
				Str = 0x31;
			else if (TxtStr == "Block 2" || TxtStr == "*Block 2")
				Str = 0x32;
			else if (TxtStr == "Block 3" || TxtStr == "*Block 3")
				Str = 0x33;
			else if (TxtStr == "Additional 1" || TxtStr == "*Additional 1")
				Str = 0x34;
			else if (TxtStr == "Additional 2" || TxtStr == "*Additional 2")
				Str = 0x35;
			else if (TxtStr == "Additional 3" || TxtStr == "*Additional 3")
				Str = 0x36;
			else if (TxtStr == "Additional 4" || TxtStr == "*Additional 4")
				Str = 0x37;
			else if (TxtStr == "Additional 5" || TxtStr == "*Additional 5")
				Str = 0x38;
			else
				Str = OBJ_Parameter.ME_XXX[0, MyParameter.CheckTab_Place];

			return Str;
		}
		/// <summary>
		/// Groups 1..6 map to 0x31..0x36. Unmatched text reads SQR_XXX at the current place and
		/// index.
		/// </summary>
		private byte Swap_SwissQR_UseGroup(string TxtStr)                   //QQQ_Y_CC
		{
             byte Str = 0;

			if (TxtStr == "Group 1" || TxtStr == "*Group 1")
				Str = 0x31;
			else if (TxtStr == "Group 2" || TxtStr == "*Group 2")
				Str = 0x32;
			else if (TxtStr == "Group 3" || TxtStr == "*Group 3")
				Str = 0x33;
			else if (TxtStr == "Group 4" || TxtStr == "*Group 4")
				Str = 0x34;
			else if (TxtStr == "Group 5" || TxtStr == "*Group 5")
				Str = 0x35;
			else if (TxtStr == "Group 6" || TxtStr == "*Group 6")
				Str = 0x36;

			else
                Str = OBJ_Parameter.SQR_XXX[0, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index];

			return Str;
		}


		/// <summary>
		/// The UHF converters start from a fixed default and return it for unmatched text, without
		/// consulting any table. Here no label produces 0x31.
		/// </summary>
		private byte Swap_UHF_Filter1Bank(string TxtStr)                   //QQQ_Y_CC
		{
             byte Str = 0x30;

			if (TxtStr == "Option Disable" || TxtStr == "*Option Disable")
				Str = 0x30;
			else if (TxtStr == "Option 2 (TID)" || TxtStr == "*Option 2 (TID)")
				Str = 0x32;
			else if (TxtStr == "Option 3 (USER)" || TxtStr == "*Option 3 (USER)")
				Str = 0x33;
			else if (TxtStr == "Option 4 (EPC)" || TxtStr == "*Option 4 (EPC)")
				Str = 0x34;

			return Str;
		}
		/// <summary>
		/// Four memory banks map to 0x30..0x33; unmatched text gives 0x30.
		/// </summary>
		private byte Swap_UHF_EmbeddedBank(string TxtStr)                   //QQQ_Y_CC
		{
             byte Str = 0x30;

			if (TxtStr == "RESERVED" || TxtStr == "*RESERVED")
				Str = 0x30;
			else if (TxtStr == "EPC" || TxtStr == "*EPC")
				Str = 0x31;
			else if (TxtStr == "TID" || TxtStr == "*TID")
				Str = 0x32;
			else if (TxtStr == "USER MEMORY" || TxtStr == "*USER MEMORY")
				Str = 0x33;

			return Str;
		}
		/// <summary>
		/// Only "HEX" changes the default 0x30, to 0x31.
		/// </summary>
		private byte Swap_UHF_OutInventory(string TxtStr)                   //QQQ_Y_CC
		{
             byte Str = 0x30;

			if (TxtStr == "ASCII" || TxtStr == "*ASCII")
				Str = 0x30;
			else if (TxtStr == "HEX" || TxtStr == "*HEX")
				Str = 0x31;

			return Str;
		}
		/// <summary>
		/// Three modes map to 0x30..0x32; unmatched text gives 0x30.
		/// </summary>
		private byte Swap_UHF_InvReadMode(string TxtStr)                   //QQQ_Y_CC
		{
             byte Str = 0x30;

			if (TxtStr == "Normal" || TxtStr == "*Normal")
				Str = 0x30;
			else if (TxtStr == "One Shot" || TxtStr == "*One Shot")
				Str = 0x31;
			else if (TxtStr == "Quick" || TxtStr == "*Quick")
				Str = 0x32;

			return Str;
		}
		/// <summary>
		/// Seven terminators map to 0x30..0x36; unmatched text gives the CR+LF code 0x30.
		/// </summary>
		private byte Swap_UHF_InvTermination(string TxtStr)                   //QQQ_Y_CC
		{
             byte Str = 0x30;

			if (TxtStr == "CR+LF" || TxtStr == "*CR+LF")
				Str = 0x30;
			else if (TxtStr == "LF" || TxtStr == "*LF")
				Str = 0x31;
			else if (TxtStr == "CR" || TxtStr == "*CR")
				Str = 0x32;
			else if (TxtStr == "ESC" || TxtStr == "*ESC")
				Str = 0x33;
			else if (TxtStr == "TAB" || TxtStr == "*TAB")
				Str = 0x34;
			else if (TxtStr == "SPACE" || TxtStr == "*SPACE")
				Str = 0x35;
			else if (TxtStr == "NONE" || TxtStr == "*NONE")
				Str = 0x36;

			return Str;
		}
		/// <summary>
		/// The choice is stored as four bytes at UHF_XXX[1, 242..245], not as the return value.
		/// "Yes" writes A5 A5 5A 5A and returns 0. Any other text zeroes those four bytes, and
		/// because Str is the loop counter, it returns 4.
		/// </summary>
		private byte Swap_UHF_TAG_PORA(string TxtStr)                   //QQQ_Y_CC
		{
             byte Str = 0;

			if (TxtStr == "Yes" || TxtStr == "*Yes")
			{
				UHF_Function.UHF_XXX[1, 242] = 0xA5;
				UHF_Function.UHF_XXX[1, 243] = 0xA5;
				UHF_Function.UHF_XXX[1, 244] = 0x5A;
				UHF_Function.UHF_XXX[1, 245] = 0x5A;
			}
			else
			{
				Str = 0;
				for (; Str < 4; Str++)
					UHF_Function.UHF_XXX[1, 242 + Str] = 0;
			}

			return Str;
		}
		/// <summary>
		/// M2/M4/M8 map to ASCII 0x31..0x33. Each RF_MODEn maps to 0x94 + n: for example RF_MODE1
		/// gives 0x95 and RF_MODE15 gives 0xA3. Unmatched text gives 0x31.
		/// </summary>
		private byte Swap_UHF_G2_Profile(string TxtStr)                   //QQQ_Y_CC
		{
             byte Str = 0x31;

			if (TxtStr == "M2" || TxtStr == "*M2")
				Str = 0x31;
			else if (TxtStr == "M4" || TxtStr == "*M4")
				Str = 0x32;
			else if (TxtStr == "M8" || TxtStr == "*M8")
				Str = 0x33;
			else if (TxtStr == "RF_MODE1" || TxtStr == "*RF_MODE1")
				Str = 0x95;
			else if (TxtStr == "RF_MODE3" || TxtStr == "*RF_MODE3")
				Str = 0x97;
			else if (TxtStr == "RF_MODE5" || TxtStr == "*RF_MODE5")
				Str = 0x99;
			else if (TxtStr == "RF_MODE7" || TxtStr == "*RF_MODE7")
				Str = 0x9B;
			else if (TxtStr == "RF_MODE11" || TxtStr == "*RF_MODE11")
				Str = 0x9F;
			else if (TxtStr == "RF_MODE12" || TxtStr == "*RF_MODE12")
				Str = 0xA0;
			else if (TxtStr == "RF_MODE13" || TxtStr == "*RF_MODE13")
				Str = 0xA1;
			else if (TxtStr == "RF_MODE15" || TxtStr == "*RF_MODE15")
				Str = 0xA3;

			return Str;
		}
		/// <summary>
		/// The target is written as a pair of bytes at UHF_XXX[1, 247] and [1, 248], and the method
		/// always returns 0. The pairs are: B (1,1), A-B (0,0), B-A (0,1). Any other text writes
		/// (1,0).
		/// </summary>
		private byte Swap_UHF_G2_Target(string TxtStr)                   //QQQ_Y_CC
		{
             byte Str = 0;

			if (TxtStr == "Target B" || TxtStr == "*Target B")
			{
				UHF_Function.UHF_XXX[1, 247] = 0x01;
				UHF_Function.UHF_XXX[1, 248] = 0x01;
			}
			else if (TxtStr == "Target A-B" || TxtStr == "*Target A-B")
			{
				UHF_Function.UHF_XXX[1, 247] = 0x00;
				UHF_Function.UHF_XXX[1, 248] = 0x00;
			}

			else if (TxtStr == "Target B-A" || TxtStr == "*Target B-A")
			{
				UHF_Function.UHF_XXX[1, 247] = 0x00;
				UHF_Function.UHF_XXX[1, 248] = 0x01;
			}
			else
			{
				UHF_Function.UHF_XXX[1, 247] = 0x01;
				UHF_Function.UHF_XXX[1, 248] = 0x00;
			}

			return Str;
		}
		/// <summary>
		/// "AUTO" writes a zero flag and zero value at UHF_XXX[1, 250..251] and returns 0. Any
		/// other text sets the flag to 1 and stores the parsed number at 251. byte.Parse throws on
		/// non-numeric text or values above 255.
		/// </summary>
		private byte Swap_UHF_G2_ValueQ(string TxtStr)                   //QQQ_Y_CC
		{
             byte Str = 0;

			if (TxtStr == "AUTO" || TxtStr == "*AUTO")
			{
				UHF_Function.UHF_XXX[1, 250] = 0x00;
				UHF_Function.UHF_XXX[1, 251] = 0x00;
			}

			else
			{
				UHF_Function.UHF_XXX[1, 250] = 0x01;
				Str = byte.Parse(TxtStr);
				UHF_Function.UHF_XXX[1, 251] = Str;
			}

			return Str;
		}
		/// <summary>
		/// Modes 1..3 map to 0x31..0x33; unmatched text returns 0x30.
		/// </summary>
		private byte Swap_UHF_F2_Mode(string TxtStr)                   //QQQ_Y_CC
		{
             byte Str = 0x30;

			if (TxtStr == "Mode 1 (Single)" || TxtStr == "*Mode 1 (Single)")
				Str = 0x31;
			else if (TxtStr == "Mode 2 (Double)" || TxtStr == "*Mode 2 (Double)")
				Str = 0x32;
			else if (TxtStr == "Mode 3 (Range)" || TxtStr == "*Mode 3 (Range)")
				Str = 0x33;

			return Str;
		}
		/// <summary>
		/// Only "Not match" yields 0x31; every other text yields 0x30.
		/// </summary>
		private byte Swap_UHF_F2_Conditions(string TxtStr)                   //QQQ_Y_CC
		{
             byte Str = 0x30;

			if (TxtStr == "Not match" || TxtStr == "*Not match")
				Str = 0x31;

			return Str;
		}
		/// <summary>
		/// The empty label (LanguageCollectStr[286]) and "Disable" both return 0, and "Unlimited"
		/// returns 255. Any other text is read as seconds after stripping "*" and " sec". Values
		/// strictly between 0 and 1 become tenths: "0.5 sec" gives 5. Other values become z*2+4,
		/// truncated: "3 sec" gives 10 and "1 sec" gives 6.
		/// </summary>
		private byte Swap_DecimalPoint(string TxtStr)
		{ //QQQ_Y_CC_DecimalPoint
             byte Str = 0;

			if (TxtStr == MyParameter.LanguageCollectStr[286] || TxtStr == "*" + MyParameter.LanguageCollectStr[286])		//EMPTY
			{
			}

			else if (TxtStr == "Disable" || TxtStr == "*Disable")
			{
			}

			else if (TxtStr == "Unlimited" || TxtStr == "*Unlimited")
				Str = 255;

			else
			{
				// An empty string reaching this branch makes Substring(0, 1) throw
				// ArgumentOutOfRangeException.
				if (TxtStr.Substring(0, 1) == "*")
					TxtStr = TxtStr.Substring(1, TxtStr.Length - 1);
				if (TxtStr.Length > 4 && TxtStr.Substring(TxtStr.Length - 4, 4) == " sec")
					TxtStr = TxtStr.Substring(0, TxtStr.Length - 4);

				float z = float.Parse(TxtStr);
				if (z > 0F && z < 1F)
					Str = (byte)(z * 10F);
				else
					Str = (byte)(z * 2 + 4);
			}

			return Str;
		}
		/// <summary>
		/// The checks run in this order: "Disable" and the empty label return 0, "Unlimited"
		/// returns 255, and anything else is parsed as a number after its unit suffix is removed.
		/// The 0x30 offset below is applied to all three outcomes.
		/// </summary>
		private byte Swap_NumberTxt(string TxtStr)	//QQQ_Y_CC_NumberTxt
		{
             byte Str = 0;

			if (TxtStr == "Disable" || TxtStr == "*Disable")
			{
			}

			else if (TxtStr == MyParameter.LanguageCollectStr[286] || TxtStr == "*" + MyParameter.LanguageCollectStr[286])	//EMPTY
			{
			}

			else if (TxtStr == "Unlimited" || TxtStr == "*Unlimited")
				Str = 255;

			else
			{
				if (TxtStr.Substring(0, 1) == "*")
					TxtStr = TxtStr.Substring(1, TxtStr.Length - 1);

				// For tab 2, place 20 only, the level names Low/General/High/Increase map to
				// 21..24 and skip the numeric parsing, because Str is then non-zero.
				if (MyParameter.Check_Tab_Num == 2 && MyParameter.CheckTab_Place == 20)
				{
					if (TxtStr == "Low")
						Str = 21;
					else if (TxtStr == "General")
						Str = 22;
					else if (TxtStr == "High")
						Str = 23;
					else if (TxtStr == "Increase")
						Str = 24;
				}

				// A zero Str here means no level name matched, so the text must be numeric once
				// its suffix is removed.
				if (Str == 0)
				{
					if (TxtStr.Length > 4 && TxtStr.Substring(TxtStr.Length - 4, 4) == " sec")
						TxtStr = TxtStr.Substring(0, TxtStr.Length - 4);
					else if (TxtStr.Length > 4 && TxtStr.Substring(TxtStr.Length - 4, 4) == " num")
						TxtStr = TxtStr.Substring(0, TxtStr.Length - 4);
					else if (TxtStr.Length > 4 && TxtStr.Substring(TxtStr.Length - 4, 4) == " min")
						TxtStr = TxtStr.Substring(0, TxtStr.Length - 4);
					else if (TxtStr.Length > 3 && TxtStr.Substring(TxtStr.Length - 3, 3) == " ms")
					{
						// For item 27, four characters are removed instead of three, which also
						// drops the character just before " ms".
						if (Obj_ItemNumber == 27)
							TxtStr = TxtStr.Substring(0, TxtStr.Length - 4);
						else
							TxtStr = TxtStr.Substring(0, TxtStr.Length - 3);
					}
					// ushort.Parse throws on negative or non-numeric text and on values above
					// 65535. Values from 256 up are clamped to 255: "300 num" gives 255.
					ushort z = ushort.Parse(TxtStr);
					if (z > 255)
						z = 255;
					Str = (byte)z;
				}
			}
			// When DefaulfBegin is 0x30, the result is shifted into the ASCII digit range, so 5
			// becomes 0x35. Byte addition wraps, so 255 becomes 0x2F.
			if (DefaulfBegin == 0x30)
				Str += DefaulfBegin;

			return Str;
		}
		//[註7]
		private bool Check_FixedTxt()
		{
			// Returns true for item numbers 1..19 and 101..179. Zero, 20..100 and 180 or more
			// return false.
			if (Obj_ItemNumber > 0 && Obj_ItemNumber < 20)
				return true;
			else if (Obj_ItemNumber > 100 && Obj_ItemNumber < 180)
				return true;

			return false;
		}
		/// <summary>
		/// Check_Tab_Num selects the table: 1 MG, 2 MR, 3 MT, 4 MS, 5 MQ, 6 ME, 7 SQR, 8 MH, 9 UHF.
		/// For single-byte items it first copies the row-0 value into DefaulfParameter as a side
		/// effect. It then compares ItemPlaceLen consecutive slots from CheckTab_Place and returns
		/// false at the first slot that differs. It returns true when all slots match, when
		/// ItemPlaceLen is 0, or when the tab number is unknown.
		/// </summary>
		private bool CheckParameter()
		{
			 byte Str = 0;

			if (MyParameter.Check_Tab_Num == 1)
			{
				if (MyParameter.ItemPlaceLen == 1)
					DefaulfParameter = OBJ_Parameter.MG_XXX[0, MyParameter.CheckTab_Place];

				for (Str = 0; Str < MyParameter.ItemPlaceLen; Str++)
					if (OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place + Str] != OBJ_Parameter.MG_XXX[0, MyParameter.CheckTab_Place + Str])
						return false;
			}
			else if (MyParameter.Check_Tab_Num == 2)
			{
				if (MyParameter.ItemPlaceLen == 1)
					DefaulfParameter = OBJ_Parameter.MR_XXX[0, MyParameter.CheckTab_Place];

				for (Str = 0; Str < MyParameter.ItemPlaceLen; Str++)
					if (OBJ_Parameter.MR_XXX[3, MyParameter.CheckTab_Place + Str] != OBJ_Parameter.MR_XXX[0, MyParameter.CheckTab_Place + Str])
						return false;
			}
			else if (MyParameter.Check_Tab_Num == 3)
			{
				if (MyParameter.ItemPlaceLen == 1)
					DefaulfParameter = OBJ_Parameter.MT_XXX[0, MyParameter.CheckTab_Place];

				for (Str = 0; Str < MyParameter.ItemPlaceLen; Str++)
					if (OBJ_Parameter.MT_XXX[3, MyParameter.CheckTab_Place + Str] != OBJ_Parameter.MT_XXX[0, MyParameter.CheckTab_Place + Str])
						return false;
			}
			else if (MyParameter.Check_Tab_Num == 8)
			{
				if (MyParameter.ItemPlaceLen == 1)
					DefaulfParameter = OBJ_Parameter.MH_XXX[0, MyParameter.CheckTab_Place];

				for (Str = 0; Str < MyParameter.ItemPlaceLen; Str++)
					if (OBJ_Parameter.MH_XXX[3, MyParameter.CheckTab_Place + Str] != OBJ_Parameter.MH_XXX[0, MyParameter.CheckTab_Place + Str])
						return false;
			}
			else if (MyParameter.Check_Tab_Num == 5)
			{
				if (MyParameter.ItemPlaceLen == 1)
					DefaulfParameter = OBJ_Parameter.MQ_XXX[0, MyParameter.CheckTab_Place];

				for (Str = 0; Str < MyParameter.ItemPlaceLen; Str++)
					if (OBJ_Parameter.MQ_XXX[3, MyParameter.CheckTab_Place + Str] != OBJ_Parameter.MQ_XXX[0, MyParameter.CheckTab_Place + Str])
						return false;
			}
			else if (MyParameter.Check_Tab_Num == 4)
			{
				// MS_XXX and SQR_XXX are three-dimensional, so their consecutive slots run along
				// the last index, starting at CheckTab_Index under a fixed place.
				if (MyParameter.ItemPlaceLen == 1)
                    DefaulfParameter = OBJ_Parameter.MS_XXX[0, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index];
                
				for (Str = 0; Str < MyParameter.ItemPlaceLen; Str++)
                    if (OBJ_Parameter.MS_XXX[3, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index + Str] !=
                        OBJ_Parameter.MS_XXX[0, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index + Str])
						return false;
			}
            else if (MyParameter.Check_Tab_Num == 7)
            {
                if (MyParameter.ItemPlaceLen == 1)
                    DefaulfParameter = OBJ_Parameter.SQR_XXX[0, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index];

                for (Str = 0; Str < MyParameter.ItemPlaceLen; Str++)
                    if (OBJ_Parameter.SQR_XXX[3, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index + Str] !=
                        OBJ_Parameter.SQR_XXX[0, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index + Str])
                        return false;
            }
            else if (MyParameter.Check_Tab_Num == 6)
			{
				if (MyParameter.ItemPlaceLen == 1)
					DefaulfParameter = OBJ_Parameter.ME_XXX[0, MyParameter.CheckTab_Place];

				for (Str = 0; Str < MyParameter.ItemPlaceLen; Str++)
					if (OBJ_Parameter.ME_XXX[3, MyParameter.CheckTab_Place + Str] != OBJ_Parameter.ME_XXX[0, MyParameter.CheckTab_Place + Str])
						return false;
			}
			else if (MyParameter.Check_Tab_Num == 9)
			{
				// The UHF table compares row 1 with row 0; the other tables compare row 3 with row
				// 0.
				if (MyParameter.ItemPlaceLen == 1)
					DefaulfParameter = UHF_Function.UHF_XXX[0, MyParameter.CheckTab_Place];

				for (Str = 0; Str < MyParameter.ItemPlaceLen; Str++)
					if (UHF_Function.UHF_XXX[1, MyParameter.CheckTab_Place + Str] != UHF_Function.UHF_XXX[0, MyParameter.CheckTab_Place + Str])
						return false;
			}

			return true;
		}
	
		/// <summary>
		/// Returns its argument unchanged.
		/// </summary>
		private string TextShow(string Shows)
		{
			return Shows;
		}
		/// <summary>
		/// Detaches every handler this class subscribes, then disposes the combo box and removes it
		/// from the list view. Removing a freshly created delegate works because delegate equality
		/// compares the target and the method. LVI_Place runs only when the list view has a focused
		/// row, receiving that row's index.
		/// </summary>
		private void ColseObjComboBox()
		{
			MyParameter.ObjComboBox.Leave -= new System.EventHandler(ObjComboBox_Leave);
			MyParameter.ObjComboBox.KeyDown -= new System.Windows.Forms.KeyEventHandler(ObjComboBox_KeyDown);
			MyParameter.ObjComboBox.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(ObjComboBox_KeyPress);
			MyParameter.ObjComboBox.TextChanged -= new System.EventHandler(ObjComboBox_TextChanged);
			MyParameter.ObjComboBox.DropDown -= new System.EventHandler(ObjComboBox_DropDown);
			MyParameter.ObjComboBox.DropDownClosed -= new EventHandler(this.ObjComboBox_DropDownClosed);

			MyParameter.ObjComboBox.MouseClick -= new System.Windows.Forms.MouseEventHandler(ObjComboBox_MouseClick);
			MyParameter.ObjComboBox.Dispose();
			this.ObjListView.Controls.Remove(MyParameter.ObjComboBox);
			if (this.ObjListView.FocusedItem != null)
				LVI_Place(this.ObjListView.FocusedItem.Index);
		}
		/// <summary>
		/// While KeyInputState is set, every key marks KeyInputChanged. Otherwise only Up (38),
		/// Down (40), Enter (13) and Escape (27) pass and mark a change; every other key is flagged
		/// as handled.
		/// </summary>
		private void ObjComboBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (KeyInputState)
				KeyInputChanged = true;
			else if (e.KeyValue != 38 && e.KeyValue != 40 && e.KeyValue != 13 && e.KeyValue != 27)
				e.Handled = true;
			else
				KeyInputChanged = true;
		}
	}
}
