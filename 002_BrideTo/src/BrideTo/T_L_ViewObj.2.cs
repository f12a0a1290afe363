// [older-pages] fills this: the older lines' pages and value formatters (working row 3 of BarcodeSetTable).
using System;
using System.Windows.Forms;

namespace BrideTo
{
    public partial class T_L_ViewObj
    {
        /// <summary>Fills the list with page MyParameter.TreeItemNumber of an older line.</summary>
        private void ShowPage(ListView ObjList)
        {
            throw new NotImplementedException();
        }

        /// <summary>Bits Bit.. of byte Tab as text (Mode picks the wording).</summary>
        public string ConversionBinary(short Tab, byte Bit, byte Mode)
        {
            throw new NotImplementedException();
        }

        public string EnableShow(short Tab, byte Bit, byte Mode)
        {
            throw new NotImplementedException();
        }

        public string SwapBinary(short Tab, byte Bit, byte Mode)
        {
            throw new NotImplementedException();
        }

        /// <summary>Len bytes from Tab as characters.</summary>
        public string ListStrShow(short Tab, byte Len)
        {
            throw new NotImplementedException();
        }

        public string Swap_Len(short Tab, byte Len)
        {
            throw new NotImplementedException();
        }

        public bool Show07Check_RunType(string CheckStr)
        {
            throw new NotImplementedException();
        }

        public bool Show01CheckIsHID()
        {
            throw new NotImplementedException();
        }

        public string Show01BT_AutoOff()
        {
            throw new NotImplementedException();
        }

        public string Show01ComputerType()
        {
            throw new NotImplementedException();
        }

        public string Show01InterfaceMode()
        {
            throw new NotImplementedException();
        }

        public string Show01Terminator()
        {
            throw new NotImplementedException();
        }

        public string Show02CodeID()
        {
            throw new NotImplementedException();
        }

        public string Show02ReadingMode()
        {
            throw new NotImplementedException();
        }

        public string Show02Sensitivity()
        {
            throw new NotImplementedException();
        }

        public string Show03DelayTime()
        {
            throw new NotImplementedException();
        }

        public string Show03InterblockDelay()
        {
            throw new NotImplementedException();
        }

        public string Show03IntercharacterDelay()
        {
            throw new NotImplementedException();
        }

        public string Show03KeyboardLayout()
        {
            throw new NotImplementedException();
        }

        public string Show04Handshaking()
        {
            throw new NotImplementedException();
        }

        public string Show04RS232BaudRate()
        {
            throw new NotImplementedException();
        }

        public string Show05BeepTone()
        {
            throw new NotImplementedException();
        }

        public string Show05BiColorState()
        {
            throw new NotImplementedException();
        }

        public string Show05MemoryF_HMS()
        {
            throw new NotImplementedException();
        }

        public string Show05MemoryF_Out()
        {
            throw new NotImplementedException();
        }

        public string Show05MemoryF_YMD()
        {
            throw new NotImplementedException();
        }

        public string Show05_ST_Good()
        {
            throw new NotImplementedException();
        }

        public string Show07SelectPostal()
        {
            throw new NotImplementedException();
        }

        public string Show12SymbolConcatenation()
        {
            throw new NotImplementedException();
        }

        public string Show13Suppressed()
        {
            throw new NotImplementedException();
        }

        public string Show29GS1_EmulationState()
        {
            throw new NotImplementedException();
        }

        public string Show01Tab163(byte Mode)
        {
            throw new NotImplementedException();
        }

        public string Show02SameCodeUnwork(byte Mode)
        {
            throw new NotImplementedException();
        }

        public string Show04Tab143(byte Mode)
        {
            throw new NotImplementedException();
        }

        public string Show05Tab153(byte Mode)
        {
            throw new NotImplementedException();
        }

        public string Show05Tab164(byte Mode)
        {
            throw new NotImplementedException();
        }

        public string Show05Tab176(byte Mode)
        {
            throw new NotImplementedException();
        }

        public string Show07Australian(byte Mode)
        {
            throw new NotImplementedException();
        }

        public string Show19Mod11(byte Mode)
        {
            throw new NotImplementedException();
        }

        public string Show29ExtendedCouponCode(byte Mode)
        {
            throw new NotImplementedException();
        }

        public string Show02_ScanTimer(short Tab)
        {
            throw new NotImplementedException();
        }

        public string Show40TabReplace(short Tab)
        {
            throw new NotImplementedException();
        }

    }
}
