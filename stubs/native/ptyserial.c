/*
 * Stand-in for a real serial port's modem lines, preloaded (LD_PRELOAD) into the client by
 * start.sh and into the test host (tests/CashierNew.Tests). Mono's SerialPort.Open sets DTR/RTS
 * with the TIOCM* ioctls, which a pty (socat's stand-in for a COM port) refuses with ENOTTY, so
 * the port never opens. Here those ioctls pass on a terminal that refuses them: no modem lines.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int result = real(fd, request, arg);
    if (result == -1 && errno == ENOTTY && isatty(fd)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return result;
}
