/* Stand-in for a real serial port's modem lines: an LD_PRELOAD library that lets the modem-control ioctls
   (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) succeed on a pseudo-terminal, which has no such lines, so that
   Mono's SerialPort can open the pty that socat links to a device stand-in. Every other call goes through. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int rc = real_ioctl(fd, request, arg);
    if (rc != 0 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg) *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        return 0;
    }
    return rc;
}
