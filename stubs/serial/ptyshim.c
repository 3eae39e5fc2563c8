/* Stand-in for the light controllers (a device): not the platform's own code.
 * LD_PRELOAD shim that lets Mono's SerialPort open a pty (device.sh's COM link):
 * - a pty has no modem lines, so TIOCMGET/SET/BIS/BIC fail with ENOTTY and SerialPort.Open
 *   throws "Inappropriate ioctl for device"; here they act on a per-descriptor copy;
 * - a pty drops PARENB, so tcsetattr with parity fails with EINVAL; here it is retried without;
 * - SerialPort.Write returns before socat has read the bytes, so the DiscardOutBuffer that comes
 *   before each send (tcflush TCOFLUSH) would drop the previous frame; a real port's write has
 *   sent its bytes by then (Windows), so on a pty this flush does nothing.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 * Run:   LD_PRELOAD=/path/ptyshim.so mono Host.exe ... */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int fake_lines[1024];

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    va_start(ap, req);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && errno == ENOTTY && fd >= 0 && fd < 1024) {
        int *p = arg;
        switch (req) {
        case TIOCMGET: *p = fake_lines[fd] | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR; errno = 0; return 0;
        case TIOCMSET: fake_lines[fd] = *p; errno = 0; return 0;
        case TIOCMBIS: fake_lines[fd] |= *p; errno = 0; return 0;
        case TIOCMBIC: fake_lines[fd] &= ~*p; errno = 0; return 0;
        }
    }
    return r;
}

int tcsetattr(int fd, int act, const struct termios *t)
{
    static int (*real)(int, int, const struct termios *);
    if (!real)
        real = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    int r = real(fd, act, t);
    if (r == -1 && errno == EINVAL && (t->c_cflag & PARENB)) {
        struct termios c = *t;
        c.c_cflag &= ~(PARENB | PARODD);
        r = real(fd, act, &c);
    }
    return r;
}

int tcflush(int fd, int queue)
{
    static int (*real)(int, int);
    char name[64];
    if (!real)
        real = (int (*)(int, int))dlsym(RTLD_NEXT, "tcflush");
    if (queue == TCOFLUSH && ttyname_r(fd, name, sizeof name) == 0 && strncmp(name, "/dev/pts/", 9) == 0)
        return 0;
    return real(fd, queue);
}
