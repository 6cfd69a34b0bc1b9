/*
 * ptyshim: stands in for the modem-control lines that a pseudo-terminal does not have.
 *
 * LD_PRELOAD library. Linux ptys answer the
 * modem-line ioctls TIOCMGET / TIOCMSET / TIOCMBIS / TIOCMBIC with ENOTTY (EINVAL on old kernels),
 * and Mono's SerialPort.Open() treats that as an error ("Inappropriate ioctl for device") because
 * it always sets DTR. This library wraps ioctl(): when the real call fails that way on a terminal,
 * the four requests succeed instead, with the line bits kept per file descriptor. Real serial
 * ports answer these ioctls themselves and pass through untouched.
 *
 * Build: gcc -shared -fPIC -o libptyshim.so ptyshim.c -ldl
 * Use:   LD_PRELOAD=/path/to/libptyshim.so mono Program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <pthread.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/types.h>
#include <termios.h>
#include <unistd.h>

#define MAX_FDS 4096
/* What a freshly opened "port" reports: DTR and RTS set, the far end present (CTS, DSR, DCD). */
#define DEFAULT_BITS (TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR)

typedef int (*ioctl_fn)(int, unsigned long, ...);

struct line_state {
    int used;
    dev_t rdev;  /* which terminal the bits belong to (fd numbers are reused) */
    int bits;
};

static struct line_state lines[MAX_FDS];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static ioctl_fn real_ioctl;

static ioctl_fn get_real_ioctl(void)
{
    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    return real_ioctl;
}

static int is_modem_request(unsigned long request)
{
    return request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC;
}

/* Emulate one modem-line request on a pty. Returns 0, or -1 with errno set. */
static int emulate(int fd, unsigned long request, int *arg)
{
    struct stat st;
    int result = 0;

    if (!arg) {
        errno = EFAULT;
        return -1;
    }
    if (fstat(fd, &st) != 0)
        return -1;

    pthread_mutex_lock(&lock);
    if (fd >= 0 && fd < MAX_FDS) {
        struct line_state *ls = &lines[fd];
        if (!ls->used || ls->rdev != st.st_rdev) {
            ls->used = 1;
            ls->rdev = st.st_rdev;
            ls->bits = DEFAULT_BITS;
        }
        switch (request) {
        case TIOCMGET: *arg = ls->bits; break;
        case TIOCMSET: ls->bits = *arg; break;
        case TIOCMBIS: ls->bits |= *arg; break;
        case TIOCMBIC: ls->bits &= ~*arg; break;
        }
    } else if (request == TIOCMGET) {
        *arg = DEFAULT_BITS; /* descriptor too high to track: report the defaults */
    }
    pthread_mutex_unlock(&lock);
    return result;
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    void *arg;
    int rc, saved;
    ioctl_fn real = get_real_ioctl();

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real) {
        errno = ENOSYS;
        return -1;
    }
    rc = real(fd, request, arg);
    if (rc != -1 || !is_modem_request(request))
        return rc;

    saved = errno;
    if ((saved == ENOTTY || saved == EINVAL) && isatty(fd))
        return emulate(fd, request, (int *)arg);
    errno = saved;
    return rc;
}
