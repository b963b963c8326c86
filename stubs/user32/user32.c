/* Stand-in for the three user32.dll entry points the program calls under Mono
 * (FileServerFrontEnd.TaskBarFlasherUtil and Program.Main). There is no task bar or window
 * activation to drive here: FlashWindowEx reports its call on stderr, the others succeed. */
#include <stdio.h>

typedef struct
{
    unsigned int cbSize;
    void *hwnd;
    int dwFlags;
    unsigned int uCount;
    int dwTimeout;
} FLASHWINFO;

int FlashWindowEx(FLASHWINFO *info)
{
    fprintf(stderr, "user32 stand-in: FlashWindowEx flags=%d\n", info ? info->dwFlags : -1);
    fflush(stderr);
    return 0;
}

int SetForegroundWindow(void *hwnd)
{
    (void)hwnd;
    return 1;
}

int ShowWindow(void *hwnd, int state)
{
    (void)hwnd;
    (void)state;
    return 1;
}
