/* Stand-in for winspool.drv, the Windows print spooler's default-printer calls
 * (GetDefaultPrinter, SetDefaultPrinter), built as libwinspool.so for Mono (see the dllmaps).
 * The default printer is $PRINTER, or "Default Printer"; setting it sets $PRINTER, so it lives for
 * the process and every copy of this library loaded in it sees the same one.
 * Prints themselves are written by the browser stand-in to the spool folder of this printer. */
#include <errno.h>
#include <stdlib.h>
#include <string.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_INVALID_PRINTER_NAME 1801

#define MAX_NAME 256

static const char *default_printer(void)
{
    const char *p = getenv("PRINTER");
    return (p && *p) ? p : "Default Printer";
}

/* size is in characters, the terminating zero included. */
int GetDefaultPrinter(char *buffer, int *size)
{
    int need = (int)strlen(default_printer()) + 1;
    if (buffer == NULL || *size < need) {
        *size = need;
        errno = ERROR_INSUFFICIENT_BUFFER;
        return 0;
    }
    memcpy(buffer, default_printer(), need);
    *size = need;
    return 1;
}

int SetDefaultPrinter(const char *name)
{
    if (name == NULL || *name == 0 || strlen(name) >= MAX_NAME) {
        errno = ERROR_INVALID_PRINTER_NAME;
        return 0;
    }
    return setenv("PRINTER", name, 1) == 0;
}
