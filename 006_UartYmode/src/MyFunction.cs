using System;

namespace Uart_Ymode
{
    /// <summary>
    /// Values the dialogs hand back to MainF1, and the display form of received bytes.
    /// </summary>
    static class MyFunction
    {
        /// <summary>Set to 0 before a dialog opens; the dialog sets 1 when it is confirmed.</summary>
        public static byte bRunType = 0;
        /// <summary>The text the SendOrder dialog confirmed, sent as it is.</summary>
        public static string ShowOrder = "";

        static readonly string[] CtlName = ("NUL SOH STX ETX EOT ENQ ACK BEL BS HT LF VT FF CR SO SI " +
            "DLE DC1 DC2 DC3 DC4 NAK SYN ETB CAN EM SUB ESC FS GS RS US").Split(' ');

        /// <summary>
        /// Turns a byte into display text: control codes become bracketed names, brackets are
        /// escaped, printable ASCII stays literal, and bytes 0x80 and above become "[0xNN]".
        /// MainF1 asks for mode 1, this text form.
        /// </summary>
        public static string gSwapASCII(byte bValue, int Mode)
        {
            if (bValue < 0x20) return "[" + CtlName[bValue] + "]";
            if (bValue == 0x5B || bValue == 0x5D) return "[" + (char)bValue + "]";
            if (bValue == 0x7F) return "[DEL]";
            if (bValue < 0x80) return ((char)bValue).ToString();
            return "[0x" + Convert.ToString(bValue, 16).PadLeft(2, '0').ToUpper() + "]";
        }
    }
}
