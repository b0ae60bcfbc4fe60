/* Stand-in for Windows' clock in kernel32.dll (not BelvaTia's code). Mono looks kernel32's
 * entries up in the process itself, so stubs/setup LD_PRELOADs this library. SetSystemTime
 * records the UTC time it is asked to set, as "YYYY-MM-DD HH:MM:SS.mmm", in the file named by
 * BELVATIA_CLOCK_FILE and never changes this machine's clock. */
#include <stdio.h>
#include <stdlib.h>

typedef struct {
    short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

int SetSystemTime(const SYSTEMTIME *st)
{
    const char *path = getenv("BELVATIA_CLOCK_FILE");
    FILE *f = path ? fopen(path, "a") : NULL;
    if (f == NULL)
        return 0;
    fprintf(f, "%04d-%02d-%02d %02d:%02d:%02d.%03d\n", st->wYear, st->wMonth, st->wDay,
            st->wHour, st->wMinute, st->wSecond, st->wMilliseconds);
    fclose(f);
    return 1;
}
