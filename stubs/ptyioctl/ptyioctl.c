/* Stand-in for a serial port's modem-control lines on a pseudo-terminal (LD_PRELOAD): a pty
   answers ENOTTY to TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which makes Mono's SerialPort.Open fail;
   here those calls succeed, TIOCMGET giving the lines last set. Every other ioctl passes through. */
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
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int rc = real(fd, request, arg);
    if (rc == -1 && errno == ENOTTY && arg) {
        int *v = (int *)arg;
        switch (request) {
        case TIOCMGET: *v = lines; return 0;
        case TIOCMSET: lines = *v; return 0;
        case TIOCMBIS: lines |= *v; return 0;
        case TIOCMBIC: lines &= ~*v; return 0;
        }
    }
    return rc;
}
