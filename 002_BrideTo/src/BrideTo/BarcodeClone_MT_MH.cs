/*
 * Turns the MT and MH parameter tables into clone output: readable lines appended to ShowCloneText
 * and a brace-wrapped write command appended to TextClone. Each clone method walks row 4 of its
 * table, where a cell equal to 1 flags an item. A flagged item is always queued in a blSend slot,
 * but its summary line is added, and blUSe set, only when ShowOrder.MatchParameter reports a match
 * for it. Only when at least one flagged item matched does the method build the command, emitting
 * every queued item as "NN,value;" from row 3 values in ascending code order, then dropping the
 * last semicolon. The MH path first asks CheckMH_NoRun whether to skip, and the Check_MH helpers
 * count a multi-cell item as matched when any of its cells matches.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace BrideTo
{
	public partial class BarcodeClone : Form
	{
		/// <summary>
		/// Builds the summary and the "{MTA00W...}" command for table 3 (MT_XXX), then may add the
		/// "{M ASKW...}" command receipt from MQ_XXX when the MT command was built.
		/// </summary>
		private void Clone_MT_Others(byte Mode)
		{
		 // Slot i stands for send code i+1; slots 0 to 25 are used. Slot numbers fall behind
		 // column numbers because columns that hold the second cell of an item are skipped.
		 bool[] blSend=new bool[30];
		 bool blUSe=false;
		 byte bIndex;
			for(bIndex=0; bIndex<30; bIndex++)
			{
				blSend[bIndex]=false;
			}
			// Row 4 holds the include flags and row 3 the values. The last MatchParameter argument
			// equals the number of cells the item spans here: 1 for most, 2 for power-off and
			// capacity, and 11 for the scanner name.
			if(OBJ_Parameter.MT_XXX[4,0]==1)
			{
				if(ShowOrder.MatchParameter(3,0,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Beep Tone : "+ShowOrder.Show_MT001_BeepTone()+"\r\n";
				}
				blSend[0]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,1]==1)
			{
				if(ShowOrder.MatchParameter(3,1,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Beep Mode : "+ShowOrder.Show_MT002_BeepMode()+"\r\n";
				}
				blSend[1]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,2]==1)
			{
				if(ShowOrder.MatchParameter(3,2,0,1))
				{
					blUSe=true;
					// The stored value is shown with a zero appended, so 5 reads "50 ms", while
					// code 03 sends the raw 5.
					ShowCloneText=ShowCloneText+"   Good Read Beep Duration : "+OBJ_Parameter.MT_XXX[3,2].ToString()+"0"+" ms"+"\r\n";
				}
				blSend[2]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,3]==1)
			{
				if(ShowOrder.MatchParameter(3,3,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Good Read LED Indicator : "+ShowOrder.Show_Item(3,3,0,1)+"\r\n";
				}
				blSend[3]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,4]==1)
			{
				if(ShowOrder.MatchParameter(3,4,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Anti-Sunlight : "+ShowOrder.Show_Item(3,4,0,2)+"\r\n";
				}
				blSend[4]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,5]==1)
			{
				if(ShowOrder.MatchParameter(3,5,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Vibration : "+ShowOrder.Show_Item(3,5,0,2)+"\r\n";
				}
				blSend[5]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,6]==1)
			{
				// Power-off timeout spans columns 6 and 7. Both are sent together under code 07,
				// so column 7 has no flag check of its own.
				if(ShowOrder.MatchParameter(3,6,0,2))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Power-off Timeout (mm:ss) : "+ShowOrder.Show_MT007_PowerAutoOff()+"\r\n";
				}
				blSend[6]=true;
			}
			// Column 8 goes to slot 7 and code 08. From here on, slot and column no longer agree.
			if(OBJ_Parameter.MT_XXX[4,8]==1)
			{
				if(ShowOrder.MatchParameter(3,8,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Wait Timeout : "+ShowOrder.Show_ConversionTime(3,8,0,0)+"\r\n";
				}
				blSend[7]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,9]==1)
			{
				// Capacity spans columns 9 and 10, sent as one four-digit hex value under code 09,
				// so column 10 is skipped.
				if(ShowOrder.MatchParameter(3,9,0,2))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Temporary Capacity : "+ShowOrder.Swap_Len(3,9,0,2)+"\r\n";
				}
				blSend[8]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,11]==1)
			{
				if(ShowOrder.MatchParameter(3,11,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Negative Barcode : "+ShowOrder.Show_Item(3,11,0,12)+"\r\n";
				}
				blSend[9]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,12]==1)
			{
				if(ShowOrder.MatchParameter(3,12,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Inverse Barcode : "+ShowOrder.Show_Item(3,12,0,13)+"\r\n";
				}
				blSend[10]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,13]==1)
			{
				if(ShowOrder.MatchParameter(3,13,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   LED Illumination : "+ShowOrder.Show_Item(3,13,0,2)+"\r\n";
				}
				blSend[11]=true;
			}
			// Column 14 has no summary line and never sets blUSe. The clock item (code 13) is
			// therefore sent only when some other item matched.
			if(OBJ_Parameter.MT_XXX[4,14]==1)
			{
				blSend[12]=true;
			}
			// Columns 15 to 25 are not read here. Column 26 maps to slot 13 and code 14.
			if(OBJ_Parameter.MT_XXX[4,26]==1)
			{
				if(ShowOrder.MatchParameter(3,26,0,1))
				{
					blUSe=true;
    			ShowCloneText=ShowCloneText+"   iOS Hotkey : "+ShowOrder.Show_Item(3,26,0,2)+"\r\n";
				}
				blSend[13]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,27]==1)
			{
				if(ShowOrder.MatchParameter(3,27,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Setup Code : "+ShowOrder.Show_Item(3,27,0,2)+"\r\n";
				}
				blSend[14]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,28]==1)
			{
				if(ShowOrder.MatchParameter(3,28,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Bypass Mode Timeout : "+ShowOrder.Show_ConversionTime(3,28,0,3)+"\r\n";
				}
				blSend[15]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,29]==1)
			{
				if(ShowOrder.MatchParameter(3,29,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Enable Module Set code : "+ShowOrder.Show_Item(3,29,0,1)+"\r\n";
				}
				blSend[16]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,30]==1)
			{
				if(ShowOrder.MatchParameter(3,30,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Enable Shutter : "+ShowOrder.Show_Item(3,30,0,1)+"\r\n";
				}
				blSend[17]=true;
			}
    		if(OBJ_Parameter.MT_XXX[4,31]==1)
			{
				if(ShowOrder.MatchParameter(3,31,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Touch Mode : "+ShowOrder.Show_MT019_TouchMode()+"\r\n";
				}
				blSend[18]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,32]==1)
			{
				// The name spans columns 32 to 42: column 32 holds the length and 33 onward the
				// characters, hence the count of 11. The next flagged column is 43.
				if(ShowOrder.MatchParameter(3,32,0,11))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Scanner Name : "+ShowOrder.ListStrShow(3,33,0,10,2)+"\r\n";
				}
				blSend[19]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,43]==1)
			{
				if(ShowOrder.MatchParameter(3,43,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   HID OS-Type : "+ShowOrder.Show_MT021_OS_Type()+"\r\n";
				}
				blSend[20]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,44]==1)
			{
				if(ShowOrder.MatchParameter(3,44,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   CR+LF Converts to CR : "+ShowOrder.Show_Item(3,44,0,2)+"\r\n";
				}
				blSend[21]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,45]==1)
			{
				// The pause item spans columns 45 and 46 and counts as matched if either cell
				// matches. The column 46 value is shown times ten, like the beep duration.
				if(ShowOrder.MatchParameter(3,45,0,1) || ShowOrder.MatchParameter(3,46,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   HID Output Pause(0x81) : "+ShowOrder.Show_Item(3,44,0,2)+" - ";
					ShowCloneText=ShowCloneText+OBJ_Parameter.MT_XXX[3,46].ToString()+"0 ms\r\n";
				}
				blSend[22]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,47]==1)
			{
				if(ShowOrder.MatchParameter(3,47,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Num Lock LED Auto : "+ShowOrder.Show_Item(3,47,0,1)+"\r\n";
				}
				blSend[23]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,48]==1)
			{
				if(ShowOrder.MatchParameter(3,48,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Code Page CMD : "+ShowOrder.Show_Item(3,48,0,2)+"\r\n";
				}
				blSend[24]=true;
			}
			if(OBJ_Parameter.MT_XXX[4,49]==1)
			{
				if(ShowOrder.MatchParameter(3,49,0,1))
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Command settings : "+ShowOrder.Show_Item(3,49,0,2)+"\r\n";
				}
				blSend[25]=true;
			}

			// Nothing is written unless at least one flagged item matched. Once something matched,
			// every flagged item is sent, matched or not.
			if(blUSe==true)
			{
			 string SendString="";
				if(blSend[0]==true)
				{
					SendString=SendString+"01,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,0])+";";
				}
				if(blSend[1]==true)
				{
					SendString=SendString+"02,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,1])+";";
				}
				if(blSend[2]==true)
				{
					// Unlike most items, the duration is sent as a plain decimal number rather
					// than through ByteString.
					SendString=SendString+"03,"+OBJ_Parameter.MT_XXX[3,2].ToString()+";";
				}
				if(blSend[3]==true)
				{
					SendString=SendString+"04,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,3])+";";
				}
				if(blSend[4]==true)
				{
					SendString=SendString+"05,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,4])+";";
				}
				if(blSend[5]==true)
				{
					SendString=SendString+"06,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,5])+";";
				}
				if(blSend[6]==true)
				{
					// Code 07 carries both cells as decimals separated by a comma, e.g. 2 and 30
					// give "07,2,30;".
					SendString=SendString+"07,"+OBJ_Parameter.MT_XXX[3,6].ToString()+",";
					SendString=SendString+OBJ_Parameter.MT_XXX[3,7].ToString()+";";
				}
				if(blSend[7]==true)
				{
					SendString=SendString+"08,"+OBJ_Parameter.MT_XXX[3,8].ToString("0")+";";
				}
				if(blSend[8]==true)
				{
					// Each cell becomes two uppercase hex digits, joined with no comma, so 0x01
					// and 0x2C give "09,012C;".
					SendString=SendString+"09,"+Convert.ToString(OBJ_Parameter.MT_XXX[3,9],16).PadLeft(2,'0').ToUpper();
					SendString=SendString+Convert.ToString(OBJ_Parameter.MT_XXX[3,10],16).PadLeft(2,'0').ToUpper()+";";
				}
				if(blSend[9]==true)
				{
					SendString=SendString+"10,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,11])+";";
				}
				if(blSend[10]==true)
				{
					SendString=SendString+"11,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,12])+";";
				}
				if(blSend[11]==true)
				{
					SendString=SendString+"12,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,13])+";";
				}
				if(blSend[12]==true)
				{
					// The host clock is sent as twelve digits YYMMDDhhmmss. The year is cut to its
					// last two digits by Substring(2,2), and every other field is zero-padded to
					// two digits.
					SendString+="13,";
			 		SendString+=DateTime.Now.Year.ToString().Substring(2,2);
					SendString+=DateTime.Now.Month.ToString().PadLeft(2,'0');
					SendString+=DateTime.Now.Day.ToString().PadLeft(2,'0');
					SendString+=DateTime.Now.Hour.ToString().PadLeft(2,'0');
					SendString+=DateTime.Now.Minute.ToString().PadLeft(2,'0');
					SendString+=DateTime.Now.Second.ToString().PadLeft(2,'0')+";";
				}
				if(blSend[13]==true)
				{
					SendString=SendString+"14,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,26])+";";
				}
				if(blSend[14]==true)
				{
					SendString=SendString+"15,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,27])+";";
				}
				if(blSend[15]==true)
				{
					SendString=SendString+"16,"+OBJ_Parameter.MT_XXX[3,28].ToString("0")+";";
				}
				if(blSend[16]==true)
				{
					SendString=SendString+"17,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,29])+";";
				}
				if(blSend[17]==true)
				{
					SendString=SendString+"18,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,30])+";";
				}
				if(blSend[18]==true)
				{
					SendString=SendString+"19,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,31])+";";
				}
				if(blSend[19]==true)
				{
					// The length cell is sent in decimal, then that many cells starting at column
					// 33. A length of 3 emits cells 33, 34 and 35 back to back after "20,3,".
					SendString=SendString+"20,"+OBJ_Parameter.MT_XXX[3,32].ToString()+",";
					for(bIndex=1; bIndex<=OBJ_Parameter.MT_XXX[3,32]; bIndex++)
					{
						SendString+=MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,32+bIndex]);
					}
					SendString+=";";
				}
				if(blSend[20]==true)
				{
					SendString=SendString+"21,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,43])+";";
				}
				if(blSend[21]==true)
				{
					SendString=SendString+"22,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,44])+";";
				}
				if(blSend[22]==true)
				{
					// The pause flag goes through ByteString and the pause time as a decimal,
					// separated by a comma.
					SendString=SendString+"23,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,45])+",";
					SendString=SendString+OBJ_Parameter.MT_XXX[3,46].ToString()+";";
				}
				if(blSend[23]==true)
				{
					SendString=SendString+"24,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,47])+";";
				}
				if(blSend[24]==true)
				{
					SendString=SendString+"25,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,48])+";";
				}
				if(blSend[25]==true)
				{
					SendString=SendString+"26,"+MyParameter.ByteString(OBJ_Parameter.MT_XXX[3,49])+";";
				}

 				// The last character is always the trailing ';', which is removed before wrapping.
 				// For example, "03,5;08,3;" becomes "{MTA00W03,5;08,3}".
 				if(SendString.Length>0)
				{
    			TextClone=TextClone+"{MTA00W"+SendString.Substring(0,SendString.Length-1)+"}";
					// In debug mode the exact command text is echoed into the summary as well.
					if(MyParameter.blWin_DebugShow==true) ShowCloneText=ShowCloneText+"   {MTA00W"+SendString.Substring(0,SendString.Length-1)+"}\r\n";
				}
				// The receipt command is only reachable inside the blUSe branch, so it never goes
				// out without an MT command before it.
				if(ShowOrder.CheckRunParameter(5,0,0)==true)
				{
					if(ShowOrder.MatchParameter(5,0,0,1)==true)
					{
						TextClone=TextClone+"{M ASKW"+MyParameter.ByteString(OBJ_Parameter.MQ_XXX[3,0])+"}";
						ShowCloneText=ShowCloneText+"   Command Receipt : "+ShowOrder.Show_Item(5,0,0,3)+"\r\n";
						if(MyParameter.blWin_DebugShow==true) ShowCloneText=ShowCloneText+"   {M ASKW"+MyParameter.ByteString(OBJ_Parameter.MQ_XXX[3,0])+"}\r\n";
					}
				}
			}
		}


		/// <summary>
		/// Returns true when the MH clone should be skipped. If CheckRunParameter(8,0,0) holds, the
		/// clone always runs. Otherwise it is skipped only in Mode 2 when M_EzU_Vers does not start
		/// with "SM3-m-".
		/// </summary>
		private bool CheckMH_NoRun(byte Mode)
		{
			if(ShowOrder.CheckRunParameter(8,0,0)==true)
			{
				return false;
			}
			else if(Mode==2 && MyParameter.M_EzU_Vers.Substring(0,6)!="SM3-m-") return true;
			else return false;
		}

		/// <summary>
		/// Item 3 spans columns 2 to 5. This returns true if any of those four cells matches, so
		/// all four summary lines and the whole code 03 group go together.
		/// </summary>
		private bool Check_MH003()
		{
			if(ShowOrder.MatchParameter(8,2,0,1)==true) return true;
			else if(ShowOrder.MatchParameter(8,3,0,1)==true) return true;
			else if(ShowOrder.MatchParameter(8,4,0,1)==true) return true;
			else if(ShowOrder.MatchParameter(8,5,0,1)==true) return true;
			else return false;
		}

		/// <summary>
		/// Item 4 spans columns 6 and 7 and counts as matched if either one matches.
		/// </summary>
		private bool Check_MH004()
		{
			if(ShowOrder.MatchParameter(8,6,0,1)==true) return true;
			else if(ShowOrder.MatchParameter(8,7,0,1)==true) return true;
			else return false;
		}

		/// <summary>
		/// Item 5 spans columns 8 to 10 and counts as matched if any one of them matches.
		/// </summary>
		private bool Check_MH005()
		{
			if(ShowOrder.MatchParameter(8,8,0,1)==true) return true;
			else if(ShowOrder.MatchParameter(8,9,0,1)==true) return true;
			else if(ShowOrder.MatchParameter(8,10,0,1)==true) return true;
			else return false;
		}

		/// <summary>
		/// Item 6 holds two two-cell values, at columns 11–12 and 13–14, hence the count of 2 for
		/// each check.
		/// </summary>
		private bool Check_MH006()
		{
			if(ShowOrder.MatchParameter(8,11,0,2)==true) return true;
			else if(ShowOrder.MatchParameter(8,13,0,2)==true) return true;
			else return false;
		}

		/// <summary>
		/// Item 9 spans columns 17 and 18 (session and delay time).
		/// </summary>
		private bool Check_MH009()
		{
			if(ShowOrder.MatchParameter(8,17,0,1)==true) return true;
			else if(ShowOrder.MatchParameter(8,18,0,1)==true) return true;
			else return false;
		}

		/// <summary>
		/// Item 11 spans columns 20 and 21 (tag name data and prefix).
		/// </summary>
		private bool Check_MH011()
		{
			if(ShowOrder.MatchParameter(8,20,0,1)==true) return true;
			else if(ShowOrder.MatchParameter(8,21,0,1)==true) return true;
			else return false;
		}
       
		/// <summary>
		/// Item 13 spans columns 22 to 25 (AFI and DSFID data and prefix).
		/// </summary>
		private bool Check_MH013()
		{
			if(ShowOrder.MatchParameter(8,22,0,1)==true) return true;
			else if(ShowOrder.MatchParameter(8,23,0,1)==true) return true;
			else if(ShowOrder.MatchParameter(8,24,0,1)==true) return true;
			else if(ShowOrder.MatchParameter(8,25,0,1)==true) return true;
			else return false;
		}


		/// <summary>
		/// Builds the summary and the "{MHA00W...}" command from table 8 (MH_XXX), using the same
		/// flag, match and send pattern as the MT method. It adds no receipt command.
		/// </summary>
		private void Clone_MH_RFID(byte Mode)
		{
		 bool[] blSend=new bool[20];
		 bool blUSe=false;
		 byte bIndex;
			// The skip test runs before any text is added, so a skipped clone leaves both
			// ShowCloneText and TextClone untouched.
			if(CheckMH_NoRun(Mode)==true) return;

			for(bIndex=0; bIndex<20; bIndex++)
			{
				blSend[bIndex]=false;
			}
			if(OBJ_Parameter.MH_XXX[4,0]==1)
			{
				if(ShowOrder.MatchParameter(8,0,0,1)==true)
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Operation Mode : "+ShowOrder.Show_MH001_OperationMode()+"\r\n";
				}
				blSend[0]=true;
			}
			if(OBJ_Parameter.MH_XXX[4,1]==1)
			{
				if(ShowOrder.MatchParameter(8,1,0,1)==true)
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Tag Info : "+ShowOrder.Show_MH002_TagInfo()+"\r\n";
				}
				blSend[1]=true;
			}
			// Columns 2 to 5 go into slot 2 and are sent as code 03 with four comma-separated
			// values.
			if(OBJ_Parameter.MH_XXX[4,2]==1)
			{
				if(Check_MH003()==true)
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Tag-14443A : "+ShowOrder.Show_Item(8,2,0,2)+"\r\n";
					ShowCloneText=ShowCloneText+"   Tag-15693 : "+ShowOrder.Show_Item(8,3,0,2)+"\r\n";
					ShowCloneText=ShowCloneText+"   Tag-14443B : "+ShowOrder.Show_Item(8,4,0,2)+"\r\n";
					ShowCloneText=ShowCloneText+"   Tag-Other : "+ShowOrder.Show_Item(8,5,0,2)+"\r\n";
				}
				blSend[2]=true;
			}
			if(OBJ_Parameter.MH_XXX[4,6]==1)
			{
				if(Check_MH004()==true)
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Out UID Data : "+ShowOrder.Show_Item(8,6,0,1)+"\r\n";
					ShowCloneText=ShowCloneText+"   Out UID Prefix : "+ShowOrder.Show_Item(8,7,0,1)+"\r\n";
				}
				blSend[3]=true;
			}
			if(OBJ_Parameter.MH_XXX[4,8]==1)
			{
				if(Check_MH005()==true)
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Data Block Output : "+ShowOrder.Show_Item(8,8,0,2)+"\r\n";
					ShowCloneText=ShowCloneText+"   Out Total Block : "+ShowOrder.Show_Item(8,9,0,2)+"\r\n";
					ShowCloneText=ShowCloneText+"   Out Block Number Prefix : "+ShowOrder.Show_Item(8,10,0,2)+"\r\n";
				}
				blSend[4]=true;
			}
			// The starting pointer and data length are each two cells. They are shown with
			// Swap_Len and sent as two decimals under code 06.
			if(OBJ_Parameter.MH_XXX[4,11]==1)
			{
				if(Check_MH006()==true)
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Starting Pointer : "+ShowOrder.Swap_Len(8,11,0,2)+"\r\n";
					ShowCloneText=ShowCloneText+"   Data Length : "+ShowOrder.Swap_Len(8,13,0,2)+"\r\n";
				}
				blSend[5]=true;
			}
			if(OBJ_Parameter.MH_XXX[4,15]==1)
			{
				if(ShowOrder.MatchParameter(8,15,0,1)==true)
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Out UID Format : "+ShowOrder.Show_MH007_UID_Format(15)+"\r\n";
				}
				blSend[6]=true;
			}
			if(OBJ_Parameter.MH_XXX[4,16]==1)
			{
				if(ShowOrder.MatchParameter(8,16,0,1)==true)
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Out UID-Type : "+ShowOrder.Show_MH008_UID_Type()+"\r\n";
				}
				blSend[7]=true;
			}
			if(OBJ_Parameter.MH_XXX[4,17]==1)
			{
				if(Check_MH009()==true)
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Session Time : "+ShowOrder.Show_ConversionTime(8,17,0,4)+"\r\n";
					ShowCloneText=ShowCloneText+"   Delay Time : "+ShowOrder.Show_ConversionTime(8,18,0,4)+"\r\n";
				}
				blSend[8]=true;
			}
			if(OBJ_Parameter.MH_XXX[4,19]==1)
			{
				if(ShowOrder.MatchParameter(8,19,0,1)==true)
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Field Separator : "+ShowOrder.ListStrShow(8,19,0,1,0)+"\r\n";
				}
				blSend[9]=true;
			}
			if(OBJ_Parameter.MH_XXX[4,20]==1)
			{
				if(Check_MH011()==true)
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Out Tag Name Data : "+ShowOrder.Show_Item(8,20,0,1)+"\r\n";
					ShowCloneText=ShowCloneText+"   Out Tag Name Prefix : "+ShowOrder.Show_Item(8,21,0,1)+"\r\n";
				}
				blSend[10]=true;
			}
			// Slot 11 is never set, so code 12 is never emitted. Columns 22 to 25 go to slot 12
			// and code 13.
			if(OBJ_Parameter.MH_XXX[4,22]==1)
			{
				if(Check_MH013()==true)
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Out AFI Data : "+ShowOrder.Show_Item(8,22,0,1)+"\r\n";
					ShowCloneText=ShowCloneText+"   Out AFI Prefix : "+ShowOrder.Show_Item(8,23,0,1)+"\r\n";
					ShowCloneText=ShowCloneText+"   Out DSFID Data : "+ShowOrder.Show_Item(8,24,0,1)+"\r\n";
					ShowCloneText=ShowCloneText+"   Out DSFID Prefix : "+ShowOrder.Show_Item(8,25,0,1)+"\r\n";
				}
				blSend[12]=true;
			}
			if(OBJ_Parameter.MH_XXX[4,26]==1)
			{
				if(ShowOrder.MatchParameter(8,26,0,1)==true)
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Out Data Content : "+ShowOrder.Show_MH014_DB_converts()+"\r\n";
				}
				blSend[13]=true;
			}
			if(OBJ_Parameter.MH_XXX[4,27]==1)
			{
				if(ShowOrder.MatchParameter(8,27,0,1)==true)
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Out UTF-8 Format : "+ShowOrder.Show_Item(8,27,0,2)+"\r\n";
				}
				blSend[14]=true;
			}
			// Column 28 goes to slot 15, but it is sent under code 32, not 16.
			if(OBJ_Parameter.MH_XXX[4,28]==1)
			{
				if(ShowOrder.MatchParameter(8,28,0,1)==true)
				{
					blUSe=true;
					ShowCloneText=ShowCloneText+"   Data Block Format : "+ShowOrder.Show_MH007_UID_Format(28)+"\r\n";
				}
				blSend[15]=true;
			}


			if(blUSe==true)
			{
			 string SendString="";
				if(blSend[0]==true)
				{
					SendString=SendString+"01,"+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,0])+";";
				}
				if(blSend[1]==true)
				{
					SendString=SendString+"02,"+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,1])+";";
				}
				if(blSend[2]==true)
				{
					SendString=SendString+"03,"+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,2])+",";
					SendString=SendString+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,3])+",";
					SendString=SendString+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,4])+",";
					SendString=SendString+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,5])+";";
				}
				if(blSend[3]==true)
				{
					SendString=SendString+"04,"+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,6])+",";
					SendString=SendString+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,7])+";";
				}
				if(blSend[4]==true)
				{
					SendString=SendString+"05,"+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,8])+",";
					SendString=SendString+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,9])+",";
					SendString=SendString+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,10])+";";
				}
				if(blSend[5]==true)
				{
				 // Two cells are joined as high and low hex bytes and then read back as an
				 // unsigned 16-bit number. For example, 0x01 and 0x2C give "012C", which is 300,
				 // so the output is "06,300,".
				 string TempString="";
					TempString+=Convert.ToString(OBJ_Parameter.MH_XXX[3,11],16).PadLeft(2,'0').ToUpper();
					TempString+=Convert.ToString(OBJ_Parameter.MH_XXX[3,12],16).PadLeft(2,'0').ToUpper();
				 int fItem=Convert.ToUInt16(TempString,16);
				 	SendString=SendString+"06,"+fItem.ToString("0")+",";
					TempString=Convert.ToString(OBJ_Parameter.MH_XXX[3,13],16).PadLeft(2,'0').ToUpper();
					TempString+=Convert.ToString(OBJ_Parameter.MH_XXX[3,14],16).PadLeft(2,'0').ToUpper();
					fItem=Convert.ToUInt16(TempString,16);
					SendString=SendString+fItem.ToString("0")+";";
				}
				if(blSend[6]==true)
				{
					SendString=SendString+"07,"+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,15])+";";
				}
				if(blSend[7]==true)
				{
					SendString=SendString+"08,"+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,16])+";";
				}
				// Session and delay time are sent as plain decimals, separated by a comma.
				if(blSend[8]==true)
				{
					SendString=SendString+"09,"+OBJ_Parameter.MH_XXX[3,17].ToString("0")+",";
					SendString=SendString+OBJ_Parameter.MH_XXX[3,18].ToString("0")+";";
				}
				if(blSend[9]==true)
				{
					// The separator is sent as '#' plus two uppercase hex digits, e.g. 0x2C gives
					// "10,#2C;".
					SendString=SendString+"10,#"+Convert.ToString(OBJ_Parameter.MH_XXX[3,19],16).PadLeft(2,'0').ToUpper()+";";
				}
				if(blSend[10]==true)
				{
					SendString=SendString+"11,"+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,20])+",";
					SendString=SendString+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,21])+";";
				}
				if(blSend[12]==true)
				{
					SendString=SendString+"13,"+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,22])+",";
					SendString=SendString+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,23])+",";
					SendString=SendString+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,24])+",";
					SendString=SendString+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,25])+";";
				}
				if(blSend[13]==true)
				{
					SendString=SendString+"14,"+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,26])+";";
				}
				if(blSend[14]==true)
				{
					SendString=SendString+"15,"+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,27])+";";
				}
				if(blSend[15]==true)
				{
					SendString=SendString+"32,"+MyParameter.ByteString(OBJ_Parameter.MH_XXX[3,28])+";";
				}
								
 				// As in the MT method, the trailing ';' is dropped before the result is wrapped in
 				// braces and appended to TextClone.
 				if(SendString.Length>0)
				{
    			TextClone=TextClone+"{MHA00W"+SendString.Substring(0,SendString.Length-1)+"}";
					if(MyParameter.blWin_DebugShow==true) ShowCloneText=ShowCloneText+"   {MHA00W"+SendString.Substring(0,SendString.Length-1)+"}\r\n";
				}

			}
		}



    /// <summary>
    /// Returns true only for indexes 10, 11, 21, 22, 23, 24, 28, 32, 33 and 52, and false for every
    /// other value, including negatives.
    /// </summary>
    private bool IsMS004_CD(short bIndex)
		{
			if(bIndex==10 || bIndex==11)
			{
				return true;
			}
			else if(bIndex==21 || bIndex==22)
			{
				return true;
			}
			else if(bIndex==23 || bIndex==24)
			{
				return true;
			}
			else if(bIndex==28 || bIndex==52)
			{
				return true;
			}
			else if(bIndex==32 || bIndex==33)
			{
				return true;
			}
			else return false;
		}
	}
}
