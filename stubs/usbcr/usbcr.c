/* Stand-in for the USB cash drawer's driver library (USBCR.DLL): there is no device here.
   Each drawer opening is noted as a line in the file named by USBCR_LOG, or /tmp/usbcr.log. */
#include <stdio.h>
#include <stdlib.h>
#include <time.h>

static int opened = 0;

int OpenUSBcr(void)
{
    opened = 1;
    return 0;
}

int CloseUSBcr(void)
{
    opened = 0;
    return 0;
}

/* 0 is success, as the caller expects */
int DrawerOpen(int drawer)
{
    const char *path = getenv("USBCR_LOG");
    FILE *f;
    if (!opened)
        return 1;
    f = fopen(path && *path ? path : "/tmp/usbcr.log", "a");
    if (!f)
        return 1;
    fprintf(f, "%ld drawer %d opened\n", (long)time(NULL), drawer);
    fclose(f);
    return 0;
}

/* the drawer counts as opened once the library is open */
int DrawerState(int drawer)
{
    (void)drawer;
    return opened ? 0 : 1;
}
