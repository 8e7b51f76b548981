/*
 * Stand-in for the modem lines of a real serial port, preloaded into Mono (LD_PRELOAD) when the
 * wrench stand-in's pseudo-terminal takes the place of the wrench's USB serial port. Mono's
 * SerialPort sets and reads the modem lines (RTS, DTR, ...) with ioctl; a pseudo-terminal has no
 * modem lines and answers ENOTTY, which makes SerialPort.Open() fail. This ioctl passes every call
 * on to the real one and, only where that says ENOTTY to TIOCMBIS, TIOCMBIC, TIOCMSET or TIOCMGET,
 * answers success instead (TIOCMGET reports DSR, CTS and CD up).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY) {
        switch (request) {
        case TIOCMGET:
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
            return 0;
        case TIOCMBIS:
        case TIOCMBIC:
        case TIOCMSET:
            return 0;
        }
    }
    return result;
}
