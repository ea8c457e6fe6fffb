/* Stand-in for winspool.drv, the Windows print spooler's default-printer calls
 * (GetDefaultPrinter, SetDefaultPrinter), built as libwinspool.so for Mono (see the dllmaps).
 * The default printer starts as $PRINTER, or "Default Printer", and lives for the process.
 * Prints themselves are written by the browser stand-in to the spool folder of this printer. */
#include <errno.h>
#include <stdlib.h>
#include <string.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_INVALID_PRINTER_NAME 1801

static char default_printer[256];

static void init(void)
{
    if (default_printer[0] == 0) {
        const char *p = getenv("PRINTER");
        strncpy(default_printer, (p && *p) ? p : "Default Printer", sizeof default_printer - 1);
    }
}

/* size is in characters, the terminating zero included. */
int GetDefaultPrinter(char *buffer, int *size)
{
    init();
    int need = (int)strlen(default_printer) + 1;
    if (buffer == NULL || *size < need) {
        *size = need;
        errno = ERROR_INSUFFICIENT_BUFFER;
        return 0;
    }
    memcpy(buffer, default_printer, need);
    *size = need;
    return 1;
}

int SetDefaultPrinter(const char *name)
{
    init();
    if (name == NULL || *name == 0 || strlen(name) >= sizeof default_printer) {
        errno = ERROR_INVALID_PRINTER_NAME;
        return 0;
    }
    strcpy(default_printer, name);
    return 1;
}
