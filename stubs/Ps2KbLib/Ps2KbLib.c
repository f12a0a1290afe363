/* stubs/Ps2KbLib/Ps2KbLib.c: a stand-in for the outside Ps2KbLib.dll (and its keyboard-port driver),
   not part of the product, built into run/libPs2KbLib.so and mapped in for Mono by dalvoNo's
   .config file. Instead of the keyboard-wedge scanner it carries the same 8-byte buffers (orders
   out, scan codes back) over the pseudo-terminal that PS2KB_DEVICE names, to a stand-in scanner
   (stubs/OlderScannerStandIn). */
#include "../UsbKbLib/pty.h"

int OpenPs2Kb(void)
{
    return pty_open("PS2KB_DEVICE");
}

/* Up to size bytes within timeout milliseconds: the count read. */
short ReadPs2Kb(int handle, unsigned char *buffer, short size, short timeout)
{
    return pty_read(handle, buffer, size, timeout);
}

int WritePs2Kb(int handle, const unsigned char *buffer, short size)
{
    return pty_write(handle, buffer, size);
}

int ClosePs2Kb(int handle)
{
    return close(handle) == 0;
}
