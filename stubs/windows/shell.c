/* Stand-in for Windows handing a URL to the default browser (not BelvaTia's code). This Mono
 * build's Process.Start(url) looks for the URL as a program under the working directory and
 * PATH and never reaches xdg-open, so this library, LD_PRELOADed by stubs/setup, lets that
 * lookup (access, stat) find a URL and runs the stand-in browser named by BELVATIA_BROWSER with the URL
 * instead of it. Paths without "://" are left alone. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

/* The URL inside a path such as "/work/dir/https://host/page", or NULL. */
static const char *url_in(const char *path)
{
    const char *sep = path ? strstr(path, "://") : NULL;
    if (sep == NULL)
        return NULL;
    while (sep > path && sep[-1] != '/')
        sep--;
    return sep;
}

int access(const char *path, int mode)
{
    static int (*real_access)(const char *, int);
    if (url_in(path) && getenv("BELVATIA_BROWSER"))
        return 0;
    if (real_access == NULL)
        real_access = (int (*)(const char *, int))dlsym(RTLD_NEXT, "access");
    return real_access(path, mode);
}

/* A URL looks like an executable file. */
int stat(const char *path, struct stat *buf)
{
    static int (*real_stat)(const char *, struct stat *);
    if (url_in(path) && getenv("BELVATIA_BROWSER")) {
        memset(buf, 0, sizeof *buf);
        buf->st_mode = S_IFREG | 0755;
        return 0;
    }
    if (real_stat == NULL)
        real_stat = (int (*)(const char *, struct stat *))dlsym(RTLD_NEXT, "stat");
    return real_stat(path, buf);
}

int execve(const char *path, char *const argv[], char *const envp[])
{
    static int (*real_execve)(const char *, char *const[], char *const[]);
    const char *url = url_in(path);
    const char *browser = getenv("BELVATIA_BROWSER");
    if (real_execve == NULL)
        real_execve = (int (*)(const char *, char *const[], char *const[]))dlsym(RTLD_NEXT, "execve");
    if (url && browser) {
        char *const args[] = { (char *)browser, (char *)url, NULL };
        return real_execve(browser, args, envp);
    }
    return real_execve(path, argv, envp);
}
