/*
 * LD_PRELOAD shim that lets Mono's SerialPort open a pseudo-terminal, such as one end of a socat
 * pty pair standing in for a serial cable. A pty has no modem lines, so the modem-line ioctls
 * that SerialPort.Open makes (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) fail there; on a terminal
 * this shim answers them as done, with no line raised. Every other call is handed on unchanged.
 * Built as libserialshim.so beside ScreenControl.exe:
 *   LD_PRELOAD=./libserialshim.so mono ScreenControl.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && isatty(fd)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return rc;
}
