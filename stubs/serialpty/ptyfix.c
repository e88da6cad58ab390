/*
 * Stand-in for a real serial cable's modem lines (RTS, DTR and the lines read back).
 * A pseudo-terminal has no modem lines, so TIOCMBIS, TIOCMBIC, TIOCMSET and TIOCMGET fail on it
 * with ENOTTY and Mono's SerialPort.Open gives up ("Inappropriate ioctl for device"). Preloaded,
 * this library lets those four calls succeed on a terminal that refuses them: it keeps the line
 * bits the program sets and reports them back. Every other call goes to the C library unchanged.
 * Build: gcc -shared -fPIC -o libptyfix.so ptyfix.c -ldl
 * Use:   LD_PRELOAD=/path/to/libptyfix.so mono Program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    int *arg;
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, int *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    ret = real_ioctl(fd, request, arg);
    if (ret == -1 && errno == ENOTTY && isatty(fd)) {
        switch (request) {
        case TIOCMBIS: lines |= *arg; return 0;
        case TIOCMBIC: lines &= ~*arg; return 0;
        case TIOCMSET: lines = *arg; return 0;
        case TIOCMGET: *arg = lines; return 0;
        }
    }
    return ret;
}
