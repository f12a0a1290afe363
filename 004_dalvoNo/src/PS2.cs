/*
 * Talks to a device through the native Ps2KbLib.dll using fixed 8-byte packets, mainly to read
 * back or write a 512-byte parameter block. Commands go out through Write, which pads them to 8
 * bytes, and replies come in through Read, with R_ACK checking for a fixed four-byte reply.
 * BeginLine opens the handle and handshakes with BIN. GetParameter then pulls the block in 128
 * four-byte pieces and verifies an XOR checksum, while SetParameter pushes it the same way and
 * finishes with END. The handle, buffers, write position and pending order are all static and
 * shared, so only one transfer should run at a time.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;
using CommonBase;
namespace dalvoNo
{
	public class PS2
	{
		//-------------------------------------------------------DLL--
		[DllImport("Ps2KbLib.dll", EntryPoint = "OpenPs2Kb", CharSet = CharSet.Auto)]
		private static extern int OpenPs2Kb();

		[DllImport("Ps2KbLib.dll", EntryPoint = "ReadPs2Kb", CharSet = CharSet.Auto)]
		private static extern short ReadPs2Kb(int hPs2Kb, [MarshalAs(UnmanagedType.LPArray, SizeConst = 8)] byte[] buffer, short size, short timeout);

		[DllImport("Ps2KbLib.dll", EntryPoint = "WritePs2Kb", CharSet = CharSet.Auto)]
		private static extern bool WritePs2Kb(int hPs2Kb, [MarshalAs(UnmanagedType.LPArray, SizeConst = 8)] byte[] buffer, short buffersize);

		[DllImport("Ps2KbLib.dll", EntryPoint = "ClosePs2Kb", CharSet = CharSet.Auto)]
		private static extern bool ClosePs2Kb(int hPs2Kb);

		/// <summary>
		/// Every read timeout is PortDelay * 500 passed through Convert.ToInt16. The default 6
		/// gives 3000; any value above 65 exceeds short range and makes those reads throw
		/// OverflowException.
		/// </summary>
		private static int PortDelay = 6;

		private static int S_Handle;

		/// <summary>
		/// Holds the order set by OrderSend for the next BIN. It keeps its contents between calls
		/// until OrderSend replaces it.
		/// </summary>
		private static byte[] SendOrder = new byte[8];
		private static byte SendLend = 0;

		//-------------------------------------------------------CORE
		private static byte[] rBuf = new byte[8];

		/// <summary>
		/// Shared 512-byte block: GetParameter fills it from the device, and SetParameter loads it
		/// before sending.
		/// </summary>
		private static byte[] rParameter = new byte[512];
		/// <summary>
		/// Next byte position in rParameter. R_Parameter and W_Parameter advance it by up to 4 per
		/// packet, and Progress reports from it.
		/// </summary>
		private static int sIndexP = 0;

		public static int SetDelay
		{
			set
			{
				PortDelay = value;
			}
		}

		public static int Open()
		{
			// Stores the handle for all later calls. A value below 1 is treated as failure here
			// and also by Write.
			S_Handle = OpenPs2Kb();
			if (S_Handle < 1)
			{
				MessageBox.Show("PS2開啟失敗!");
			}
			return S_Handle;
		}

		public static bool Close()
		{
			return ClosePs2Kb(S_Handle);
		}

		/// <summary>
		/// Pads the caller's array in place from sLen to index 7 with 0x7A, so the device always
		/// receives exactly 8 bytes. The call is refused when the array is longer than 8 or no
		/// handle is open.
		/// </summary>
		private static bool Write(byte[] DataS, short sLen)
		{
			if (DataS.Length > 8 || S_Handle < 1)
			{
				return false;
			}
			for (int i = sLen; i < 8; i = i + 1)
			{
				DataS[i] = 0x7A;
			}
			return WritePs2Kb(S_Handle, DataS, 8);
		}

		/// <summary>
		/// Turns one received code into a single hex-digit character. Codes the table does not list
		/// become "z", which callers treat as end of data.
		/// </summary>
		private static string Swap_PS2_Tab(short CharS)
		{
			if (CharS == 0x0B)
			{
				return "0";
			}
			else if (CharS == 0x1E)
			{
				return "A";
			}
			else if (CharS == 0x30)
			{
				return "B";
			}
			else if (CharS == 0x2E)
			{
				return "C";
			}
			else if (CharS == 0x20)
			{
				return "D";
			}
			else if (CharS == 0x12)
			{
				return "E";
			}
			else if (CharS == 0x21)
			{
				return "F";
			}
			else if (CharS == 0x25)
			{
				return "K";
			}
			else if (0x01 < CharS && CharS < 0x0B)
			{
				// Codes 0x02 to 0x0A become bytes 0x31 to 0x39 after adding 0x2F. For example,
				// 0x02 gives "1", which together with 0x0B giving "0" covers the digits.
				byte[] MyCharS = new byte[1];
				MyCharS[0] = Convert.ToByte(CharS + 0x2F);
				return System.Text.Encoding.Default.GetString(MyCharS);
			}
			else
			{
				return "z";
			}
		}

		/// <summary>
		/// Makes up to three native reads and returns how many bytes landed in oBuf, so a result
		/// below 8 means a short reply.
		/// </summary>
		private static short Read(byte[] oBuf, short Wait)
		{
			short S_Len;

			short sIndex = 0;
			for (int SS = 0; SS < 3; ++SS)
			{
				S_Len = ReadPs2Kb(S_Handle, rBuf, 8, Wait);
				// A full 8-byte read on an empty buffer is copied straight out. Otherwise partial
				// reads are appended until 8 bytes are held, and any bytes past 8 are dropped.
				if (S_Len == 8 && sIndex == 0)
				{
					for (short Lo = 0; Lo < S_Len; ++Lo)
					{
						oBuf[Lo] = rBuf[Lo];
					}
					return S_Len;
				}
				else if (0 < S_Len)
				{
					for (short Lo = 0; Lo < S_Len; ++Lo)
					{
						oBuf[sIndex++] = rBuf[Lo];

						if (sIndex == 8)
						{
							return sIndex;
						}
					}
				}
			}
			return sIndex;
		}

		private static bool R_ACK()
		{
			byte[] OrderC = new byte[8];
			// Needs a full 8-byte reply whose first four bytes match this fixed pattern. A timeout
			// or any other reply counts as no acknowledgement.
			if (Read(OrderC, Convert.ToInt16(PortDelay * 500)) != 8 || OrderC[0] != 0x1E || OrderC[1] != 0x2E || OrderC[2] != 0x25 || OrderC[3] != 0x2C)
			{
				return false;
			}
			return true;
		}

		private static bool BIN(bool rAsk)
		{
			// Sends the default three-byte order only when OrderSend has set nothing. The method
			// returns true only when rAsk is set and R_ACK confirms the write.
			if (SendLend == 0)
			{
				SendOrder[0] = 0x62;
				SendOrder[1] = 0x69;
				SendOrder[2] = 0x6E;
				SendLend = 3;
			}
			if (Write(SendOrder, SendLend))
			{
				if (rAsk && R_ACK())
				{
					return true;
				}
			}
			MessageBox.Show("PS2開始連線失敗!");
			return false;
		}

		public static bool END()
		{
			byte[] OrderC = new byte[8];
			OrderC[0] = 0x65;
			OrderC[1] = 0x6E;
			OrderC[2] = 0x64;
			return Write(OrderC, 3) && R_ACK();
		}

		private static bool W_ACK()
		{
			byte[] OrderC = new byte[8];
			OrderC[0] = 0x61;
			OrderC[1] = 0x63;
			OrderC[2] = 0x6B;
			return Write(OrderC, 3);
		}

		/// <summary>
		/// Decodes one 8-byte packet into up to four bytes. Each pair of hex characters from
		/// Swap_PS2_Tab becomes one byte stored at rParameter[sIndexP + xIndexP].
		/// </summary>
		private static int R_Parameter()
		{
			byte[] rData = new byte[8];


			short S_Len;
			short xIndexP = 0;
			S_Len = Read(rData, Convert.ToInt16(PortDelay * 500));
			if (S_Len == 8)
			{
				string temp = "";

				for (short i = 0; i < S_Len; ++i)
				{
					temp = temp + Swap_PS2_Tab(rData[i]);
					// A "z" at the start of a pair ends the packet early, before any further bytes
					// are stored.
					if (temp == "z")
					{
						break;
					}
					else if (temp.Length == 2)
					{
						rParameter[sIndexP + xIndexP] = Convert.ToByte(temp, 16);
						++xIndexP;
						temp = "";
					}
				}
				// On success it returns the new cumulative position. For example, 4 bytes read at
				// position 8 return 12, while 0 signals failure to GetParameter.
				if (0 < xIndexP)
				{
					sIndexP = sIndexP + xIndexP;
					return (sIndexP);
				}
			}
			return 0;
		}

		private static bool W_NAK()
		{
			byte[] OrderC = new byte[8];
			OrderC[0] = 0x6E;
			OrderC[1] = 0x61;
			OrderC[2] = 0x6B;
			return Write(OrderC, 3);
		}

		private static bool W_WIT()
		{
			byte[] OrderC = new byte[8];
			OrderC[0] = 0x77;
			OrderC[1] = 0x69;
			OrderC[2] = 0x74;
			return Write(OrderC, 3);
		}

		/// <summary>
		/// XORs all 512 bytes of rParameter and compares the result with the hex digits the device
		/// sends before a "z". It answers W_WIT on a match, or W_NAK and retries, up to three
		/// times.
		/// </summary>
		private static bool CheckSum()
		{
			byte[] OrderC = new byte[8];
			short S_Len;
			byte CheckSum = 0;
			for (int i = 0; i < 512; ++i)
			{
				CheckSum = Convert.ToByte(CheckSum ^ rParameter[i]);
			}
			for (int fL = 0; fL < 3; fL = fL + 1)
			{
				S_Len = Read(OrderC, Convert.ToInt16(PortDelay * 500));
				if (S_Len == 8)
				{
					string temp = "";
					string xSC = "";
					for (int i = 0; i < S_Len; ++i)
					{
						temp = Swap_PS2_Tab(OrderC[i]);
						if (temp == "z")
						{
							if (Convert.ToByte(xSC, 16) != CheckSum)
							{
								break;
							}
							return W_WIT();
						}
						else
						{
							xSC = xSC + temp;
						}
					}
				}
				W_NAK();
			}
			return false;
		}

		private static bool W_set()
		{
			byte[] OrderC = new byte[8];
			OrderC[0] = 0x73;
			OrderC[1] = 0x65;
			OrderC[2] = 0x74;
			return Write(OrderC, 3);
		}

		private static bool STX()
		{
			byte[] OrderC = new byte[8];
			OrderC[0] = 0x73;
			OrderC[1] = 0x74;
			OrderC[2] = 0x78;
			return Write(OrderC, 3) && R_ACK();
		}

		/// <summary>
		/// Sends rParameter[sIndexP..sIndexP+3] as eight hex-digit characters, each passed through
		/// mySwap.sByte. It advances sIndexP by 4 only after R_ACK, so 128 successful calls cover
		/// all 512 bytes.
		/// </summary>
		private static int W_Parameter()
		{
			byte[] OrderC = new byte[8];
			short S_Len = 0;
			string xST;
			int i = 0;
			while (i < 4)
			{
				xST = BitConverter.ToString(rParameter, sIndexP + i, 1);
				if (xST.Length > 1)
				{
					OrderC[S_Len] = mySwap.sByte(xST.Substring(0, 1));
					OrderC[S_Len + 1] = mySwap.sByte(xST.Substring(1, 1));
				}
				else
				{
					OrderC[S_Len] = 0x30;
					OrderC[S_Len + 1] = mySwap.sByte(xST);
				}
				++i;
				S_Len = Convert.ToInt16(S_Len + 2);
			}

			// Calls the native write directly rather than Write, because all 8 bytes are already
			// filled and no padding is wanted.
			if (WritePs2Kb(S_Handle, OrderC, 8) && R_ACK())
			{
				return sIndexP = sIndexP + 4;
			}
			return 0;
		}

		private static bool W_CheckSum()
		{
			byte[] OrderC = new byte[8];
			byte CheckSum = 0;
			for (int i = 0; i < 512; ++i)
			{
				CheckSum = Convert.ToByte(CheckSum ^ rParameter[i]);
			}
			for (int fL = 0; fL < 3; fL = fL + 1)
			{
				// The checksum is reloaded on each retry because the previous attempt overwrote
				// OrderC[0] with an encoded digit.
				OrderC[0] = CheckSum;

				string xST = BitConverter.ToString(OrderC, 0, 1);

				if (xST.Length > 1)
				{
					OrderC[0] = mySwap.sByte(xST.Substring(0, 1));
					OrderC[1] = mySwap.sByte(xST.Substring(1, 1));
				}
				else
				{
					OrderC[0] = 0x30;
					OrderC[1] = mySwap.sByte(xST);
				}
				for (int i = 2; i < 8; ++i)
				{
					OrderC[i] = 0x7A;
				}
				if (WritePs2Kb(S_Handle, OrderC, 8) && R_ACK())
				{
					return true;
				}
			}
			return false;
		}

		//-------------------------------------------------------Public Function
		public static int Progress()
		{
			// Uses the position plus one, so sIndexP = 256 gives 257*100/512 = 50.
			int x = (sIndexP + 1) * 100 / 512;
			return x;
		}

		/// <summary>
		/// Opens a new handle and tries BIN up to 12 times. On success the handle is left open for
		/// the transfer; on failure or when the user cancels the progress dialog, it sends END up
		/// to 6 times and then closes.
		/// </summary>
		public static bool BeginLine(bool ShowMsg)
		{
			if (Open() > 0)
			{
				bool ACK = true;
				if (ShowMsg)
				{
					myProgress.CreateObj(12, "Begin Line");
				}
				for (byte fL = 0; fL < 12; ++fL)
				{
					if (BIN(ACK))
					{
						if (ShowMsg)
						{
							myProgress.CloseProgress();
						}
						return true;
					}
					if (ShowMsg)
					{
						if (!myProgress.ShowProgress(fL + 1))
						{
							break;
						}
					}
				}
				for (int fL = 0; fL < 6; fL = fL + 1)
				{
					if (END())
					{
						break;
					}
				}
				Close();//強制關閉
				if (ShowMsg)
				{
					myProgress.CloseProgress();
				}
			}

			return false;
		}

		/// <summary>
		/// Copies sLen bytes into SendOrder for the next BIN. An sLen above 8 or above Order's
		/// length throws.
		/// </summary>
		public static void OrderSend(byte[] Order, byte sLen)
		{
			SendLend = 0;
			while (SendLend < sLen)
			{
				SendOrder[SendLend] = Order[SendLend];
				++SendLend;
			}
		}

		/// <summary>
		/// Returns 0 on success, 1 if BeginLine failed, 2 if W_set could not be sent, 3 on checksum
		/// mismatch, and 4 on a short transfer or cancel. Up to three attempts are made, and rv
		/// keeps the last attempt's code; DataS must hold at least 512 bytes.
		/// </summary>
		public static byte GetParameter(byte[] DataS, bool ShowMsg, bool RunBegin)
		{
			int i;
			int fL;
			byte rv;
			if (RunBegin)
			{
				if (!BeginLine(ShowMsg))
				{
					rv = 1;
				}
				else
				{
					rv = 0;
				}
			}
			else
			{
				rv = 0;
			}
			if (rv == 0)
			{
				if (ShowMsg)
				{
					myProgress.CreateObj(128, "Loading");
				}
				for (i = 0; i < 3; ++i)
				{
					sIndexP = 0;
					if (W_set())
					{
						for (fL = 0; fL < 128; fL = fL + 1)
						{
							if (ShowMsg)
							{
								if (!myProgress.ShowProgress(fL + 1))
								{
									myProgress.CloseProgress();
									return 4;
								}
							}
							Application.DoEvents();
							if (R_Parameter() < 1 || !W_ACK())
							{
								break;
							}
						}
						if (fL == 128)
						{
							if (CheckSum())
							{
								for (i = 0; i < 512; ++i)
								{
									DataS[i] = rParameter[i];
								}
								// The loop counter i was reused for the copy above, so it is set
								// to 3 to make sure the outer retry loop ends.
								i = 3;
								rv = 0;
								break;
							}
							rv = 3;
						}
						else
						{
							rv = 4;
						}
					}
					else
					{
						rv = 2;
					}
				}
				if (ShowMsg)
				{
					myProgress.CloseProgress();
				}
			}
			if (rv == 2)
			{
				MessageBox.Show("PS2進入讀取失敗失敗!");
			}
			return rv;
		}


		/// <summary>
		/// Loads DataS into rParameter, then tries up to three times to send STX, 128 W_Parameter
		/// packets and W_CheckSum. It returns the result of END on success; on cancel or failure it
		/// sends END up to 6 times and returns false.
		/// </summary>
		public static bool SetParameter(byte[] DataS, bool ShowMsg)
		{
			for (int i = 0; i < 512; ++i)
			{
				rParameter[i] = DataS[i];
			}
			if (ShowMsg)
			{
				myProgress.CreateObj(128, "Update");
			}
			for (int i = 0; i < 3; ++i)
			{
				if (STX())
				{
					sIndexP = 0;
					int fL;
					for (fL = 0; fL < 128; fL = fL + 1)
					{
						if (ShowMsg)
						{
							if (!myProgress.ShowProgress(fL + 1))
							{
								for (i = 0; i < 6; ++i)
								{
									if (END())
									{
										break;
									}
								}
								myProgress.CloseProgress();
								return false;
							}
						}
						Application.DoEvents();
						if (W_Parameter() < 1)
						{
							break;
						}
					}
					if (fL == 128 && W_CheckSum())
					{
						if (ShowMsg)
						{
							myProgress.CloseProgress();
						}
						return END();
					}
				}
			}
			for (int i = 0; i < 6; ++i)
			{
				if (END())
				{
					break;
				}
			}
			if (ShowMsg)
			{
				myProgress.CloseProgress();
			}
			return false;
		}
		//-------------------------------------------------------Operation & Maintance+
		private static string CodeCheck()
		{
			byte[] OrderC = new byte[8];
			// Sends a fixed 8-byte query after a successful BIN and returns the reply as eight
			// characters from Swap_PS2_Tab, or "Fail".
			if (BIN(true))
			{
				OrderC[0] = 0x43;
				OrderC[1] = 0x68;
				OrderC[2] = 0x65;
				OrderC[3] = 0x63;
				OrderC[4] = 0x6B;
				OrderC[5] = 0x53;
				OrderC[6] = 0x75;
				OrderC[7] = 0x6D;
				if (WritePs2Kb(S_Handle, OrderC, 8) && Read(OrderC, Convert.ToInt16(PortDelay * 500)) == 8)
				{
					END();
					string ST = "";
					for (int i = 0; i < 8; ++i)
					{
						ST = ST + Swap_PS2_Tab(OrderC[i]);
					}
					return ST;
				}
				END();
			}
			return "Fail";
		}

		/// <summary>
		/// Reads a length-prefixed reply. The first two hex characters give MaxL = value + 1, and
		/// more packets are requested with W_ACK while i + 4 &lt; MaxL.
		/// </summary>
		private static string VersionS()
		{
			byte[] OrderC = new byte[8];
			string tST1 = "";
			string tST2 = "";
			int MaxL = 4;
			int i = 0;
			if (BIN(true))
			{
				OrderC[0] = 0x41;
				OrderC[1] = 0x73;
				OrderC[2] = 0x6B;
				OrderC[3] = 0x5F;
				OrderC[4] = 0x4E;
				OrderC[5] = 0x75;
				OrderC[6] = 0x6D;
				OrderC[7] = 0x7A;
				if (WritePs2Kb(S_Handle, OrderC, 8))
				{
					for (i = 0; i < MaxL; i = i + 4)
					{
						if (Read(OrderC, Convert.ToInt16(PortDelay * 500)) != 8)
						{
							break;
						}
						tST2 = "";
						for (int fL = 0; fL < 8; ++fL)
						{
							tST2 = tST2 + Swap_PS2_Tab(OrderC[fL]);
						}
						tST1 = tST1 + tST2;
						if (i == 0)
						{
							// For example, a header of "05" gives MaxL 6, so packets are read at i
							// = 0 and 4; the loop ends at i = 8, which exceeds 6, and decoding
							// runs.
							MaxL = Convert.ToInt32(tST1.Substring(0, 2), 16) + 1;
							tST1 = tST1.Substring(2, 6);
						}
						if (i + 4 < MaxL)
						{
							if (!W_ACK())
							{
								break;
							}
						}
					}
				}
				if (i > MaxL)
				{
					tST2 = "";
					for (int Lp = 0; Lp < tST1.Length; Lp = Lp + 2)
					{
						OrderC[0] = Convert.ToByte(tST1.Substring(Lp, 2), 16);
						// Each hex pair becomes one byte, decoded with Encoding.Default, until the
						// 0x7A filler is reached.
						if (OrderC[0] == 0x7A)
						{
							break;
						}
						tST2 = tST2 + System.Text.Encoding.Default.GetString(OrderC, 0, 1);
					}
					if (END())
					{
						return tST2;
					}
				}
				else
				{
					END();
				}
			}
			return "Fail";
		}
	}
	//-------------------------------------------------------EndClass
}
