/* Stand-in for the modem-control lines of a serial port, so that Mono's SerialPort can open the
 * pseudo-terminal of the drive stand-in (stubs/DriveStandIn, serial=LINK). A pty has no DTR/RTS
 * lines: TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fail there with ENOTTY, and SerialPort.Open throws
 * "Inappropriate ioctl for device". Loaded with LD_PRELOAD, this keeps the lines in a variable
 * whenever the real ioctl fails that way; every other call goes through unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, request, arg);
    if (r == 0 || errno != ENOTTY)
        return r;
    switch (request) {
    case TIOCMGET: *(int *)arg = lines; return 0;
    case TIOCMSET: lines = *(int *)arg; return 0;
    case TIOCMBIS: lines |= *(int *)arg; return 0;
    case TIOCMBIC: lines &= ~*(int *)arg; return 0;
    }
    return r;
}
