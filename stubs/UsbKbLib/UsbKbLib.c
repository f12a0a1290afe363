/* stubs/UsbKbLib/UsbKbLib.c: a stand-in for the outside UsbKbLib.dll, not part of the product, built
   into run/libUsbKbLib.so and mapped in for Mono by the .config files of SybeVia, BrideTo and
   mtAPIu, with kernel32's CloseHandle, which closes its handles. Instead of the USB-HID scanner
   it carries the same 9-byte reports (report ID 0, then 8 bytes) over the pseudo-terminal that
   USBKB_DEVICE names, to a stand-in scanner (stubs/ScannerStandIn, stubs/OlderScannerStandIn);
   the vendor and product IDs asked for are not checked. */
#include "pty.h"

int OpenUsbKb(int pid, int vid)
{
    return pty_open("USBKB_DEVICE");
}

/* One report within ms milliseconds: 9, or fewer when it did not come. */
short ReadUsbKb(int handle, unsigned char *buffer, short ms)
{
    return pty_read(handle, buffer, 9, ms);
}

int WriteUsbKb(int handle, const unsigned char *buffer, short size)
{
    return pty_write(handle, buffer, size);
}

int CloseHandle(int handle)
{
    return close(handle) == 0;
}
