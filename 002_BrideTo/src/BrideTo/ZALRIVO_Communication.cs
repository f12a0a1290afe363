// [older-link] fills this: the older lines' link to the scanner (RS-232, USB-HID, PS/2).
using System;

namespace BrideTo
{
    /// <summary>
    /// Reads and writes the 515-byte BarcodeSetTable of the older lines and uploads their
    /// firmware. Each call returns 0 on success or an error code for Main_ZALRIVO.ErrorMessage.
    /// </summary>
    public class ZALRIVO_Communication
    {
        public byte Get_Machinery_Set(byte Mode, byte Row)
        {
            throw new NotImplementedException();
        }

        public void Get_Communication(bool Show, byte Mode)
        {
            throw new NotImplementedException();
        }

        public void CloseCommunication()
        {
            throw new NotImplementedException();
        }

        public byte Set_Machinery(byte Row)
        {
            throw new NotImplementedException();
        }

        public byte MTO_Update(string FilePath)
        {
            throw new NotImplementedException();
        }

        public byte Xmodem_Update(string FilePath)
        {
            throw new NotImplementedException();
        }

        public byte Ymodem_Update(string FilePath)
        {
            throw new NotImplementedException();
        }
    }
}
