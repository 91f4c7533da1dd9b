/*
 * LD_PRELOAD shim for running the program against the device stand-in on a pseudo-terminal.
 * Mono's SerialPort.Open sets DTR/RTS with the modem-line ioctls TIOCMGET, TIOCMSET, TIOCMBIS
 * and TIOCMBIC; a pty refuses them (ENOTTY), so Open fails. Here those four requests, when the
 * real call fails with ENOTTY on a terminal, answer success (TIOCMGET: no lines set).
 * Every other call goes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real_ioctl(fd, request, arg);
    if (r < 0 && errno == ENOTTY && isatty(fd) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return r;
}
