/* Stand-in for the device file system's refusal to open a file that another running process holds
 * open for writing (Mono on Linux checks file sharing only inside one process). Preloaded into the
 * program with devroot.c (LD_PRELOAD, stubs/device.sh): an open of a regular file for writing takes
 * a write lock on the whole file, which goes with the process (POSIX locks end when it closes the
 * file or exits); an open for writing of a file that another process holds so is refused (EACCES).
 * A process does not conflict with its own locks, so opens inside one process behave as before. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <stdarg.h>
#include <sys/stat.h>
#include <unistd.h>

static int lock_or_refuse(int fd, int flags)
{
    struct flock lock = { .l_type = F_WRLCK, .l_whence = SEEK_SET };
    struct stat st;
    if (fd < 0 || (flags & O_ACCMODE) == O_RDONLY || fstat(fd, &st) || !S_ISREG(st.st_mode)
        || fcntl(fd, F_SETLK, &lock) == 0 || (errno != EACCES && errno != EAGAIN))
        return fd;
    close(fd);
    errno = EACCES;
    return -1;
}

#define LOCKING_OPEN(name)                                                              \
    int name(const char *path, int flags, ...)                                          \
    {                                                                                   \
        static int (*real)(const char *, int, ...);                                     \
        mode_t mode = 0;                                                                \
        if (!real) real = (int (*)(const char *, int, ...))dlsym(RTLD_NEXT, #name);     \
        if (flags & (O_CREAT | O_TMPFILE)) {                                            \
            va_list args;                                                               \
            va_start(args, flags);                                                      \
            mode = va_arg(args, mode_t);                                                \
            va_end(args);                                                               \
        }                                                                               \
        return lock_or_refuse(real(path, flags, mode), flags);                          \
    }

LOCKING_OPEN(open)
LOCKING_OPEN(open64)
