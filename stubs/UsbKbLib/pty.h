/* stubs/UsbKbLib/pty.h: the pseudo-terminal side shared by the stand-ins for UsbKbLib.dll and
   Ps2KbLib.dll (stubs/UsbKbLib, stubs/Ps2KbLib), not part of the product. A handle is the file
   descriptor of the device named by an environment variable (stubs/with-device sets it). */
#include <fcntl.h>
#include <poll.h>
#include <stdlib.h>
#include <time.h>
#include <unistd.h>

/* Opens the device that the environment variable name points at: its handle, or -1. */
static int pty_open(const char *name)
{
    const char *path = getenv(name);
    int fd = path ? open(path, O_RDWR | O_NOCTTY) : -1;
    return fd < 0 ? -1 : fd;
}

/* Reads up to size bytes within ms milliseconds (below 0: no limit): the count read. */
static short pty_read(int fd, unsigned char *buffer, int size, int ms)
{
    struct timespec start, now;
    int n = 0;
    clock_gettime(CLOCK_MONOTONIC, &start);
    while (n < size) {
        clock_gettime(CLOCK_MONOTONIC, &now);
        int left = ms - (int)((now.tv_sec - start.tv_sec) * 1000 + (now.tv_nsec - start.tv_nsec) / 1000000);
        struct pollfd p = { fd, POLLIN, 0 };
        if (poll(&p, 1, ms < 0 ? -1 : left < 0 ? 0 : left) <= 0) break;
        int r = read(fd, buffer + n, size - n);
        if (r <= 0) break;
        n += r;
    }
    return n;
}

/* Writes len bytes: 1 when all went, else 0. */
static int pty_write(int fd, const unsigned char *buffer, int len)
{
    while (len > 0) {
        int w = write(fd, buffer, len);
        if (w <= 0) return 0;
        buffer += w;
        len -= w;
    }
    return 1;
}
