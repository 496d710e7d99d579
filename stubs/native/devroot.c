/* Stand-in for the device's file system root "\" (MONO_IOMAP maps it to the host's "/"): preloaded
 * into the program (LD_PRELOAD, stubs/device.sh), it lets a listing of "/" show only the device's
 * own root folders, \Windows and \My Documents (made by stubs/device.sh), not the host's system
 * folders. Every other folder is listed as it is. Mono lists folders with opendir/readdir_r. */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <string.h>

static DIR *root_dir;

DIR *opendir(const char *name)
{
    static DIR *(*real)(const char *);
    DIR *dir;
    if (!real) real = (DIR *(*)(const char *))dlsym(RTLD_NEXT, "opendir");
    dir = real(name);
    if (dir && strcmp(name, "/") == 0) root_dir = dir;
    return dir;
}

int closedir(DIR *dir)
{
    static int (*real)(DIR *);
    if (!real) real = (int (*)(DIR *))dlsym(RTLD_NEXT, "closedir");
    if (dir == root_dir) root_dir = NULL;
    return real(dir);
}

int readdir_r(DIR *dir, struct dirent *entry, struct dirent **result)
{
    static int (*real)(DIR *, struct dirent *, struct dirent **);
    int ret;
    if (!real) real = (int (*)(DIR *, struct dirent *, struct dirent **))dlsym(RTLD_NEXT, "readdir_r");
    do
        ret = real(dir, entry, result);
    while (ret == 0 && *result && dir == root_dir && strcmp(entry->d_name, ".") && strcmp(entry->d_name, "..")
           && strcmp(entry->d_name, "Windows") && strcmp(entry->d_name, "My Documents"));
    return ret;
}
