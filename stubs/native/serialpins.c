/* Stand-in for the control lines of the CP2102 download tool, preloaded (LD_PRELOAD) into the program's
   process: on a pseudo-terminal (the tool stand-in's port) the modem-line ioctls succeed, DTR and RTS
   keep what was set per fd, DSR reads low (handset attached) and CTS reads NOT RTS (the DL pin), as
   Form1.PortSelectionTimer_Tick expects of a present tool. Every other ioctl, and any non-pty fd,
   goes to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

#define MAX_FDS 4096

static int lines[MAX_FDS];     /* TIOCM_DTR | TIOCM_RTS as last set on that fd */
static dev_t devices[MAX_FDS]; /* the pty the lines belong to; another device on the fd starts afresh */

/* Unix98 pty slaves have majors 136-143. */
static int is_pty(int fd, dev_t *dev)
{
    struct stat st;

    if (fd < 0 || fd >= MAX_FDS || fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
        return 0;
    *dev = st.st_rdev;
    return major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    dev_t dev;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) && is_pty(fd, &dev))
    {
        int *bits = (int *)arg;

        /* A port opens with DTR and RTS raised, as Linux does for a serial port. */
        if (devices[fd] != dev)
        {
            devices[fd] = dev;
            lines[fd] = TIOCM_DTR | TIOCM_RTS;
        }

        switch (request)
        {
        case TIOCMGET:
            *bits = lines[fd] | ((lines[fd] & TIOCM_RTS) ? 0 : TIOCM_CTS);
            break;
        case TIOCMSET:
            lines[fd] = *bits & (TIOCM_DTR | TIOCM_RTS);
            break;
        case TIOCMBIS:
            lines[fd] |= *bits & (TIOCM_DTR | TIOCM_RTS);
            break;
        case TIOCMBIC:
            lines[fd] &= ~*bits;
            break;
        }
        return 0;
    }

    return real_ioctl(fd, request, arg);
}
