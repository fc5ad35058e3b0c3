/* Stand-in for Windows' winmm.dll (Media Control Interface): mciSendStringA checks and records
   each command (with the error code it gives) in the file named by SCOREMASTER_MCI_LOG; no sound is made. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

static char opened[256];

int mciSendStringA(const char *cmd, char *ret, unsigned len, void *hwnd)
{
    char file[1024] = "", alias[256] = "";
    int rc = 0;
    if (sscanf(cmd, "open \"%1023[^\"]\" type %*s alias %255s", file, alias) == 2) {
        if (access(file, R_OK) != 0) rc = 275;             /* MCIERR_FILE_NOT_FOUND */
        else if (opened[0]) rc = 289;                      /* MCIERR_DUPLICATE_ALIAS */
        else strcpy(opened, alias);
    } else if (sscanf(cmd, "%*s %255s", alias) == 1) {
        if (!opened[0] || strcmp(alias, opened) != 0) rc = 263; /* MCIERR_INVALID_DEVICE_NAME */
        else if (strncmp(cmd, "close ", 6) == 0) opened[0] = 0;
    } else rc = 261;                                       /* MCIERR_UNRECOGNIZED_COMMAND */
    if (ret && len) ret[0] = 0;
    const char *log = getenv("SCOREMASTER_MCI_LOG");
    FILE *f = log ? fopen(log, "a") : NULL;
    if (f) { fprintf(f, "%s => %d\n", cmd, rc); fclose(f); }
    return rc;
}
