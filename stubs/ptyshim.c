/* stubs/ptyshim.c: an LD_PRELOAD shim, not part of the product. Mono's SerialPort.Open sets and
   reads the modem lines (DTR, RTS) with ioctl; a pseudo-terminal has no modem lines and answers
   ENOTTY, so Open fails. This shim lets those four requests succeed on such a device (lines read
   as all off); every other call goes to the real ioctl. Built into run/libptyshim.so.
   It also opens a file path written with '\\' (the programs build their paths as
   ProgramPlace + "\\Picture\\...") with '/' instead: MONO_IOMAP=all does that for Mono's managed
   file calls, but not for those made from native code (libgdiplus loading bitmaps and icons). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <dirent.h>
#include <fcntl.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result < 0 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}

/* The path with every '\\' turned into '/', in buf; a path without one is returned as it is. */
static const char *unix_path(const char *path, char *buf, size_t size)
{
    if (!path || !strchr(path, '\\') || strlen(path) >= size)
        return path;
    for (size_t i = 0; ; i++) {
        buf[i] = path[i] == '\\' ? '/' : path[i];
        if (!path[i])
            return buf;
    }
}

#define REAL(name) static __typeof__(name) *real; if (!real) real = (__typeof__(name) *)dlsym(RTLD_NEXT, #name); char buf[4096]
#define P(path) unix_path(path, buf, sizeof buf)

int open(const char *path, int flags, ...)
{
    va_list ap;
    va_start(ap, flags);
    mode_t mode = (flags & (O_CREAT | O_TMPFILE)) ? va_arg(ap, mode_t) : 0;
    va_end(ap);
    REAL(open);
    return real(P(path), flags, mode);
}
FILE *fopen(const char *path, const char *mode) { REAL(fopen); return real(P(path), mode); }
int stat(const char *path, struct stat *st) { REAL(stat); return real(P(path), st); }
int lstat(const char *path, struct stat *st) { REAL(lstat); return real(P(path), st); }
int access(const char *path, int mode) { REAL(access); return real(P(path), mode); }
DIR *opendir(const char *path) { REAL(opendir); return real(P(path)); }
int mkdir(const char *path, mode_t mode) { REAL(mkdir); return real(P(path), mode); }
int unlink(const char *path) { REAL(unlink); return real(P(path)); }
int remove(const char *path) { REAL(remove); return real(P(path)); }
int rename(const char *from, const char *to)
{
    char buf2[4096];
    REAL(rename);
    return real(P(from), unix_path(to, buf2, sizeof buf2));
}
